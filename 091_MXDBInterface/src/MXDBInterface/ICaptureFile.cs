namespace MXDBInterface
{
    //! Interface representing capture files.
    public interface ICaptureFile
    {
        //!< Type of Capture file, (e.g. .mxtd , pgr.gz)
        CaptureFileType FileType { get; }
        //!<  string: The drive where the file was found ; IRun[] the runs that are using the file
        System.Collections.Generic.Dictionary<string, IRun[]> FilePath { get; }
    }
}

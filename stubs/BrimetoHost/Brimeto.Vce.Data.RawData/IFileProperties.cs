// Stand-in for Brimeto.Vce.Data.RawData.IFileProperties of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.RawData
{
    /// <summary>Facts about a file the project refers to.</summary>
    public interface IFileProperties
    {
        /// <summary>The file's path as the project keeps it.</summary>
        string FullName { get; set; }
        bool IsReadOnly { get; set; }

        /// <summary>The same path, as a path to open.</summary>
        string FilePath { get; }

        /// <summary>The file's name.</summary>
        string Name { get; }

        /// <summary>Whether the project reloads the file when it changes.</summary>
        bool AutoRefresh { get; set; }
    }
}

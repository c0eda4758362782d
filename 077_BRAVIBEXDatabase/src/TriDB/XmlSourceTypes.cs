namespace BRAVIBEX.Database.TriDB
{
    /// <summary>
    /// Whether the xml argument of an import is the path of an XML file or the XML text itself.
    /// </summary>
    public enum XmlSourceTypes
    {
        File,
        String
    }
}

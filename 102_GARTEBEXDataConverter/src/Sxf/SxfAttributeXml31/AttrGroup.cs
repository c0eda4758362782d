// The SXF attribute file (version 3.1) class the importer reads the
// length attribute of figures from, with only the members it reads. The published attribute file's element names are in no
// file and are not written: the serializer takes the member names, so a real attribute file gives no figures.
namespace GARTEBEX.Data.Converter.Sxf.SxfAttributeXml31
{
    public class AttrGroup
    {
        public object[] Items;
    }
}

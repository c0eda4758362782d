using System.Data.OleDb;

using Brimeto.Vce.Data.TDE;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Import;

namespace Brimeto.Vce.Data.TGO.RecordSections
{
    // Make it as a base class. Now there are two different coordinate presenting methods to choose. Define its subclasses
    internal class KeyedInCoordinatesBase : RecordSectionBase
    {
        public KeyedInCoordinatesBase(FileReader writer, OleDbDataReader dbReader, RawDataBlock clock)
            : base(writer, dbReader, clock)
        {
        }


        protected override string SectionName
        {
            get { return ImportConstant.RecordIN; }
        }
    }
}

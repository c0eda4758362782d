using Brimeto.Vce.Data.DataModel;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Data.DataModel.ForeignCad;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.ForeignCAD;
using Brimeto.Sdk.ForeignCad;

namespace Brimeto.Vce.Data.MIVATIX
{
    class MIVATIXUtilities
    {
    }
}

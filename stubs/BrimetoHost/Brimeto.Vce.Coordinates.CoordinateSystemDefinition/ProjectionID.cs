// Stand-in for the host application's coordinate system library: the projection methods a definition names.
namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public enum ProjectionID
    {
        kProjNone,
        kProjOrdinal,
        kProjTransMerc,
        kProjGaussKruger,
        kProjLambertConicConform,
        kProjLambertConicConform2SP,
        kProjHeinbergerEqArea,
        kProjKrovakGaussKruger,
        kProjCassiniSoldnerIraq,
        kProjTransMercPortugaIndian,
        kProjPTGKRDMaputo,
        kProjPhilippinePRS_124_ZONE,
        kProjPhilippinePRS_124_RECT,
        kProjTransMercGuamOld,
        kProjTransMercGuamNew,
    }
}

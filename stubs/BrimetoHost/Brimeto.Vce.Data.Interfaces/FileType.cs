// Stand-in for Brimeto.Vce.Data.Interfaces.FileType of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>What kind of file an exporter writes.</summary>
    public enum FileType
    {
        Other = 0,
        File,
        Text,
        TEXT,
        Binary,
        PointCloud,
        ft_PointCloud,
        PointCollection,
        Surface,
        SurfaceModel,
        Road,
        RoadModel,
        Gradient,
        Cant,
        Trk,
        Sdf,
        Utility,
        StandAlone,
        GPSeismic,
        Data,
        None,
        Files,
        Job
        ,AllBasedOnExtension,
        FIELD
    }
}

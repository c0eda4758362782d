// 089's own missing types of ReportDataGenerator, written from their callers (no file holds them).
using System.Collections.Generic;

namespace Takeoff.Reports
{
    public partial class ReportDataGenerator
    {
        private class dx { }
        private class dw { }
        private class PointCache { }
        private class SiteRegionVolume { }
        private class VolumesDataDictionary { }
        private class VolumesDataDictionaryItem { }
        private class VolumesDataDictionaryWritebackItem { }
    }
}

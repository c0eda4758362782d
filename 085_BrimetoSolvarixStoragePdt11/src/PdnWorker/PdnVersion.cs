/*
 * Lists known file format versions, with each member's value equal to the number in its name, so
 * values compare and sort as version numbers; Unknown is 0. The numbering has gaps, such as no
 * 1010. MinimumVersion and CurrentVersion are aliases that share the values of V3034 and V4002.
 */
namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    public enum PdnVersion
    {
        Unknown = 0,
        V1003 = 1003,
        V1004 = 1004,
        V1005 = 1005,
        V1006 = 1006,
        V1007 = 1007,
        V1008 = 1008,
        V1009 = 1009,
        V1011 = 1011,
        V1012 = 1012,
        V1013 = 1013,
        V1014 = 1014,
        V1015 = 1015,
        V1016 = 1016,
        V1017 = 1017,
        V1018 = 1018,
        V1019 = 1019,
        V1020 = 1020,

        V2000 = 2000,
        V2001 = 2001,
        V2002 = 2002,
        V2003 = 2003,
        V2004 = 2004,
        V2005 = 2005,
        V2006 = 2006,
        V2007 = 2007,
        V2008 = 2008,
        V2009 = 2009,

        V3000 = 3000,
        V3001 = 3001,
        V3002 = 3002,
        V3003 = 3003,
        V3004 = 3004,
        V3005 = 3005,
        V3006 = 3006,
        V3007 = 3007,
        V3008 = 3008,
        V3009 = 3009,
        V3010 = 3010,
        V3011 = 3011,
        V3012 = 3012,
        V3013 = 3013,
        V3014 = 3014,
        V3015 = 3015,
        V3016 = 3016,
        V3017 = 3017,
        V3018 = 3018,
        V3019 = 3019,
        V3020 = 3020,
        V3021 = 3021,
        V3022 = 3022,
        V3023 = 3023,
        V3024 = 3024,
        V3025 = 3025,
        V3026 = 3026,
        V3027 = 3027,
        V3028 = 3028,
        V3029 = 3029,
        V3030 = 3030,
        V3031 = 3031,
        V3032 = 3032,
        V3033 = 3033,
        V3034 = 3034,
        V3035 = 3035,

        V4000 = 4000,
        V4001 = 4001,
        V4002 = 4002,

        /// <summary>
        /// Because an alias shares its value with another member, turning 3034 or 4002 back into a
        /// name may give either member's name, so compare these by value.
        /// </summary>
        MinimumVersion = V3034,
        CurrentVersion = V4002,
    }
}

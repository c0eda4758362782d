namespace Brimeto.Solvarix.Storage.Core.Types
{
    // ptno (name) number format
    // this affects total stations and permanent stations/regional coords
    public enum PtnoFormat
    {
        /// <summary>
        /// Values 101 and up form families by hundreds, the P7X and P8X ranges, with matching
        /// layouts at the same offset.
        /// </summary>
        FORMAT_NONE = 0,     // nothing is parsed to make an ID. use this for clocks.
        FORMAT_AUTO = 1,     // use the parser associated with the current reading mode
        FORMAT_COMMENTED = 2,// station 1, station 001, or just a number with (or without) leading zeros 1, 001
        /// <summary>
        /// Seven digits in the example, split 5, 5 and 1 as the comment states, with the last digit
        /// a checksum.
        /// </summary>
        FORMAT_SYSTEM815 = 3,// 4761099 (2 camps of 11, split 5,5,1 ending with checksum)
        FORMAT_AUTODET = 4,  // auto detect format (solvarix proprietary)
        FORMAT_NEN1878 = 5,  // aa-tt-ccccc, ttt 001-001, zzzz 0000-9999
        /// <summary>
        /// Eleven digits in total, split 4, 4, 2 and 1.
        /// </summary>
        FORMAT_SYSTEM4415 = 6, // 11 = 4+4+2+1
        FORMAT_USAA = 7,     // NGS, tttttt, eg 000100, tttttt {3,3}, 00bbbb..bbbb
        FORMAT_COMLEVEL = 8, // commented level code. reads (or creates) N2n.
        FORMAT_WSV = 9,     // tt@@@x, tt{2}, @@@ = 001-400, x={N,S}

        FORMAT_LFLBW2 = 10,   // tttt.level.branch.word, tttt {4}, {3,2,2,2}, [0-9] ttt.level.bb.ww

        // #stns: 01 to 99, then 100 to 199.
        FORMAT_COMMENTED_B = 11, // station 1, station 1a, station 1101 and also station 100-01 for the combine construction

        FORMAT_USAB = 12, // NGS, tttttt, eg 000100, tttttt {3,3}, has to buffer a point before making sense of it
        FORMAT_AUTODET2 = 13,   // autodetect, but user name is the deciding factor
        FORMAT_UNV = 14, // UNV (ddd pnt veg f.lv.b.w)

        /// <summary>
        /// P7X and P8X use matching suffixes that differ by 100, for example 103 and 203 both mean
        /// [8][1][5].
        /// </summary>
        FORMAT_P7X_9 = 101,       // 9-digit
        FORMAT_P7X_17 = 102,      // 17-digit
        FORMAT_P7X_8_1_5 = 103,   // [8][1][5] digit format
        FORMAT_P7X_4_4_1_5 = 104, // [4][4][1][5] digit format
        FORMAT_P7X_5_5_5 = 105,   // [5][5][5] digit format
        FORMAT_P7X_3_3_6_1_5 = 106, // [3][3][6][1][5] digit format

        FORMAT_P8X_9 = 201,       // 9-digit
        FORMAT_P8X_17 = 202,      // 17-digit
        FORMAT_P8X_8_1_5 = 203,   // [8][1][5] digit format
        FORMAT_P8X_4_4_1_5 = 204, // [4][4][1][5] digit format
        FORMAT_P8X_5_5_5 = 205,   // [5][5][5] digit format
        FORMAT_P8X_3_3_6_1_5 = 206, // [3][3][6][1][5] digit format

        /// <summary>
        /// Stands apart from the digit-layout families at 210.
        /// </summary>
        FORMAT_P9X_17_NONUMBER = 210,

        FORMAT_P10X_ALPHANUMERIC = 220,       // alphanumeric level/cat/pt number format
    }
}

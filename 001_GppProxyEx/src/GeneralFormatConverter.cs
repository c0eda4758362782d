/*
 * Wraps the native GNSS raw-data converter from GppProxy, one input file at a time or in batches.
 * The constructor detects the input format through a chain of Gpp checks and pulls an identifier,
 * a date and a sequence number or letter out of the file name. The OutputFormat setter turns those
 * fields into the full list of output paths. ScanDefaultInfo reads header defaults from the source
 * into DefaultInfo. StartAsync skips the work, copies files, or configures and launches the native
 * converter with the constellation switches and any UserInfo, while GeneralFormatConverterList
 * keeps shared settings and pushes each change to every converter it holds.
 */
using System;
using System.Collections.Generic;
using GppProxy;
using System.IO;

namespace GppProxyEx
{
    /// <summary>
    /// それぞれの変換機を高レベル単位として包括的に提供。
    /// ファイル名自動生成、変換元からのメタデータの取得、ユーザー入力と変換元からの引き継ぎ情報の統合を行なう。
    /// (FileEx用)
    /// </summary>
    public class GeneralFormatConverter
    {
        /// <summary>
        /// 閏秒データ登録メソッドの転送
        /// </summary>
        public static void AddToLeapSecondHistory(int year, int month, int day, int leapSecond)
        {
            // Passes the date and leap-second value straight to the native Gpp layer; nothing is
            // stored in this class.
            Gpp.MAddToLeapSecondHistory(year, month, day, leapSecond);
        }
        /// <summary>
        /// ファイル形式判定メソッドの転送
        /// </summary>
        public static RawDataType GetFileType(string inputFilePath)
        {
            // Convenience overload for callers that don't need the year reported by the T02 check.
            int year = 0;
            return GetFileType(inputFilePath, out year);
        }
        /// <summary>
        /// ファイル形式判定メソッドの転送
        /// </summary>
        public static RawDataType GetFileType(string inputFilePath, out int year)
        {
            // The checks run in a fixed order and the first success wins, so a file accepted by
            // two checkers is classified by the earlier one. The first five checkers signal a
            // match with 0, and year stays 0 unless the T02 check is reached.
            year = 0;
            if(Gpp.MCheckBfile(inputFilePath)==0) return RawDataType.ASHTECH;
            if(Gpp.MCheckObsFileExt(inputFilePath)==0) return RawDataType.RINEX;
            if(Gpp.MCheckQuarkfile(inputFilePath)==0) return RawDataType.QUARK;
            if(Gpp.MCheckSirffile(inputFilePath)==0) return RawDataType.SIRF;
            if(Gpp.MCheckPromarkfile(inputFilePath)==0) return RawDataType.ATOM;
            // The T02 check reports differently: a nonzero return means a match and is itself the
            // year, which the constructor later reuses to build yy for T02 files.
            if((year=Gpp.MCheckT02file(inputFilePath))!=0) return RawDataType.T02;

            // UNKNOWN makes the constructor return early, and GeneralFormatConverterList.AddFile
            // drops such instances.
            return RawDataType.UNKNOWN;
        }

        /// <summary>
        /// 変換対象ファイルリスト(パス)
        /// </summary>
        List<string> inputFileList = new List<string>();

        /// <summary>
        /// 変換元ファイル形式
        /// </summary>
        RawDataType inputFormat = RawDataType.UNKNOWN;


        /// <summary>
        /// 変換先ファイル名生成用。
        /// 変換元ファイル名に登場する4文字識別子。
        /// </summary>
        string ssss = "ssss";
        /// <summary>
        /// 変換先ファイル名生成用。
        /// 変換元ファイルの収録日の日のフィールド(文字列)。
        /// </summary>
        string dd = "dd";
        /// <summary>
        /// 変換先ファイル名生成用。
        /// 変換元ファイルの収録日の月のフィールド(文字列)。
        /// </summary>
        string mm = "mm";
        /// <summary>
        /// 変換先ファイル名生成用。
        /// 変換元ファイルの収録日の年のフィールド(文字列)。
        /// </summary>
        string yy = "yy";
        /// <summary>
        /// 変換先ファイル名生成用。
        /// 変換元ファイルの収録開始日の年通算日のフィールド(文字列)。
        /// たとえば、RINEXファイル名の9、10、11バイト目の値。
        /// </summary>
        string ddd = "ddd";
        /// <summary>
        /// 変換先ファイル名生成用。
        /// 変換元ファイルの収録連番の下位桁(1の桁)。たとえば、RINEXファイル名の8バイト目と収録終了時刻。
        /// </summary>
        char n = '0';
        /// <summary>
        /// 変換先ファイル名生成用。
        /// 変換元ファイルの収録連番(文字列)。たとえば、RINEXファイル名の7、8バイト目と収録終了時刻。
        /// </summary>
        string nn = "00";
        /// <summary>
        /// 変換先ファイル名生成用。
        /// 変換元ファイルの収録連番のアルファベット。たとえば、RINEX-GPPファイル名の8バイト目と収録終了時刻。
        /// </summary>
        char c = 'A';

        
        /// <summary>
        /// 変換先ファイル形式
        /// </summary>
        RawDataType outputFormat = RawDataType.RINEX;

        /// <summary>
        /// 変換先フォルダ
        /// </summary>
        string outputFolder = "";

        //以下、プロパティからセットされる、OutputFileListに書き込む用のデータ

        /// <summary>
        /// 変換先ファイルリスト(パス)
        /// </summary>
        List<string> outputFileList = new List<string>();

        /// <summary>
        ///出力ファイルの種類 
        ///GPSオン オフ
        /// </summary>
        bool useGPS = true;

        /// <summary>
        ///出力ファイルの種類
        ///GLONASS オン オフ
        /// </summary>
        bool useGLONASS = true;

        /// <summary>
        ///出力ファイルの種類 
        ///SBAS オン オフ
        /// </summary>
        bool useSBAS = true;

        /// <summary>
        ///出力ファイルの種類 
        ///GALILEO オン オフ
        /// </summary>
        bool useGALILEO = true;

        /// <summary>
        ///出力ファイルの種類
        ///BEIDOU オン オフ
        /// </summary>
        bool useBEIDOU = true;

        /// <summary>
        ///出力ファイルの種類 
        ///QZSS オン オフ
        /// </summary>
        bool useQZSS = true;

        /// <summary>
        ///出力ファイルの種類 
        ///IRNSS オン オフ
        /// </summary>
        bool useIRNSS = true;


        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="inputFilePath">1つの変換対象ファイル。</param>
        /// <param name="outputFormat">コンバータのOutputFormatに対するセッターと同様。</param>
        /// <param name="outputFolder">コンバータのOutputFolderに対するセッターと同様。</param>
        /// <param name="useGPS">コンバータのUseGPSオン オフに対するセッターと同様。</param>
        /// <param name="useGLONASS">コンバータのUseGLONASSオン オフに対するセッターと同様。</param>
        /// <param name="useSBAS">コンバータのUseSBASオン オフに対するセッターと同様。</param>
        /// <param name="useGALILEO">コンバータのUseGALILEOオン オフに対するセッターと同様。</param>
        /// <param name="useBEIDOU">コンバータのUseBEIDOUオン オフに対するセッターと同様。</param>
        /// <param name="useQZSS">コンバータのUseQZSSオン オフに対するセッターと同様。</param>
        /// <param name="useIRNSS">コンバータのUseIRNSSオン オフに対するセッターと同様。</param>
        public GeneralFormatConverter(string inputFilePath, RawDataType outputFormat, string outputFolder,
            bool useGPS, bool useGLONASS, bool useSBAS, bool useGALILEO, bool useBEIDOU, bool useQZSS, bool useIRNSS
            )
        {
            // year is shared: it first receives the T02 year from GetFileType and is then reused
            // as a parse target in the SIRF and RINEX branches.
            int year = 0;
            int month, day, dayOfYear, number;
            inputFormat = GetFileType(inputFilePath, out year);
            // Returning here leaves inputFileList and outputFileList empty and every output
            // setting at its field default.
            if (RawDataType.UNKNOWN == inputFormat) return;
            // This must come before the switch, because InputFileName is derived from the first
            // entry of inputFileList.
            inputFileList.Add(inputFilePath);

            // Each branch overwrites only the name fields it can parse. Anything it can't read
            // keeps its placeholder text, such as ssss or ddd, and that text then appears
            // literally in the generated output names.
            switch (InputFormat)
            {
                case RawDataType.SIRF:
                    if (InputFileName.Length >= 4) ssss = InputFileName.Substring(0, 4);
                    // SIRF names are read as a four-character identifier followed by a two-digit
                    // year, month and day, then a two-digit sequence. A name starting ABCD24031502
                    // gives ssss ABCD, year 2024, month 03, day 15, ddd 075 (31 + 29 + 15 in a
                    // leap year), nn 02, n '2' and c 'C'.
                    if (InputFileName.Length >= 12
                        && int.TryParse(InputFileName.Substring(4, 2), out year)
                        && int.TryParse(InputFileName.Substring(6, 2), out month)
                        && int.TryParse(InputFileName.Substring(8, 2), out day)
                        && 1 <= month && month <= 12
                        && 1 <= day && day <= DateTime.DaysInMonth(FullYear(year), month)
                        )
                    {
                        // A month or day outside the calendar would make the DateTime constructor
                        // throw, so such names keep the placeholder fields.
                        DateTime date = new DateTime(FullYear(year), month, day);
                        // yy, mm, dd and ddd are all reformatted from the one validated date, so
                        // they stay zero-padded and consistent with one another.
                        yy = string.Format("{0:00}", date.Year % 100);
                        mm = string.Format("{0:MM}", date);
                        dd = string.Format("{0:dd}", date);
                        ddd = string.Format("{0:000}", date.DayOfYear);
                    }
                    // year is reused as the parse target for the sequence digits at positions 10
                    // and 11; the date fields above are already set by this point.
                    if (InputFileName.Length >= 12 && int.TryParse(InputFileName.Substring(10, 2), out year))
                    {
                        nn = string.Format("{0:00}", year);
                        n = nn[1];
                        // The sequence number becomes a letter: 0 gives 'A', 2 gives 'C', and
                        // anything above 25 is capped at 'Z'.
                        c = (char)(65 + Math.Min(25, year));
                    }
                    break;
                case RawDataType.RINEX:
                    if (InputFileName.Length >= 4) ssss = InputFileName.Substring(0, 4);
                    // RINEX 2 short names are read as ssss, a three-digit day of year at positions
                    // 4 to 6, a session digit at 7 and a two-digit year at 9 and 10. For
                    // abcd0750.24o this yields year 2024 and day 75, so mm is 03 and dd is 15.
                    if (InputFileName.Length >= 11
                        && int.TryParse(InputFileName.Substring(9, 2), out year)
                        && int.TryParse(InputFileName.Substring(4, 3), out dayOfYear)
                        )
                    {
                        // The date is January 1 of the full year plus dayOfYear − 1 days. A day
                        // count past the year's end moves into the next year, and yy below is
                        // taken from the resulting date rather than from the name.
                        DateTime date = new DateTime(FullYear(year), 1, 1) + new TimeSpan(dayOfYear - 1, 0, 0, 0);
                        yy = string.Format("{0:00}", date.Year % 100);
                        mm = string.Format("{0:MM}", date);
                        dd = string.Format("{0:dd}", date);
                        ddd = string.Format("{0:000}", date.DayOfYear);
                    }
                    // Only a single digit is read here, so nn runs from 00 to 09 and c from 'A' to
                    // 'J'; the example digit 0 gives nn 00, n '0' and c 'A'.
                    if (InputFileName.Length >= 8 && int.TryParse(InputFileName.Substring(7, 1), out number))
                    {
                        nn = string.Format("{0:00}", number);
                        n = nn[1];
                        c = (char)(65 + Math.Min(25, number));
                    }
                    break;
                case RawDataType.ASHTECH:
                case RawDataType.ATOM:
                case RawDataType.QUARK:
                    // These formats put a one-letter prefix before the identifier, so ssss starts
                    // at index 1. For BABCDA24.075 this gives ssss ABCD, year 24 at index 6 and
                    // day of year 075 at index 9, and hence month 03, day 15.
                    if (InputFileName.Length >= 5) ssss = InputFileName.Substring(1, 4);
                    if (InputFileName.Length >= 12
                        && int.TryParse(InputFileName.Substring(6, 2), out year)
                        && int.TryParse(InputFileName.Substring(9, 3), out dayOfYear)
                        )
                    {
                        DateTime date = new DateTime(FullYear(year), 1, 1) + new TimeSpan(dayOfYear - 1, 0, 0, 0);
                        yy = string.Format("{0:00}", date.Year % 100);
                        mm = string.Format("{0:MM}", date);
                        dd = string.Format("{0:dd}", date);
                        ddd = string.Format("{0:000}", date.DayOfYear);
                    }
                    if (InputFileName.Length >= 6)
                    {
                        // Here the sequence comes from the letter at index 5 rather than from a
                        // number: 'A' gives 0 and nn 00, and 'C' gives 2. ToUpper accepts
                        // lower-case letters, and a character below 'A', such as a digit, is
                        // clamped to 0 while c keeps that character.
                        c = InputFileName.ToUpper()[5];
                        number = Math.Max(0, c - 65);
                        nn = string.Format("{0:00}", number);
                        n = nn[1];
                    }
                    break;
                case RawDataType.T02:
                    // T02 names are read from the end: the three characters at Length−8 are the
                    // day of year and the one at Length−5 is the sequence digit. A name ending
                    // 0750.T02 gives ddd 075 and nn 00. yy comes from the year GetFileType
                    // returned, and mm and dd are never set for T02.
                    if (InputFileName.Length >= 12
                        && int.TryParse(InputFileName.Substring(InputFileName.Length - 5, 1), out number)
                        && int.TryParse(InputFileName.Substring(InputFileName.Length - 8, 3), out dayOfYear)
                        )
                    {
                        ddd = string.Format("{0:000}", dayOfYear);
                        nn = string.Format("{0:00}", number);
                        n = nn[1];
                        c = (char)(65 + Math.Min(25, number));
                        // Unlike the other branches, the identifier is taken only when both the
                        // day and the sequence parse.
                        ssss = InputFileName.Substring(0, 4);
                        yy = string.Format("{0:00}", year % 100);
                    }
                    break;
            }

            // The name fields must be parsed before OutputFormat is assigned, because its setter
            // builds outputFileList from them and from OutputFolder.
            this.OutputFolder = outputFolder;
            this.OutputFormat = outputFormat;
            // The constellation switches only take effect when StartAsync hands them to the native
            // converter.
            this.UseGPS = useGPS;
            this.UseGLONASS = useGLONASS;
            this.UseSBAS = useSBAS;
            this.UseGALILEO = useGALILEO;
            this.UseBEIDOU = useBEIDOU;
            this.UseQZSS = useQZSS;
            this.UseIRNSS = useIRNSS;
        }

        /// <summary>
        /// 実際の変換器へのアクセス用。
        /// </summary>
        MGeneralFormatConverter converter;

        /// <summary>
        /// 変換対象ファイル(フルパス)を読み込み専用で提供。
        /// </summary>
        public string InputFilePath { get { return inputFileList[0]; } }
        /// <summary>
        /// 変換対象ファイル名を読み込み専用で提供。
        /// </summary>
        public string InputFileName { get { return Path.GetFileName(InputFilePath); } }
        /// <summary>
        /// 変換対象フォルダを読み込み専用で提供。
        /// </summary>
        public string InputFolder { get { return Path.GetDirectoryName(InputFilePath); } }
        /// <summary>
        /// 変換対象ファイルの形式を読み込み専用で提供。
        /// </summary>
        public RawDataType InputFormat { get { return inputFormat; } }

        /// <summary>
        /// 変換先ファイルが生成される予定のフォルダ。
        /// </summary>
        public string OutputFolder
        {
            get
            {
                // A null or empty folder means "beside the input file", so output lands in
                // InputFolder.
                return string.IsNullOrEmpty(outputFolder) ? this.InputFolder : outputFolder;
            }
            set
            {
                outputFolder = value;
                // Existing paths keep their file names and move into the new folder. Each entry is
                // rebuilt through the getter, so setting an empty value moves the entries to the
                // input folder.
                for (int i = 0; i < outputFileList.Count; ++i)
                {
                    if (!string.IsNullOrEmpty(outputFileList[i]))
                        outputFileList[i] = Path.Combine(this.OutputFolder, Path.GetFileName(outputFileList[i]));
                }
            }
        }
        /// <summary>
        /// 変換先ファイルの形式。
        /// これに従いファイル名生成ルールを決定し、変換先ファイル名リストを完成させる。
        /// 例えば、ATOM形式は、Gssss_yyddd.az0など。
        /// </summary>
        public RawDataType OutputFormat
        {
            set
            {
                // Every assignment discards the previous list and rebuilds it from the current
                // name fields and OutputFolder, so later changes to those fields take effect only
                // after the format is set again.
                outputFormat = value;
                outputFileList.Clear();
                switch (value)
                {
                    case RawDataType.ASHTECH:
                        // For ssss abcd, c 'A', yy 24 and ddd 075 this yields BABCDA24.075,
                        // EABCDA24.075, SABCDA24.075, WABCDA24.075, ION24.075 and DABCDA24.075.
                        // The first entry is the one OutputFilePath reports.
                        string p4part = yy + "." + ddd;
                        string p4name = ssss.ToUpper() + c.ToString() + p4part;
                        outputFileList.Add(Path.Combine(OutputFolder, "B" + p4name));
                        outputFileList.Add(Path.Combine(OutputFolder, "E" + p4name));
                        outputFileList.Add(Path.Combine(OutputFolder, "S" + p4name));
                        outputFileList.Add(Path.Combine(OutputFolder, "W" + p4name));
                        outputFileList.Add(Path.Combine(OutputFolder, "ION" + p4part));
                        outputFileList.Add(Path.Combine(OutputFolder, "D" + p4name));
                        break;
                    case RawDataType.QUARK:
                        // QUARK uses the same pattern as ATOM with the prefix Q, giving
                        // QABCDA24.075 for the example fields.
                        outputFileList.Add(Path.Combine(OutputFolder, "Q" + ssss.ToUpper() + c.ToString() + yy + "." + ddd));
                        break;
                    case RawDataType.RINEX:
                    case RawDataType.RINEX_210:
                    case RawDataType.RINEX_211:
                    case RawDataType.RINEX_211_OPUS:
                    case RawDataType.RINEX_212:
                    case RawDataType.RINEX_300:
                    case RawDataType.RINEX_301:
                        // All of these RINEX variants share the lower-case short name. For abcd,
                        // ddd 075, n '0' and yy 24 the base is abcd0750.24, and one path follows
                        // for each suffix letter.
                        string fileName = ssss.ToLower() + ddd + n.ToString() + "." + yy;
                        outputFileList.Add(Path.Combine(OutputFolder, fileName + "o"));
                        outputFileList.Add(Path.Combine(OutputFolder, fileName + "n"));
                        outputFileList.Add(Path.Combine(OutputFolder, fileName + "g"));
                        outputFileList.Add(Path.Combine(OutputFolder, fileName + "h"));
                        outputFileList.Add(Path.Combine(OutputFolder, fileName + "b"));
                        outputFileList.Add(Path.Combine(OutputFolder, fileName + "m"));
                        // 3.00 and 3.01 add the p and l suffixes and 2.12 adds only l; every other
                        // variant listed here stops at six files.
                        if (value == RawDataType.RINEX_300 || value == RawDataType.RINEX_301)
                        {
                            outputFileList.Add(Path.Combine(OutputFolder, fileName + "p"));
                            outputFileList.Add(Path.Combine(OutputFolder, fileName + "l"));
                        }
                        else if (value == RawDataType.RINEX_212)
                        {
                            outputFileList.Add(Path.Combine(OutputFolder, fileName + "l"));
                        }
                        break;
                    case RawDataType.RINEX_302:
                    case RawDataType.RINEX_303:
                    case RawDataType.RINEX_304:
                        string o = string.Empty;
                        string m = string.Empty;
                        // The long RINEX 3.02+ names come from the native layer, based on the
                        // input file. When that call returns nonzero, the list stays empty.
                        if (Gpp.MGetRINEX302FileNames(InputFilePath, out o, out m) == 0)
                        {
                            // Any ???? in the returned names is filled with the upper-case
                            // identifier.
                            o = o.Replace("????", ssss.ToUpper());
                            m = m.Replace("????", ssss.ToUpper());
                            // The last six characters are cut and a six-character ending (MO.rnx,
                            // MN.rnx or MM.rnx) is appended, so each name keeps its length. The
                            // navigation and meteorological names are both derived from m.
                            o = o.Substring(0, o.Length - 6);
                            m = m.Substring(0, m.Length - 6);
                            outputFileList.Add(Path.Combine(OutputFolder, o + "MO.rnx"));
                            outputFileList.Add(Path.Combine(OutputFolder, m + "MN.rnx"));
                            outputFileList.Add(Path.Combine(OutputFolder, m + "MM.rnx"));
                        }
                        break;
                    case RawDataType.ATOM:
                        // For ssss abcd, c 'A', yy 24 and ddd 075 this gives GABCDA24.075.
                        outputFileList.Add(Path.Combine(OutputFolder, "G" + ssss.ToUpper() + c.ToString() + yy + "." + ddd));
                        break;
                    case RawDataType.SIRF:
                        // For identifier ABCD, year 24, month 03, day 15 and sequence 02 this
                        // gives ABCD24031502.grw.
                        outputFileList.Add(Path.Combine(OutputFolder, ssss.ToUpper() + yy + mm + dd + nn + ".grw"));
                        break;
                    // No output names are generated for T02, so the list stays empty.
                    case RawDataType.T02:
                        break;
                }
            }
            get
            {
                return outputFormat;
            }
        }
        /// <summary>
        /// 変換先ファイルのリストを読み込み専用で提供。
        /// </summary>
        public List<string> OutputFileList
        {
            get
            {
                // The live list is returned rather than a copy. Callers see the changes made by
                // the OutputFormat and OutputFolder setters, and edits made through it change what
                // StartAsync converts.
                return outputFileList;
            }
        }
        /// <summary>
        /// 変換先ファイル(フルパス)を読み込み専用で提供。
        /// </summary>
        public string OutputFilePath { get { return OutputFileList[0]; } }
        /// <summary>
        /// 変換先ファイル名を読み込み専用で提供。
        /// </summary>
        public string OutputFileName { get { return Path.GetFileName(OutputFilePath); } }
        /// <summary>
        ///出力ファイルの種類 
        /// GPSオンオフ インプロパティ
        /// </summary>
        public bool UseGPS { get { return useGPS; } set { this.useGPS = value; } }
        /// <summary>
        ///出力ファイルの種類 
        /// GLONASSオンオフ インプロパティ
        /// </summary>
        public bool UseGLONASS { get { return useGLONASS; } set { this.useGLONASS = value; } }
        /// <summary>
        ///出力ファイルの種類 
        /// SBASオンオフ インプロパティ
        /// </summary>
        public bool UseSBAS { get { return useSBAS; } set { this.useSBAS = value; } }
        /// <summary>
        ///出力ファイルの種類 
        /// GALILEOオンオフ インプロパティ
        /// </summary>
        public bool UseGALILEO { get { return useGALILEO; } set { this.useGALILEO = value; } }
        /// <summary>
        ///出力ファイルの種類 
        /// BEIDOU オンオフ インプロパティ
        /// </summary>
        public bool UseBEIDOU { get { return useBEIDOU; } set { this.useBEIDOU = value; } }
        /// <summary>
        ///出力ファイルの種類 
        /// QZSSオンオフ インプロパティ
        /// </summary>
        public bool UseQZSS { get { return useQZSS; } set { this.useQZSS = value; } }
        /// <summary>
        ///出力ファイルの種類
        /// IRNSSオンオフ インプロパティ
        /// </summary>
        public bool UseIRNSS { get { return useIRNSS; } set { this.useIRNSS = value; } }


        /// <summary>
        /// ユーザーが指定した書き込み情報
        /// </summary>
        AdditionalInfo userInfo = null;
        /// <summary>
        /// ユーザーが指定した書き込み情報
        /// </summary>
        public AdditionalInfo UserInfo { get { return userInfo; } set { userInfo = value; } }

        /// <summary>
        /// 変換元の記録から得られた書き込み情報
        /// </summary>
        AdditionalInfo defaultInfo;
        /// <summary>
        /// 変換元の記録から得られた書き込み情報
        /// </summary>
        public AdditionalInfo DefaultInfo
        {
            get { return defaultInfo; }
            // The setter is private, so only ScanDefaultInfo replaces this object; readers get the
            // same instance and can edit its fields.
            private set { defaultInfo = value; }
        }

        /// <summary>
        /// 変換をして、書き込み情報を得る
        /// </summary>
        public void ScanDefaultInfo()
        {
            // A fresh native converter is created for the scan and overwrites the converter field.
            // StartAsync creates its own converter and does not read DefaultInfo.
            converter = new MGeneralFormatConverter();
            converter.SetFromFileType(InputFormat);
            // The input and output arrays are snapshots of the two lists at this moment.
            converter.AddInputOutputAll(inputFileList.ToArray(), outputFileList.ToArray());

            // A new AdditionalInfo is created and its fields are passed by out, so the native
            // calls write straight into Obs, Nav and Met.
            DefaultInfo = new AdditionalInfo();
            converter.GetDefaultDataForObsFiles
            (out DefaultInfo.Obs.RunBy, out DefaultInfo.Obs.Agency, out DefaultInfo.Obs.Comment,
                out DefaultInfo.Obs.MarkerName, out DefaultInfo.Obs.MarkerNumber, out DefaultInfo.Obs.Observer,
                out DefaultInfo.Obs.RecNum, out DefaultInfo.Obs.RecType, out DefaultInfo.Obs.RecVersion,
                out DefaultInfo.Obs.MarkerType, out DefaultInfo.Obs.IncludeOptional
            );
            converter.GetDefaultAntennaDataForObsFiles
            (out DefaultInfo.Obs.ApproxX, out DefaultInfo.Obs.ApproxY, out DefaultInfo.Obs.ApproxZ,
                out DefaultInfo.Obs.AntNum, out DefaultInfo.Obs.AntType,
                out DefaultInfo.Obs.AntVertOffset, out DefaultInfo.Obs.AntEast, out DefaultInfo.Obs.AntNorth,
                out DefaultInfo.Obs.AntRadius, out DefaultInfo.Obs.AntSlant
            );
            // BegTime and EndTime receive the start and end arrays, which ObservationInfo indexes
            // with its year to msec constants.
            converter.GetBegEndTime(out DefaultInfo.Obs.BegTime, out DefaultInfo.Obs.EndTime);

            converter.GetDefaultDataForNavFiles(out DefaultInfo.Nav.Comment, out DefaultInfo.Nav.RunBy);

            long unixTimeSeconds;
            converter.GetDefaultDataForMetFiles
            (out DefaultInfo.Met.Pr, out DefaultInfo.Met.Td, out DefaultInfo.Met.Hr, out DefaultInfo.Met.Zw,
                out unixTimeSeconds, out DefaultInfo.Met.MarkerName, out DefaultInfo.Met.Comment, out DefaultInfo.Met.RunBy
            );
            // The meteorological time arrives as Unix seconds and is turned back into a DateTime;
            // StartAsync does the reverse conversion.
            DefaultInfo.Met.Time = new DateTime(1970, 1, 1).AddSeconds(unixTimeSeconds);
        }

        /// <summary>
        /// 書き込み先にすでにデータがあるかを検出する
        /// </summary>
        /// <param name="existingFileList">書き込み先の期待パスのうち、実際にすでに存在しているパスを返す。</param>
        public bool OutputExists(ref List<string> existingFileList)
        {
            // The list is cleared first, so the result never includes entries from an earlier
            // call.
            existingFileList.Clear();

            // When the first output path equals the input path, ignoring case, false is returned
            // with an empty list. StartAsync treats the same match as having nothing to do.
            if (OutputFilePath.ToLower() == InputFilePath.ToLower()) return false;

            foreach (string path in outputFileList)
            {
                // Only files that exist at this moment are collected; StartAsync deletes exactly
                // these before a conversion.
                if (File.Exists(path)) existingFileList.Add(path);
            }
            return existingFileList.Count > 0;
        }

        /// <summary>
        /// データ変換において重い処理を非同期で開始する
        /// </summary>
        public void StartAsync()
        {
            // This is the same comparison as in OutputExists. Nulling converter makes
            // GetCompletCode return 0 and GetTotalProgress 100 without any work being done.
            if (OutputFilePath.ToLower() == InputFilePath.ToLower())
            {
                converter = null;
                return;
            }
            // Same-format jobs skip the native converter and copy the files on the caller's
            // thread. converter is null afterwards, so progress reads 100.
            if (InputFormat == OutputFormat) //形式変換を行わずファイルをコピーする場合
            {
                converter = null;
                foreach (string path in outputFileList)
                {
                    // The source path is found by replacing the output-folder text with the input
                    // folder inside each expected output path. Outputs with no matching source
                    // file are skipped, and existing targets are overwritten.
                    string oldPath = path.Replace(OutputFolder, InputFolder);
                    if (File.Exists(oldPath)) File.Copy(oldPath, path, true);
                }
            }
            else
            {//変換を行う場合
                converter = new MGeneralFormatConverter();

                // The source type comes from the detection done in the constructor.
                converter.SetFromFileType(InputFormat);

                // RINEX, 2.11 and 2.11 OPUS all map to the native 2.11 format, and OPUS differs
                // only through SetOpusMode below. Non-RINEX targets pass the RawDataType straight
                // to SetToFileType.
                switch (OutputFormat)
                {
                    case RawDataType.RINEX_210:
                        converter.SetToFileType(MRawDataType.MRINEX);
                        converter.SetRinexFormat(MGppRinexFormat.MRINEX_210);
                        break;
                    case RawDataType.RINEX:
                    case RawDataType.RINEX_211:
                    case RawDataType.RINEX_211_OPUS:
                        converter.SetToFileType(MRawDataType.MRINEX);
                        converter.SetRinexFormat(MGppRinexFormat.MRINEX_211);
                        break;
                    case RawDataType.RINEX_212:
                        converter.SetToFileType(MRawDataType.MRINEX);
                        converter.SetRinexFormat(MGppRinexFormat.MRINEX_212);
                        break;
                    case RawDataType.RINEX_300:
                        converter.SetToFileType(MRawDataType.MRINEX);
                        converter.SetRinexFormat(MGppRinexFormat.MRINEX_300);
                        break;
                    case RawDataType.RINEX_301:
                        converter.SetToFileType(MRawDataType.MRINEX);
                        converter.SetRinexFormat(MGppRinexFormat.MRINEX_301);
                        break;
                    case RawDataType.RINEX_302:
                        converter.SetToFileType(MRawDataType.MRINEX);
                        converter.SetRinexFormat(MGppRinexFormat.MRINEX_302);
                        break;
                    case RawDataType.RINEX_303:
                        converter.SetToFileType(MRawDataType.MRINEX);
                        converter.SetRinexFormat(MGppRinexFormat.MRINEX_303);
                        break;
                    case RawDataType.RINEX_304:
                        converter.SetToFileType(MRawDataType.MRINEX);
                        converter.SetRinexFormat(MGppRinexFormat.MRINEX_304);
                        break;
                    default:
                        converter.SetToFileType(OutputFormat);
                        break;
                }

                List<string> existingList = new List<string>();
                // Every expected output that already exists is deleted before the paths are handed
                // to the native converter, so files left from an earlier run can't mix with the
                // new ones.
                if (this.OutputExists(ref existingList))//出力すべきファイルを1つでも見つけたら
                {//出力先ファイルが他のファイルと衝突しないように全部削除する。
                    foreach (string path in existingList) File.Delete(path);//RINEXの階層問題回避
                }
                // The paths are registered after the deletions, using the list built by the
                // OutputFormat setter.
                converter.AddInputOutputAll(inputFileList.ToArray(), outputFileList.ToArray());

                // This is the only place the Use properties reach the native layer; each
                // constellation is passed separately.
                converter.SetUseGPS(this.UseGPS);
                converter.SetUseGLN(this.UseGLONASS);
                converter.SetUseSBAS(this.UseSBAS);
                converter.SetUseGAL(this.UseGALILEO);
                converter.SetUseBDS(this.UseBEIDOU);
                converter.SetUseQZSS(this.UseQZSS);
                converter.SetUseIRNSS(this.UseIRNSS);

                // OPUS output is requested only for RINEX_211_OPUS; the flag also forces
                // IncludeOptional on below.
                bool isOpusMode = (RawDataType.RINEX_211_OPUS == OutputFormat);
                converter.SetOpusMode(isOpusMode);

                // Without UserInfo, no observation or navigation defaults are passed at all.
                if (UserInfo != null)
                {
                    // The values sent here replace the header defaults, so a UserInfo built from
                    // DefaultInfo.Clone() carries the scanned values through unless they were
                    // edited.
                    converter.SetDefaultDataForObsFiles
                    (UserInfo.Obs.RunBy, UserInfo.Obs.Agency, UserInfo.Obs.Comment,
                        UserInfo.Obs.MarkerName, UserInfo.Obs.MarkerNumber, UserInfo.Obs.Observer,
                        UserInfo.Obs.RecNum, UserInfo.Obs.RecType, UserInfo.Obs.RecVersion,
                        UserInfo.Obs.MarkerType, UserInfo.Obs.IncludeOptional || isOpusMode
                    );
                    // The vertical height from ObservationInfo.AntHeight goes into the
                    // vertical-offset slot, and radius and slant are passed as 0. A slant
                    // measurement is therefore already reduced to a vertical height before it
                    // reaches the native layer.
                    converter.SetDefaultAntennaDataForObsFiles
                    (UserInfo.Obs.ApproxX, UserInfo.Obs.ApproxY, UserInfo.Obs.ApproxZ,
                        UserInfo.Obs.AntNum, UserInfo.Obs.AntType,
                        UserInfo.Obs.AntHeight, UserInfo.Obs.AntEast, UserInfo.Obs.AntNorth,
                        0, 0
                    );
                    converter.SetDefaultDataForNavFiles(UserInfo.Nav.Comment, UserInfo.Nav.RunBy);
                }
                // Meteorological defaults are always set. Without UserInfo, a fresh MeteoInfo
                // supplies 1010, 20, 50 and 0 and today's local midnight converted to UTC.
                MeteoInfo met = (UserInfo != null) ? UserInfo.Met : new MeteoInfo();
                // Seconds since the 1970 epoch are computed from met.Time and made non-negative
                // with Math.Abs. Convert.ToUInt32 rounds the result and throws OverflowException
                // when it exceeds the uint range.
                uint unixTimeSeconds = Convert.ToUInt32(Math.Abs((met.Time - new DateTime(1970, 1, 1)).TotalSeconds));
                
                converter.SetDefaultDataForMetFiles
                (met.Pr, met.Td, met.Hr, met.Zw,
                    unixTimeSeconds, met.MarkerName, met.Comment, met.RunBy
                );

                // This starts the native work; GetCompletCode and GetTotalProgress then poll this
                // converter.
                converter.StartAsync();
            }
        }
        /// <summary>
        /// コンバータの終了コードを返す
        /// </summary>
        public int GetCompletCode()
        {
            // When converter is null, as after the same-path or copy branches of StartAsync, 0 is
            // returned.
            return converter != null ? converter.GetCompletCode() : 0;
        }
        /// <summary>
        /// コンバータ開始時(0%)から終了(100%)までの全工程等を勘案しながら
        /// 現時点での全体的な進捗率を推定提供。
        /// </summary>
        /// <returns>0から100までの数値</returns>
        public int GetTotalProgress()
        {
            // The native value is truncated to int and clamped to the range 0 to 100. With no
            // converter the work counts as done, so 100 is returned.
            return converter != null ? Math.Max(0, Math.Min(100, (int)converter.GetTotalProgress())) : 100;
        }

        /// <summary>
        /// 2000or1900以外の2桁を4桁にする
        /// </summary>
        static int FullYear(int year)
        {
            // Two-digit years from 80 upward map to the 1900s and the rest to the 2000s, so 95
            // gives 1995 and 24 gives 2024.
            if (80 <= year) return 1900 + year;
            else return 2000 + year;
        }
    }
    /// <summary>
    /// 複数の変換器。共通の情報を一括で書き換えられる。
    /// </summary>
    public class GeneralFormatConverterList : List<GeneralFormatConverter>
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public GeneralFormatConverterList()
        {
        }
        /// <summary>
        /// リストに追加する。
        /// </summary>
        /// <param name="inputFilePath">変換対象ファイル(パス)</param>
        /// <returns>追加に成功したかどうか</returns>
        public bool AddFile(string inputFilePath)
        {
            // Each new converter takes the list's current format, folder field and switches, so
            // files added later match the earlier settings. The raw folder field is passed, so an
            // empty one lets each converter fall back to its own input folder.
            GeneralFormatConverter converter
            = new GeneralFormatConverter(inputFilePath, outputFormat, this.OutputFolder,
                useGPS, useGLONASS, useSBAS, useGALILEO, useBEIDOU, useQZSS, useIRNSS
            );
            // Unrecognised files are discarded and reported by returning false, so AddFile never
            // adds an UNKNOWN converter.
            if (converter.InputFormat != RawDataType.UNKNOWN)
            {
                this.Add(converter);
                return true;
            }
            else return false;
        }


        /// <summary>
        /// コンバータのOutputFormatに対するセッターと同様
        /// </summary>
        public RawDataType OutputFormat
        {
            get
            {
                return outputFormat;
            }
            set
            {
                // The value is stored for future AddFile calls and pushed to each existing
                // converter, which rebuilds every output list.
                outputFormat = value;
                foreach (GeneralFormatConverter converter in this)
                {
                    converter.OutputFormat = value;
                }
            }
        }
        /// <summary>
        /// コンバータのOutputFolderに対するセッターと同様
        /// </summary>
        public string OutputFolder
        {
            get
            {
                return outputFolder;
            }
            set
            {
                // As with OutputFormat, the value is stored for later files and applied to the
                // current ones, which moves their existing output paths into the new folder.
                outputFolder = value;
                foreach (GeneralFormatConverter converter in this)
                {
                    converter.OutputFolder = value;
                }
            }
        }
        //以下、プロパティからセットされる、子が書き込む用のデータ

        RawDataType outputFormat = RawDataType.RINEX;
        /// <summary>
        /// These fields are the defaults handed to converters created by AddFile.
        /// </summary>
        string outputFolder = "";

        /// <summary>
        ///出力ファイルの種類 
        ///コンバータのUseGPSオンオフに対するセッターと同様
        /// </summary>
        bool useGPS = true;
        /// <summary>
        ///出力ファイルの種類
        ///コンバータのUseGLONASSオンオフに対するセッターと同様
        /// </summary>
        bool useGLONASS = true;
        /// <summary>
        ///出力ファイルの種類 
        ///コンバータのUseSBASオンオフに対するセッターと同様
        /// </summary>
        bool useSBAS = true;
        /// <summary>
        ///出力ファイルの種類 
        ///コンバータのUseGALILEOオンオフに対するセッターと同様
        /// </summary>
        bool useGALILEO = true;
        /// <summary>
        ///出力ファイルの種類
        ///コンバータのUseBEIDOUオンオフに対するセッターと同様
        /// </summary>
        bool useBEIDOU = true;
        /// <summary>
        ///出力ファイルの種類 
        ///コンバータのUseQZSSオンオフに対するセッターと同様
        /// </summary>
        bool useQZSS = true;
        /// <summary>
        ///出力ファイルの種類 
        ///コンバータのUseIRNSSオンオフに対するセッターと同様
        /// </summary>
        bool useIRNSS = true;

        /// <summary>
        ///出力ファイルの種類 
        ///子のUseGPS（デフォルト）オンオフに対するセッターと同様
        /// </summary>
        public bool UseGPS
        {
            get { return useGPS; }
            set
            {
                // Each constellation setter follows the same pattern: it remembers the value for
                // future AddFile calls and copies it to every converter already in the list.
                useGPS = value;
                foreach (GeneralFormatConverter converter in this)
                {
                    converter.UseGPS = value;
                }
            }
        }
        /// <summary>
        ///出力ファイルの種類
        ///子のUseGLONASS（デフォルト）オンオフに対するセッターと同様
        /// </summary>
        public bool UseGLONASS
        {
            get { return useGLONASS; }
            set
            {
                useGLONASS = value;
                foreach (GeneralFormatConverter converter in this)
                {
                    converter.UseGLONASS = value;
                }
            }
        }
        /// <summary>
        ///出力ファイルの種類 
        ///子のUseSBAS（デフォルト）オンオフに対するセッターと同様
        /// </summary>
        public bool UseSBAS
        {
            get { return useSBAS; }
            set
            {
                useSBAS = value;
                foreach (GeneralFormatConverter converter in this)
                {
                    converter.UseSBAS = value;
                }
            }
        }
        /// <summary>
        ///出力ファイルの種類 
        ///子のUseGALILEO（デフォルト）オンオフに対するセッターと同様
        /// </summary>
        public bool UseGALILEO
        {
            get { return useGALILEO; }
            set
            {
                useGALILEO = value;
                foreach (GeneralFormatConverter converter in this)
                {
                    converter.UseGALILEO = value;
                }
            }
        }
        /// <summary>
        ///出力ファイルの種類 
        ///子のUseBEIDOU（デフォルト）オンオフに対するセッターと同様
        /// </summary>
        public bool UseBEIDOU
        {
            get { return useBEIDOU; }
            set
            {
                useBEIDOU = value;
                foreach (GeneralFormatConverter converter in this)
                {
                    converter.UseBEIDOU = value;
                }
            }
        }
        /// <summary>
        ///出力ファイルの種類 
        ///子のUseQZSS（デフォルト）オンオフに対するセッターと同様
        /// </summary>
        public bool UseQZSS
        {
            get { return useQZSS; }
            set
            {
                useQZSS = value;
                foreach (GeneralFormatConverter converter in this)
                {
                    converter.UseQZSS = value;
                }
            }
        }
        /// <summary>
        ///出力ファイルの種類 
        ///子のUseIRNSS（デフォルト）オンオフに対するセッターと同様
        /// </summary>
        public bool UseIRNSS
        {
            get { return useIRNSS; }
            set
            {
                // The getter returns the list's stored value, not that of any child, so the two
                // can differ if a child was changed directly.
                useIRNSS = value;
                foreach (GeneralFormatConverter converter in this)
                {
                    converter.UseIRNSS = value;
                }
            }
        }
    }
}

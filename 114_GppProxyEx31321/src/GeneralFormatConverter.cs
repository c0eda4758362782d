/*
 * Detects the format of one input data file by running the Gpp native checks in turn. It parses
 * station, date and sequence fields out of the file name and builds from them the output paths for
 * a chosen output format. The constructor must parse the name before OutputFormat is set, because
 * the output names are assembled from those parsed fields; OutputFolder and OutputFormat then
 * re-root or rebuild that list. ScanDefaultInfo and StartAsync each create a fresh
 * MGeneralFormatConverter fed with the same input and output lists, the first to read header
 * defaults into DefaultInfo and the second to run the conversion with the satellite-system flags
 * and UserInfo. Callers then poll GetTotalProgress and GetCompletCode, which read whichever
 * converter was stored last.
 */
using System;
using System.Collections.Generic;
using GppProxy_3_1_32_1;

namespace GppProxyEx_3_1_32_1
{
    public class GeneralFormatConverter
    {
        /// <summary>
        /// Header values supplied by the caller; when null, StartAsync skips the observation,
        /// antenna and navigation header setters and sends MeteoInfo defaults for the meteo header.
        /// </summary>
        private AdditionalInfo userInfo;
        /// <summary>
        /// Filled only by ScanDefaultInfo, from values the native converter reads back for this
        /// input.
        /// </summary>
        private AdditionalInfo defaultInfo;

        /// <summary>
        /// Holds the native converter created last by ScanDefaultInfo or StartAsync; StartAsync
        /// sets it to null when no conversion runs, and the progress and completion methods treat
        /// null as finished.
        /// </summary>
        private MGeneralFormatConverter converter;

        /// <summary>
        /// Static pass-through to Gpp, so it needs no converter instance.
        /// </summary>
        public static void AddToLeapSecondHistory(int year, int month, int day, int leapSecond)
        {
            Gpp.MAddToLeapSecondHistory(year, month, day, leapSecond);
        }

        /// <summary>
        /// Same detection as the overload below, with the year result dropped.
        /// </summary>
        public static RawDataType GetFileType(string inputFilePath)
        {
            int year = 0;
            return GetFileType(inputFilePath, out year);
        }

        /// <summary>
        /// Runs the native checks in a fixed order and returns the first match, so a file that two
        /// checks would accept gets the earlier type. The first five checks signal a match by
        /// returning 0. The T02 check instead signals one by any nonzero return, and that value is
        /// kept in year; for every other outcome year stays 0.
        /// </summary>
        public static RawDataType GetFileType(string inputFilePath, out int year)
        {
            year = 0;

            if (Gpp.MCheckBfile(inputFilePath) == 0)
                return RawDataType.ASHTECH;

            if (Gpp.MCheckObsFileExt(inputFilePath) == 0)
                return RawDataType.RINEX;

            if (Gpp.MCheckQuarkfile(inputFilePath) == 0)
                return RawDataType.QUARK;

            if (Gpp.MCheckSirffile(inputFilePath) == 0)
                return RawDataType.SIRF;

            if (Gpp.MCheckPromarkfile(inputFilePath) == 0)
                return RawDataType.ATOM;

            if ((year = Gpp.MCheckT02file(inputFilePath)) != 0)
                return RawDataType.T02;

            return RawDataType.UNKNOWN;
        }

        /// <summary>
        /// Holds at most one path: the constructor adds the input only after detection succeeds, so
        /// for an unknown file the list stays empty.
        /// </summary>
        private List<string> inputFileList = new List<string>();
        private RawDataType inputFormat = RawDataType.UNKNOWN;

        /// <summary>
        /// Name parts used to build output names. They start as literal placeholders and are
        /// overwritten only by the fields the constructor manages to parse, so an unparsed RINEX
        /// input yields output names such as ssssddd0.yyo.
        /// </summary>
        private string ssss = "ssss";
        private string dd   = "dd";
        private string mm   = "mm";
        private string yy   = "yy";
        private string ddd    = "ddd";
        /// <summary>
        /// n is the second character of nn, and c is a letter tied to the same number; each parse
        /// branch sets the three together.
        /// </summary>
        private char   n    = '0';
        private string nn   = "00";
        private char   c    = 'A';

        private RawDataType outputFormat = RawDataType.RINEX;
        /// <summary>
        /// Empty means the input file's folder, as the OutputFolder getter resolves it.
        /// </summary>
        private string outputFolder = "";
        private List<string> outputFileList = new List<string>();

        private bool useGPS = true;
        private bool useGLONASS = true;
        private bool useSBAS = true;
        private bool useGALILEO = true;
        private bool useBEIDOU = true;
        private bool useQZSS = true;
        private bool useIRNSS = true;

        /// <summary>
        /// Returns early for an unrecognised file, leaving both path lists empty and every field at
        /// its initializer. Callers check InputFormat for UNKNOWN before using the object, because
        /// InputFilePath and OutputFilePath index element 0.
        /// </summary>
        public GeneralFormatConverter(string inputFilePath, RawDataType outputFormat, string outputFolder, bool useGPS, bool useGLONASS, bool useSBAS, bool useGALILEO, bool useBEIDOU, bool useQZSS, bool useIRNSS)
        {
            int year = 0;
            int month, day, dayOfYear, number;

            // year receives the T02 check's result here; only the T02 branch below reads it, and
            // it does not parse a year from the name.
            inputFormat = GetFileType(inputFilePath, out year);
            if (RawDataType.UNKNOWN == inputFormat)
                return;

            inputFileList.Add(inputFilePath);

            switch (InputFormat)
            {
                // Example: ABCD19020503 gives ssss ABCD, yy 19, mm 02, dd 05, ddd 036, nn 03, n
                // '3' and c 'D'.
                case RawDataType.SIRF: // ssssYYMMDD/SLN"
                    if (InputFileName.Length >= 4)
                        ssss = InputFileName.Substring(0, 4);

                    if (InputFileName.Length >= 12
                        && int.TryParse(InputFileName.Substring(4, 2), out year)  // yy
                        && int.TryParse(InputFileName.Substring(6, 2), out month) // mm
                        && int.TryParse(InputFileName.Substring(8, 2), out day)   // dd
                        && 1 <= month && month <= 12
                        && 1 <= day && day <= DateTime.DaysInMonth(FullYear(year), month))
                    {
                        // An invalid month or day, such as 13, would throw in the DateTime
                        // constructor, so such names keep the placeholder fields.
                        var dt = new DateTime(FullYear(year), month, day);
                        yy = string.Format("{0:00}", dt.Year % 100);
                        mm = string.Format("{0:MM}", dt);
                        dd = string.Format("{0:dd}", dt);
                        ddd = string.Format("{0:000}", dt.DayOfYear);
                    }

                    // The two sequence digits follow the date; a non-numeric pair leaves nn, n and
                    // c at their defaults.
                    if (InputFileName.Length >= 12
                        && int.TryParse(InputFileName.Substring(10, 2), out number)) // nn
                    {
                        nn = string.Format("{0:00}", number);
                        this.n = nn[1];
                        // Math.Min caps the letter at 'Z': number 3 gives 'D', and number 30 gives
                        // 'Z'.
                        c = Convert.ToChar((int)'A' + Math.Min(25, number));
                    }
                    break;
                // Example: site0320.21o gives ssss site, year 2021 and day 32, which the date
                // arithmetic turns into mm 02, dd 01 and ddd 032; the digit at index 7 gives nn
                // 00, n '0' and c 'A'.
                case RawDataType.RINEX: // ssssddd0.YYn
                    if (InputFileName.Length >= 4)
                        ssss = InputFileName.Substring(0, 4);

                    if (InputFileName.Length >= 11
                        && int.TryParse(InputFileName.Substring(9, 2), out year)  // yy 
                        && int.TryParse(InputFileName.Substring(4, 3), out dayOfYear)) // ddd
                    {
                        // Adding dayOfYear - 1 days to 1 January lets out-of-range values roll
                        // over, because unlike the SIRF branch nothing checks the range. Day 0
                        // lands on 31 December of the year before, and a day past the year's end
                        // lands in the next year; yy is then taken from the resulting date.
                        var dt = new DateTime(FullYear(year), 1, 1) + new TimeSpan(dayOfYear - 1, 0, 0, 0);
                        yy = string.Format("{0:00}", dt.Year % 100);
                        mm = string.Format("{0:MM}", dt);
                        dd = string.Format("{0:dd}", dt);
                        ddd = string.Format("{0:000}", dt.DayOfYear);
                    }

                    // A single digit at index 7 becomes the sequence number, so here it ranges
                    // from 0 to 9.
                    if (InputFileName.Length >= 8
                        && int.TryParse(InputFileName.Substring(7, 1), out number)) // n
                    {
                        nn = string.Format("{0:00}", number);
                        this.n = nn[1];
                        c = Convert.ToChar((int)'A' + Math.Min(25, number));
                    }
                    break;
                // These three share one layout: one prefix character, four ssss characters, a
                // letter, yy, a dot and ddd, the same layout their outputs write. Example:
                // BSITEC19.032 gives ssss SITE, yy 19, ddd 032, mm 02, dd 01, c 'C', and so nn 02
                // and n '2'.
                case RawDataType.ASHTECH: // ?ssssC.YYn 
                case RawDataType.ATOM: // Gssssc.YYn // (c = n + 'A')
                case RawDataType.QUARK: // Qssssc.YYn // (c = n + 'A')
                    if (InputFileName.Length >= 5)
                        ssss = InputFileName.Substring(1, 4);

                    if (InputFileName.Length >= 12
                        && int.TryParse(InputFileName.Substring(6, 2), out year)  // yy 
                        && int.TryParse(InputFileName.Substring(9, 3), out dayOfYear)) // ddd
                    {
                        var dt = new DateTime(FullYear(year), 1, 1) + new TimeSpan(dayOfYear - 1, 0, 0, 0);
                        yy = string.Format("{0:00}", dt.Year % 100);
                        mm = string.Format("{0:MM}", dt);
                        dd = string.Format("{0:dd}", dt);
                        ddd = string.Format("{0:000}", dt.DayOfYear);
                    }

                    if (InputFileName.Length >= 6)
                    {
                        // The letter is upper-cased and mapped back to a number. A character below
                        // 'A', such as a digit, gives number 0 through Math.Max, while c keeps
                        // that character.
                        c = InputFileName.ToUpper()[5];
                        number = Math.Max(0, c - (int)'A');
                        nn = string.Format("{0:00}", number);
                        this.n = nn[1];
                    }
                    break;
                // Fields are read from the end of the name. Example: ABCD0320.T02 gives ddd 032
                // from the three characters starting eight from the end, nn 00 from the character
                // five from the end, and ssss ABCD. yy comes from the detection year, and mm and
                // dd keep their placeholders. If either parse fails, nothing is set, not even
                // ssss.
                case RawDataType.T02: // WETTzyyy.grw 
                    if (InputFileName.Length >= 12
                        && int.TryParse(InputFileName.Substring(InputFileName.Length - 5, 1), out number) // n 
                        && int.TryParse(InputFileName.Substring(InputFileName.Length - 8, 3), out dayOfYear)) // ddd
                    {
                        ddd = string.Format("{0:000}", dayOfYear);
                        nn = string.Format("{0:00}", number);
                        this.n = nn[1];
                        c = Convert.ToChar((int)'A' + Math.Min(25, number));
                        ssss = InputFileName.Substring(0, 4);
                        yy = string.Format("{0:00}", year % 100);
                    }
                    break;
            }

            // OutputFolder is set while the output list is still empty; OutputFormat then builds
            // the list using that folder.
            OutputFolder = outputFolder;
            OutputFormat = outputFormat;

            UseGPS = useGPS;
            UseGLONASS = useGLONASS;
            UseSBAS = useSBAS;
            UseGALILEO = useGALILEO;
            UseBEIDOU = useBEIDOU;
            UseQZSS = useQZSS;
            UseIRNSS = useIRNSS;
        }

        /// <summary>
        /// Index 0 throws for an object whose input was not recognised, because the list is then
        /// empty.
        /// </summary>
        public string InputFilePath
        {
            get { return inputFileList[0]; }
        }

        public string InputFileName
        {
            get { return System.IO.Path.GetFileName(InputFilePath); }
        }

        public string InputFolder
        {
            get { return System.IO.Path.GetDirectoryName(InputFilePath); }
        }

        public RawDataType InputFormat
        {
            get { return inputFormat; }
        }

        /// <summary>
        /// The getter falls back to the input file's folder when no folder is set. The setter moves
        /// every existing output path into the resolved folder and keeps only its file name, so the
        /// list stays consistent when the folder changes after OutputFormat. Setting an empty
        /// string re-roots the paths into the input folder.
        /// </summary>
        public string OutputFolder
        {
            get
            {
                if (!String.IsNullOrEmpty(outputFolder))
                    return outputFolder;
                return InputFolder;
            }
            set
            {
                outputFolder = value;
                for(int i=0; i<outputFileList.Count; ++i)
                {
                    if (!String.IsNullOrEmpty(outputFileList[i]))
                    {
                        outputFileList[i] = System.IO.Path.Combine(OutputFolder, System.IO.Path.GetFileName(outputFileList[i]));
                    }
                }
            }
        }

        /// <summary>
        /// The setter clears the list first, so the paths always match the current format and are
        /// built from the name fields parsed in the constructor. A format with no case here, such
        /// as UNKNOWN or T02, leaves the list empty.
        /// </summary>
        public RawDataType OutputFormat
        {
            get { return outputFormat; }
            set
            {
                outputFormat = value;
                outputFileList.Clear();

                switch (outputFormat)
                {
                    // Example: ssss site, c 'C', yy 19 and ddd 032 give BSITEC19.032 for the five
                    // lettered files and ION19.032, which drops the station and letter.
                    case RawDataType.ASHTECH: // ?SSSSd.YYn
                        {
                            var YYn = yy + "." + ddd;
                            var SSSSdYYn = ssss.ToUpper() + c + YYn;
                            outputFileList.Add(System.IO.Path.Combine(OutputFolder, "B" + SSSSdYYn));
                            outputFileList.Add(System.IO.Path.Combine(OutputFolder, "E" + SSSSdYYn));
                            outputFileList.Add(System.IO.Path.Combine(OutputFolder, "S" + SSSSdYYn));
                            outputFileList.Add(System.IO.Path.Combine(OutputFolder, "W" + SSSSdYYn));
                            outputFileList.Add(System.IO.Path.Combine(OutputFolder, "ION" + YYn));
                            outputFileList.Add(System.IO.Path.Combine(OutputFolder, "D" + SSSSdYYn));
                        }   break;
                    case RawDataType.QUARK: // Qssssd.YYn
                        {
                            outputFileList.Add(System.IO.Path.Combine(OutputFolder, "Q" + ssss.ToUpper() + c + yy + "." + ddd));
                        }   break;
                    // Example: site, 032, '0' and 21 give site0320.21o through site0320.21m; 3.00
                    // and 3.01 add the p and l files, and 2.12 adds only l.
                    case RawDataType.RINEX: // ssssdddn.YYy y = [oqn]
                    case RawDataType.RINEX_210:
                    case RawDataType.RINEX_211:
                    case RawDataType.RINEX_211_OPUS:
                    case RawDataType.RINEX_212:
                    case RawDataType.RINEX_300:
                    case RawDataType.RINEX_301:
                        {
                            var ssssdddndotYY = ssss.ToLower() + ddd + n + "." + yy;
                            outputFileList.Add(System.IO.Path.Combine(OutputFolder, ssssdddndotYY + "o"));
                            outputFileList.Add(System.IO.Path.Combine(OutputFolder, ssssdddndotYY + "n"));
                            outputFileList.Add(System.IO.Path.Combine(OutputFolder, ssssdddndotYY + "g"));
                            outputFileList.Add(System.IO.Path.Combine(OutputFolder, ssssdddndotYY + "h"));
                            outputFileList.Add(System.IO.Path.Combine(OutputFolder, ssssdddndotYY + "b"));
                            outputFileList.Add(System.IO.Path.Combine(OutputFolder, ssssdddndotYY + "m"));
                            if (outputFormat == RawDataType.RINEX_300 || outputFormat == RawDataType.RINEX_301)
                            {
                                outputFileList.Add(System.IO.Path.Combine(OutputFolder, ssssdddndotYY + "p"));
                                outputFileList.Add(System.IO.Path.Combine(OutputFolder, ssssdddndotYY + "l"));
                            }
                            else if (outputFormat == RawDataType.RINEX_212)
                            {
                                outputFileList.Add(System.IO.Path.Combine(OutputFolder, ssssdddndotYY + "l"));
                            }
                        } break;
                    // The base names come from Gpp for this input, and the list is filled only
                    // when that call returns 0; otherwise it stays empty. '????' in them is
                    // replaced by the upper-cased station, and the last six characters are cut off
                    // and replaced by two letters plus .RNX. This gives fifteen paths: seven on
                    // the observation name and eight on the navigation name.
                    case RawDataType.RINEX_302:
                    case RawDataType.RINEX_303:
                        {
                            var sOutFileName = String.Empty;
                            var sOutNavFileName = String.Empty;
                            if (0 == Gpp.MGetRINEX302FileNames(InputFilePath, ref sOutFileName, ref sOutNavFileName))
                            {
                                sOutFileName = sOutFileName.Replace("????", ssss.ToUpper());
                                sOutNavFileName = sOutNavFileName.Replace("????", ssss.ToUpper());
                                sOutFileName = sOutFileName.Substring(0, sOutFileName.Length - 6);
                                sOutNavFileName = sOutNavFileName.Substring(0, sOutNavFileName.Length - 6);
                                outputFileList.Add(System.IO.Path.Combine(OutputFolder, sOutFileName +  "MO.RNX"));
                                outputFileList.Add(System.IO.Path.Combine(OutputFolder, sOutNavFileName + "MN.RNX"));
                                outputFileList.Add(System.IO.Path.Combine(OutputFolder, sOutFileName +  "GO.RNX"));
                                outputFileList.Add(System.IO.Path.Combine(OutputFolder, sOutNavFileName + "GN.RNX"));
                                outputFileList.Add(System.IO.Path.Combine(OutputFolder, sOutFileName +  "RO.RNX"));
                                outputFileList.Add(System.IO.Path.Combine(OutputFolder, sOutNavFileName + "RN.RNX"));
                                outputFileList.Add(System.IO.Path.Combine(OutputFolder, sOutFileName +  "SO.RNX"));
                                outputFileList.Add(System.IO.Path.Combine(OutputFolder, sOutNavFileName + "SN.RNX"));
                                outputFileList.Add(System.IO.Path.Combine(OutputFolder, sOutFileName +  "EO.RNX"));
                                outputFileList.Add(System.IO.Path.Combine(OutputFolder, sOutNavFileName + "EN.RNX"));
                                outputFileList.Add(System.IO.Path.Combine(OutputFolder, sOutFileName +  "CO.RNX"));
                                outputFileList.Add(System.IO.Path.Combine(OutputFolder, sOutNavFileName + "CN.RNX"));
                                outputFileList.Add(System.IO.Path.Combine(OutputFolder, sOutFileName +  "JO.RNX"));
                                outputFileList.Add(System.IO.Path.Combine(OutputFolder, sOutNavFileName + "JN.RNX"));
                                outputFileList.Add(System.IO.Path.Combine(OutputFolder, sOutNavFileName + "MM.RNX"));
                            }
                        } break;
                    case RawDataType.ATOM: // Gssssc.YYn // (c = n + 'A')// StarFire
                        {
                            outputFileList.Add(System.IO.Path.Combine(OutputFolder, "G" + ssss.ToUpper() + c + yy + "." + ddd));
                        }   break;
                    case RawDataType.SIRF: // ssssYYMMDD/SLN.grw // ssssYYMMDDnn.grw // SSSS: Station Name (for AAT only) YY: Year (last two digits) MM: Month (1 to 12) DD: Day of Month (1 to 31) nn: sequential number starting with 1 for the first file (check AAT.CFG on AAT for naming convention)
                        {
                            // Example: ABCD, 19, 02, 05 and 03 give ABCD19020503.grw; a field that
                            // was not parsed appears literally, such as mm.
                            outputFileList.Add(System.IO.Path.Combine(OutputFolder, ssss.ToUpper() + yy + mm + dd + nn + ".grw"));
                        }   break;
                }
            }
        }

        public List<string> OutputFileList { get { return outputFileList; } }

        /// <summary>
        /// First output path; OutputExists and StartAsync compare it with the input path.
        /// </summary>
        public string OutputFilePath { get { return OutputFileList[0]; } }
        public string OutputFileName { get { return System.IO.Path.GetFileName(OutputFilePath); } }

        public bool UseGPS { get { return useGPS; } set { useGPS = value; } }
        public bool UseGLONASS { get { return useGLONASS; } set { useGLONASS = value; } }
        public bool UseSBAS { get { return useSBAS; } set { useSBAS = value; } }
        public bool UseGALILEO { get { return useGALILEO; } set { useGALILEO = value; } }
        public bool UseBEIDOU { get { return useBEIDOU; } set { useBEIDOU = value; } }
        public bool UseQZSS { get { return useQZSS; } set { useQZSS = value; } }
        public bool UseIRNSS { get { return useIRNSS; } set { useIRNSS = value; } }

        public AdditionalInfo UserInfo
        {
            get { return userInfo; }
            set { userInfo = value; }
        }

        public AdditionalInfo DefaultInfo
        {
            get { return defaultInfo; }
            private set { defaultInfo = value; }
        }

        /// <summary>
        /// Each call replaces converter and DefaultInfo with new objects, and it relies on
        /// OutputFormat having filled outputFileList, because the same arrays are handed to the
        /// native side. The ref arguments work because the Obs, Nav and Met members are fields, not
        /// properties.
        /// </summary>
        public void ScanDefaultInfo()
        {
            converter = new MGeneralFormatConverter();
            converter.SetFromFileType(InputFormat);
            converter.AddInputOutputAll(inputFileList.ToArray(), outputFileList.ToArray());

            DefaultInfo = new AdditionalInfo();
            converter.GetDefaultDataForObsFiles(
                ref DefaultInfo.Obs.RunBy,
                ref DefaultInfo.Obs.Agency,
                ref DefaultInfo.Obs.Comment,
                ref DefaultInfo.Obs.MarkerName,
                ref DefaultInfo.Obs.MarkerNumber,
                ref DefaultInfo.Obs.Observer,
                ref DefaultInfo.Obs.RecNum,
                ref DefaultInfo.Obs.RecType,
                ref DefaultInfo.Obs.RecVersion,
                ref DefaultInfo.Obs.IncludeOptional);

            converter.GetDefaultAntennaDataForObsFiles(
                ref DefaultInfo.Obs.ApproxX,
                ref DefaultInfo.Obs.ApproxY,
                ref DefaultInfo.Obs.ApproxZ,
                ref DefaultInfo.Obs.AntNum,
                ref DefaultInfo.Obs.AntType,
                ref DefaultInfo.Obs.AntVertOffset,
                ref DefaultInfo.Obs.AntEast,
                ref DefaultInfo.Obs.AntNorth,
                ref DefaultInfo.Obs.AntRadius,
                ref DefaultInfo.Obs.AntSlant);

            converter.GetBegEndTime(
                ref DefaultInfo.Obs.BegTime,
                ref DefaultInfo.Obs.EndTime);

            converter.GetDefaultDataForNavFiles(
                ref DefaultInfo.Nav.Comment,
                ref DefaultInfo.Nav.RunBy);

            // The meteo time comes back as seconds since 1 January 1970 and is turned into a
            // DateTime below; a value of 0 gives that date itself.
            var timeu = Convert.ToInt64(0);
            converter.GetDefaultDataForMetFiles(
                ref DefaultInfo.Met.Pr,
                ref DefaultInfo.Met.Td,
                ref DefaultInfo.Met.Hr,
                ref DefaultInfo.Met.Zw,
                ref timeu,
                ref DefaultInfo.Met.MarkerName,
                ref DefaultInfo.Met.Comment,
                ref DefaultInfo.Met.RunBy);
            DefaultInfo.Met.Time = new DateTime(1970, 1, 1).AddSeconds(Convert.ToDouble(timeu));
        }

        /// <summary>
        /// Clears the caller's list first, so it never holds entries from an earlier call. When the
        /// first output path equals the input path, ignoring case, it reports false with an empty
        /// list, so StartAsync never deletes an input that would be its own output.
        /// </summary>
        public bool OutputExists(ref List<string> existingFileList)
        {
            existingFileList.Clear();

            if (OutputFilePath.ToLower() == InputFilePath.ToLower())
            {
                return false;
            }

            foreach (var outputFilePath in outputFileList)
            {
                if (System.IO.File.Exists(outputFilePath))
                {
                    existingFileList.Add(outputFilePath);
                }
            }
            return existingFileList.Count > 0;
        }

        /// <summary>
        /// When the output would be the input file itself, nothing is converted or copied, and
        /// converter is cleared, so progress reads 100 and the completion code reads 0.
        /// </summary>
        public void StartAsync()
        {
            if(OutputFilePath.ToLower() == InputFilePath.ToLower())
            {
                converter = null;
                return;
            }

            // Same format means a plain copy of each file that exists, swapping the input folder
            // for the output folder. Outputs with no input match are skipped silently. With
            // converter null, progress reads 100 and the completion code reads 0.
            if (InputFormat == OutputFormat)
            {
                converter = null;
                foreach (var outFile in outputFileList)
                {
                    var inFile = outFile.Replace(OutputFolder, InputFolder);

                    if (System.IO.File.Exists(inFile))
                    {
                        System.IO.File.Copy(inFile, outFile, overwrite:true);
                    }
                }
                return;
            }

            converter = new MGeneralFormatConverter();
            converter.SetFromFileType(InputFormat);

            // Every RINEX variant maps to the native RINEX type plus a version. RINEX and
            // RINEX_211_OPUS share 2.11 and differ only through SetOpusMode below. Other formats
            // pass OutputFormat through directly.
            switch (OutputFormat)
            {
                case RawDataType.RINEX_210:
                    converter.SetToFileType(MRawDataType.RINEX);
                    converter.SetRinexFormat(MGppRinexFormat.GPP_RINEX_210);
                    break;
                case RawDataType.RINEX:
                case RawDataType.RINEX_211:
                case RawDataType.RINEX_211_OPUS:
                    converter.SetToFileType(MRawDataType.RINEX);
                    converter.SetRinexFormat(MGppRinexFormat.GPP_RINEX_211);
                    break;
                case RawDataType.RINEX_212:
                    converter.SetToFileType(MRawDataType.RINEX);
                    converter.SetRinexFormat(MGppRinexFormat.GPP_RINEX_212);
                    break;
                case RawDataType.RINEX_300:
                    converter.SetToFileType(MRawDataType.RINEX);
                    converter.SetRinexFormat(MGppRinexFormat.GPP_RINEX_300);
                    break;
                case RawDataType.RINEX_301:
                    converter.SetToFileType(MRawDataType.RINEX);
                    converter.SetRinexFormat(MGppRinexFormat.GPP_RINEX_301);
                    break;
                case RawDataType.RINEX_302:
                    converter.SetToFileType(MRawDataType.RINEX);
                    converter.SetRinexFormat(MGppRinexFormat.GPP_RINEX_302);
                    break;
                case RawDataType.RINEX_303:
                    converter.SetToFileType(MRawDataType.RINEX);
                    converter.SetRinexFormat(MGppRinexFormat.GPP_RINEX_303);
                    break;
                default:
                    converter.SetToFileType(OutputFormat);
                    break;
            }

            // Listed outputs already on disk are deleted before the native converter is given the
            // paths, so none of them holds a file from an earlier run when the conversion starts.
            var existingFileList = new List<string>();
            if (OutputExists(ref existingFileList))
            {
                foreach (var outputFilePath in existingFileList)
                {
                    System.IO.File.Delete(outputFilePath);
                }
            }

            converter.AddInputOutputAll(inputFileList.ToArray(), outputFileList.ToArray());

            converter.SetUseGPS(UseGPS);
            converter.SetUseGLN(UseGLONASS);
            converter.SetUseSBAS(UseSBAS);
            converter.SetUseGAL(UseGALILEO);
            converter.SetUseBDS(UseBEIDOU);
            converter.SetUseQZSS(UseQZSS);
            converter.SetUseIRNSS(UseIRNSS);

            var opusMode = RawDataType.RINEX_211_OPUS == OutputFormat;

            // OPUS mode also forces IncludeOptional on in the observation header data below.
            converter.SetOpusMode(opusMode);

            if (UserInfo != null)
            {
                converter.SetDefaultDataForObsFiles(
                    UserInfo.Obs.RunBy,
                    UserInfo.Obs.Agency,
                    UserInfo.Obs.Comment,
                    UserInfo.Obs.MarkerName,
                    UserInfo.Obs.MarkerNumber,
                    UserInfo.Obs.Observer,
                    UserInfo.Obs.RecNum,
                    UserInfo.Obs.RecType,
                    UserInfo.Obs.RecVersion,
                    UserInfo.Obs.IncludeOptional || opusMode);

                // AntHeight is sent already reduced to a vertical height, with a slant measurement
                // converted through the antenna radius in ObservationInfo, so the radius and slant
                // arguments are passed as 0. The read in ScanDefaultInfo fills AntVertOffset,
                // AntRadius and AntSlant from these positions instead.
                converter.SetDefaultAntennaDataForObsFiles(
                    UserInfo.Obs.ApproxX,
                    UserInfo.Obs.ApproxY,
                    UserInfo.Obs.ApproxZ,
                    UserInfo.Obs.AntNum,
                    UserInfo.Obs.AntType,
                    UserInfo.Obs.AntHeight,
                    UserInfo.Obs.AntEast,
                    UserInfo.Obs.AntNorth,
                    0.0f,
                    0.0f);

                converter.SetDefaultDataForNavFiles(
                    UserInfo.Nav.Comment,
                    UserInfo.Nav.RunBy);
            }

            // Meteo data is always sent; without UserInfo the MeteoInfo defaults apply: 1010, 20,
            // 50 and 0 with today's date. The time becomes whole seconds since 1970 as a UInt32.
            // Math.Abs turns a date before 1970 into a positive count, and a count beyond
            // UInt32.MaxValue makes Convert.ToUInt32 throw OverflowException.
            var met = UserInfo != null ? UserInfo.Met : new MeteoInfo();
            var timeu = Convert.ToUInt32(Math.Abs((met.Time - new DateTime(1970, 1, 1)).TotalSeconds));
            converter.SetDefaultDataForMetFiles(
                met.Pr,
                met.Td,
                met.Hr,
                met.Zw,
                timeu,
                met.MarkerName,
                met.Comment,
                met.RunBy);

            converter.StartAsync();
        }

        /// <summary>
        /// Returns 0 when no native conversion exists, which covers the skipped and plain-copy
        /// cases in StartAsync; otherwise it passes the native code on.
        /// </summary>
        public int GetCompletCode()
        {
            if (null == converter)
                return 0;

            return converter.GetCompletCode();
        }

        /// <summary>
        /// Clamps the native progress to the range 0 through 100, and reports the work complete
        /// when there is no converter. After ScanDefaultInfo alone converter is set, so this reads
        /// the progress of the converter that scan created.
        /// </summary>
        public int GetTotalProgress()
        {
            if (null != converter)
                return Math.Max(0, Math.Min(100, (int)converter.GetTotalProgress()));
            return 100;
        }

        #region private

        /// <summary>
        /// Maps a two-digit year onto 1980 through 2079: 80 gives 1980, 79 gives 2079, and 5 gives
        /// 2005.
        /// </summary>
        private static int FullYear(int year)
        {
            if (year >= 80)
                return 1900 + year;
            return 2000 + year;
        }

        #endregion
    }
}

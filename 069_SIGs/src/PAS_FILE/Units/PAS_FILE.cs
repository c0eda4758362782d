/*
 * Gathers file-system helpers. They prefix bare names with a drive or with a library or run
 * directory, wrap a directory search, build unique temporary file names, return file-mode byte
 * values and split the command line into file names. FindFirstFile, FindNextFile and FindClose all
 * work through the one static LastSearchRec, so they must be called in that order and only one
 * such search can be open at a time. Temp_file_name finds a free name by probing numbered
 * candidates with NetFindFirst. GetTempFile instead asks Windows GetTempFileName for names through
 * GenerateTempName, passing its inputs and outputs in a BufferState.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Classfwd;
using Borland.Vcl.Controls;
using Borland.Vcl.Units;
using BaseType;
using BaseType.Units;
using NetFind;
using NetFind.Units;
using Pas_Var;
using Pas_Var.Units;
using PAS_Str;
using PAS_Str.Units;
using Pas_DECL;
using Pas_DECL.Units;
using PAS_FILE;
using PAS_FILE.Units;

namespace PAS_FILE.Units
{
    
    public sealed class PAS_FILE
    {
        public const byte local_Deny_None_Bits = 64;
        /// <summary>
        /// Open-mode byte values. 0, 1 and 2 are plain read, write and read-write. 34 is 32 + 2 and
        /// 66 is 64 + 2, each a sharing bit added to read-write. The 64 is the same value as
        /// local_Deny_None_Bits.
        /// </summary>
        public static byte local_Read_Only_Mode;
        public static byte local_Write_Only_Mode;
        public static byte local_Read_Write_Mode;
        public static byte local_Deny_Write_Mode;
        public static byte local_Deny_None_Mode;
        public static byte local_Default_FileMode;
        /// <summary>
        /// Shared search state for every Find* wrapper. A new FindFirstFile before FindClose
        /// replaces the previous search in place.
        /// </summary>
        internal static BaseType.NetSearchRec LastSearchRec;
        static PAS_FILE()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PAS_FILE).TypeHandle);
            local_Read_Only_Mode = 0;
            local_Write_Only_Mode = 1;
            local_Read_Write_Mode = 2;
            local_Deny_Write_Mode = 34;
            local_Deny_None_Mode = 66;
            local_Default_FileMode = 2;
            // Sets up LastSearchRec's fields before any Find* wrapper can pass it to NetFind.
            LastSearchRec.__Initialize__();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseType.Units.BaseType).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GarteRex.Units.GarteRex).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Regstry2.Units.Regstry2).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NetFind.Units.NetFind).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_Var.Units.Pas_Var).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PAS_Str.Units.PAS_Str).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MbcsUtils.Units.MbcsUtils).TypeHandle);
            InitializePasFile();
        }
        public static string Expand_filename([System.Runtime.InteropServices.InAttribute()] string in_file)
        {
            string Result;
            // The name is returned unchanged only when both tests fail. Position 1 must be absent
            // or a backslash, and position 2 must be absent or a colon; otherwise
            // Pas_Var.local_drive is put in front. For example, "data\a.dat" has 'd' at position
            // 1, so it gets the prefix.
            if (((Borland.Vcl.Units.SysUtils.CharToByteIndex(in_file, 1) != 0) && (Borland.Delphi.Units.System.AnsiCompareStr(MbcsUtils.Units.MbcsUtils.AnsiGetChar(in_file, 1), "\\") != 0)) || ((Borland.Vcl.Units.SysUtils.CharToByteIndex(in_file, 2) != 0) && (Borland.Delphi.Units.System.AnsiCompareStr(MbcsUtils.Units.MbcsUtils.AnsiGetChar(in_file, 2), ":") != 0)))
            {
                Result = Pas_Var.Units.Pas_Var.local_drive + in_file;
            }
            else
            {
                Result = in_file;
            }
            return Result;
        }
        public static string Expand_acad_filename([System.Runtime.InteropServices.InAttribute()] string in_file)
        {
            string Result = Expand_filename(in_file);
            return Result;
        }
        public static bool EXISTS([System.Runtime.InteropServices.InAttribute()] [Borland.Vcl.TFileName()] string FileName)
        {
            bool Result = Borland.Vcl.Units.SysUtils.FileExists(FileName);
            return Result;
        }
        public static void new_set_multiple_open(ref byte filemode)
        {
            // Stores 66 (read-write plus the 64 sharing bit) in the caller's file-mode variable.
            // new_set_private_open stores plain read-write, 2.
            filemode = local_Deny_None_Mode;
        }
        public static void new_set_private_open(ref byte filemode)
        {
            filemode = local_Read_Write_Mode;
        }
        public static void set_multiple_open()
        {
        }
        public static void set_private_open()
        {
        }
        public static void FindFirstFile_ret_attr(ref int Attr, [Borland.Vcl.TFileName()] ref string FileName, ref int error)
        {
            // Attr goes in as the attribute mask and comes back as the found entry's attributes.
            // FileName goes in as the search pattern and comes back as the found name. error
            // receives NetFindFirst's return code.
            error = NetFind.Units.NetFind.NetFindFirst(FileName, (ushort)Attr, ref LastSearchRec);
            Attr = LastSearchRec.SearchRec.Attr;
            FileName = LastSearchRec.SearchRec.Name;
        }
        public static void FindFirstFile(int Attr, [Borland.Vcl.TFileName()] ref string FileName, ref int error)
        {
            // Passes its own copy of Attr, so the caller's value is not overwritten with the found
            // entry's attributes.
            FindFirstFile_ret_attr(ref Attr, ref FileName, ref error);
        }
        public static void FindNextFile_ret_attr(ref int attr, [Borland.Vcl.TFileName()] ref string FileName, ref int error)
        {
            // Continues whatever search the most recent FindFirstFile left in LastSearchRec, so it
            // is only meaningful after that call.
            error = NetFind.Units.NetFind.NetFindNext(ref LastSearchRec);
            attr = LastSearchRec.SearchRec.Attr;
            FileName = LastSearchRec.SearchRec.Name;
        }
        public static void FindNextFile([Borland.Vcl.TFileName()] ref string FileName, ref int error)
        {
            int attr = default(int);
            FindNextFile_ret_attr(ref attr, ref FileName, ref error);
        }
        public static void FindClose()
        {
            Borland.Vcl.Units.SysUtils.FindClose(ref LastSearchRec.SearchRec);
        }
        [return: Borland.Vcl.TFileName()]
        public static string Default_System_Data_Dir(short Demo_Limit)
        {
            string Result;
            string Temp = "";
            Result = Temp;
            return Result;
        }
        public static bool Temp_file_name([System.Runtime.InteropServices.InAttribute()] [Borland.Vcl.TFileName()] string dir, [System.Runtime.InteropServices.InAttribute()] [Borland.Vcl.TFileName()] string template, [Borland.Vcl.TFileName()] ref string file_name)
        {
            BaseType.NetSearchRec SearchRec = default(BaseType.NetSearchRec);
            SearchRec.__Initialize__();
            byte I;
            byte len;
            byte l2;
            int max;
            int counter;
            bool Result = false;
            counter = 0;
            // The template is padded with 'X' to at least five characters, because the last five
            // characters before ".TMP" are overwritten with digits.
            file_name = template;
            while (((file_name != null) ? file_name.Length : 0) < 5)
            {
                file_name += "X";
            }
            file_name = dir + file_name + ".TMP";
            string val1 = file_name;
            // len is the 1-based position of the first of those five characters. For example, dir
            // "C:\T\" and template "AB" give "C:\T\ABXXX.TMP", length 14, so len = 14 - 4 - 5 + 1
            // = 6, the 'A'.
            len = (byte)(((val1 != null) ? val1.Length : 0) - 4 - 5 + 1);
            max = 10;
            I = 5;
            do
            {
                // Starts at 10 and multiplies by 10 five times, so max ends at 1,000,000 tries.
                max *= 10;
                --(I);
            } while (!(I == 0));
            do
            {
                string s;
                // The counter is right-aligned in five characters. Below, spaces become '0', so
                // counter 42 ("   42") writes "00042", giving "C:\T\00042.TMP" in the example
                // above.
                s = counter.ToString().PadLeft(5);
                I = 1;
                do
                {
                    if (s[I - 1] == ' ')
                    {
                        // len + I - 2 is the 0-based index of the I-th digit slot. For I = 1 and
                        // len = 6 it is 5, the 'A' in the example.
                        file_name = file_name.Remove(len + I - 1 - 1, 1).Insert(len + I - 1 - 1, "0");
                    }
                    else
                    {
                        file_name = file_name.Remove(len + I - 1 - 1, 1).Insert(len + I - 1 - 1, s[I - 1].ToString());
                    }
                    ++(I);
                } while (!(I == 6));
                // Return code 0 means the candidate already exists, so the loop tries the next
                // number. 2 (file not found) and 18 (no more files) mean the name is free and end
                // the loop. Any other code ends the function with false at once.
                l2 = (byte)(NetFind.Units.NetFind.NetFindFirst(file_name, 32, ref SearchRec));
                if (l2 != 0 && l2 != 2 && l2 != 18)
                {
                    return Result;
                }
                ++(counter);
            } while (!((l2 == 2) || (l2 == 18) || (counter >= max)));
            // True only when a free name was found. If all max counters were taken, the last
            // candidate is left in file_name and the result is false.
            Result = (l2 == 2) || (l2 == 18);
            return Result;
        }
        public static byte Deny_None_Bits()
        {
            byte Result = 64;
            return Result;
        }
        public static byte Read_Only_Mode()
        {
            byte Result = local_Read_Only_Mode;
            return Result;
        }
        public static byte Write_Only_Mode()
        {
            byte Result = local_Write_Only_Mode;
            return Result;
        }
        public static byte Read_Write_Mode()
        {
            byte Result = local_Read_Write_Mode;
            return Result;
        }
        public static byte Deny_Write_Mode()
        {
            byte Result = local_Deny_Write_Mode;
            return Result;
        }
        public static byte Deny_None_Mode()
        {
            byte Result = local_Deny_None_Mode;
            return Result;
        }
        public static byte Default_FileMode()
        {
            byte Result = local_Default_FileMode;
            return Result;
        }
        public static string AppendSystemLibraryPath([System.Runtime.InteropServices.InAttribute()] string FileName)
        {
            string Result;
            // Only a bare name with no directory part is prefixed. The prefix is the user-registry
            // value "LibraryDir", with the directory of the module named by HInstance as the
            // second argument. AddBackSlash makes sure a separator sits between the prefix and the
            // name.
            if (Borland.Delphi.Units.System.AnsiCompareStr(Borland.Vcl.Units.SysUtils.ExtractFilePath(FileName), "") == 0)
            {
                Result = PAS_Str.Units.PAS_Str.AddBackSlash(Regstry2.Units.Regstry2.ReadRegistryStringUSER("LibraryDir", Borland.Vcl.Units.SysUtils.ExtractFilePath(GarteRex.Units.GarteRex.GetModuleName(Borland.Vcl.Units.WinUtils.HInstance())))) + FileName;
            }
            else
            {
                Result = FileName;
            }
            return Result;
        }
        public static string AppendSysPath([System.Runtime.InteropServices.InAttribute()] string FileName)
        {
            string Result;
            if (Borland.Delphi.Units.System.AnsiCompareStr(Borland.Vcl.Units.SysUtils.ExtractFilePath(FileName), "") == 0)
            {
                // Same rule as AppendSystemLibraryPath, but it reads "RunDir" through
                // ReadRegistryStringLOCAL instead of the user-level call.
                Result = PAS_Str.Units.PAS_Str.AddBackSlash(Regstry2.Units.Regstry2.ReadRegistryStringLOCAL("RunDir", Borland.Vcl.Units.SysUtils.ExtractFilePath(GarteRex.Units.GarteRex.GetModuleName(Borland.Vcl.Units.WinUtils.HInstance())))) + FileName;
            }
            else
            {
                Result = FileName;
            }
            return Result;
        }
        public static string ShortPathName([System.Runtime.InteropServices.InAttribute()] string LongFileName)
        {
            string Result = Borland.Vcl.Units.SysUtils.ExtractShortPathName(LongFileName);
            return Result;
        }
        public static string WindowsTempPath()
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder(256);
            // The API writes at most 256 characters into the builder. Its return value is not
            // checked, so a failed call gives whatever the builder then holds.
            NativeApi.GetTempPath(256u, str);
            string Result = str.ToString();
            return Result;
        }
        internal static void GenerateTempName([System.Runtime.InteropServices.InAttribute()] ref BufferState LocalVars)
        {
            LocalVars.Buffer = new System.Text.StringBuilder(256);
            // FirstName is the directory, SecondName the prefix and SecondIndex the unique number.
            // With a nonzero unique number, GetTempFileName only forms a name from prefix, hex
            // number and ".TMP" and does not create the file. A zero return means failure and
            // triggers the assertion below.
            LocalVars.FirstIndex = (int)(NativeApi.GetTempFileName(LocalVars.FirstName, LocalVars.SecondName, (uint)LocalVars.SecondIndex, LocalVars.Buffer));
            LocalVars.ThirdName = LocalVars.Buffer.ToString();
            if (LocalVars.FirstIndex == 0)
            {
                Borland.Delphi.Units.System.AssertFailed("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\Pas_File.pas", 476);
            }
        }
        public static string GetTempFile(string location, string prefix, string ext)
        {
            BufferState LocalVars = new BufferState();
            LocalVars.SecondName = prefix;
            LocalVars.FirstName = location;
            string Result;
            if (Borland.Delphi.Units.System.AnsiCompareStr(LocalVars.FirstName, "") == 0)
            {
                LocalVars.FirstName = WindowsTempPath();
            }
            LocalVars.FirstName = Borland.Vcl.Units.SysUtils.ExcludeTrailingBackslash(LocalVars.FirstName);
            LocalVars.SecondIndex = 1;
            // SecondIndex starts at 1, so the first candidate for prefix "abc" would be "abc1.TMP"
            // in the chosen directory.
            GenerateTempName(ref LocalVars);
            Result = LocalVars.ThirdName;
            // Uppercasing lets ".tmp" or ".Tmp" match ".TMP" and return the generated name as it
            // is. The upper-cased ext is also what any other extension becomes in the result, e.g.
            // ".dat" gives "...abc1.DAT".
            ext = Borland.Vcl.Units.SysUtils.AnsiUpperCase(ext);
            if (Borland.Delphi.Units.System.AnsiCompareStr(ext, ".TMP") != 0)
            {
                Result = Borland.Vcl.Units.SysUtils.ChangeFileExt(LocalVars.ThirdName, "") + ext;
                // The loop tests whether the ".TMP" form held in ThirdName exists. While it does,
                // it moves SecondIndex on (2, 3, ...) and rebuilds both names.
                while (Borland.Vcl.Units.SysUtils.FileExists(LocalVars.ThirdName))
                {
                    ++(LocalVars.SecondIndex);
                    GenerateTempName(ref LocalVars);
                    Result = Borland.Vcl.Units.SysUtils.ChangeFileExt(LocalVars.ThirdName, "") + ext;
                }
            }
            return Result;
        }
        public static void ParseCmdLineParamsIntoFileNameList(Borland.Vcl.TStrings FileNames)
        {
            int CmdNum;
            string QuotedText;
            // Asserts that a target list was supplied, because the method writes into
            // FileNames.CommaText.
            if (FileNames == null)
            {
                Borland.Delphi.Units.System.AssertFailed("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\Pas_File.pas", 554);
            }
            if (Borland.Delphi.Units.System.ParamCount() != 0)
            {
                // Parameters split at spaces are joined back together. A parameter with a drive
                // part (ExtractFileDrive not empty) starts a new quoted entry, and any other
                // parameter is added to the current entry after a space. For example, C:\My,
                // Docs\a.txt and D:\b.txt become "C:\My Docs\a.txt","D:\b.txt", two list entries.
                // The first parameter always opens the first entry.
                QuotedText = "\"" + Borland.Delphi.Units.System.ParamStr(1);
                for (CmdNum = 2; CmdNum <= Borland.Delphi.Units.System.ParamCount(); ++(CmdNum))
                {
                    if (Borland.Delphi.Units.System.AnsiCompareStr(Borland.Vcl.Units.SysUtils.ExtractFileDrive(Borland.Delphi.Units.System.ParamStr(CmdNum)), "") != 0)
                    {
                        QuotedText += "\",\"";
                    }
                    else
                    {
                        QuotedText += " ";
                    }
                    QuotedText += Borland.Delphi.Units.System.ParamStr(CmdNum);
                }
                QuotedText += "\"";
                // Setting CommaText replaces the list's previous contents with the quoted,
                // comma-separated entries.
                FileNames.CommaText = QuotedText;
            }
        }
        public static void InitializePasFile()
        {
        }
    }
}

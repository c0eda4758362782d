/*
 * Static helper collection for a Delphi VCL program. It covers file and folder searches, copying
 * and clearing, and file-name and path validation with optional localized error dialogs. It also
 * builds byte-size and version text, does angle, bit and date arithmetic, and queries the OS,
 * user, printer and registry. Most directory scans share one pattern: FindFirst, a FindNext loop,
 * and FindClose in a finally, with ExtractExtensionFromSkeleton and FileExtensionMatches keeping
 * only names that end with the mask's literal suffix. Dialog and label text comes from message IDs
 * held in static fields and passed to Pas_lang.DVMstr. The static constructor sets those IDs,
 * forces the class constructors of the units used here and runs the BitCount self-test, so all of
 * that happens before any helper executes.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using GarteRex.Units;
using PAS_Str.Units;
using Pas_DECL.Units;
using Pas_lang.Units;
using Regstry2.Units;
using SeeThruRegistry.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LibUtils
{
    namespace Units
    {
        /// <summary>
        /// Holds only static members, so the static constructor runs once, before the first member
        /// is used, and sets up the IDs, the dependent units and the self-test for every caller.
        /// </summary>
        public sealed class LibUtils
        {
            /// <summary>
            /// Attribute mask that ClearDirectory, FolderContainsPermittedFiles and GetFilesSize
            /// also pass to FindFirst as the literal 163; changing this constant does not change
            /// those calls.
            /// </summary>
            public const byte CreateFileListAttributes = 163;
            /// <summary>
            /// Sentinel for kGetLocalGMTOffsetOverride meaning no override; GetLocalGMTOffset
            /// compares against the literal 9999 rather than this constant, so the two have to stay
            /// equal.
            /// </summary>
            public const ushort kNullGetLocalGMTOffsetOverride = 9999;
            /// <summary>
            /// Bias in minutes, in the same sense as the time-zone Bias field, that
            /// GetLocalGMTOffset uses in place of the system setting whenever it is not 9999; it is
            /// public and writable, so setting it to 0 makes every offset, and every
            /// GetDateTimeAsATDateTime result, UTC-based.
            /// </summary>
            public static int kGetLocalGMTOffsetOverride;
            /// <summary>
            /// Message IDs for the file-name, path and overwrite dialogs, each passed to
            /// Pas_lang.DVMstr to get the text shown; the numbers are assigned in the static
            /// constructor, not in the declarations.
            /// </summary>
            internal static int MsgFileNameEmpty;
            internal static int MsgFileNameDotOnly;
            internal static int MsgFileNameLeadingDot;
            internal static int MsgFileNameDoubleDot;
            internal static int MsgFileNameInvalidChar;
            internal static int MsgFilePathEllipsis;
            internal static int MsgNotFullyQualified;
            internal static int MsgOverwriteQuery;
            /// <summary>
            /// IDs of the localized unit names that GetLocalizedSizeUnit picks from, one for each
            /// concrete TSizeFormatType case.
            /// </summary>
            internal static int SizeUnitNameByte;
            internal static int SizeUnitNameKB;
            internal static int SizeUnitNameMB;
            internal static int SizeUnitNameGB;
            internal static int SizeUnitNameTB;
            internal static int SizeUnitNamePB;
            internal static int SizeUnitNameEB;
            /// <summary>
            /// ID of the text GetProgramVersion returns when no version resource can be read.
            /// </summary>
            internal static int UnknownVersionText;
            internal static int SpareMessageId1;
            internal static int SpareMessageId2;
            /// <summary>
            /// Radix that Frexp10 scales by; the exponent it reports is decimal only while this
            /// stays 10.
            /// </summary>
            internal static int DecimalBase;
            /// <summary>
            /// Masks used only by BitCount; VerifyBitCountSelfTest checks the counts they produce
            /// for two values with the top bit set.
            /// </summary>
            internal static uint BitCountMask1;
            internal static uint BitCountMask2;
            internal static uint BitCountMask3;
            internal static uint ZeroValue;
            internal static uint AllOnesValue;

            /// <summary>
            /// Assigns every ID and constant, then forces the class constructors of the units this
            /// class calls, in a fixed order, so their static state exists before any helper here
            /// touches it. VerifyBitCountSelfTest has to stay last: run before the BitCountMask
            /// assignments it would see zero masks, and BitCount(2147483648) would then come out as
            /// -1 and trip the assertion helper.
            /// </summary>
            static LibUtils()
            {
                kGetLocalGMTOffsetOverride = 9999;
                MsgFileNameEmpty = 23937;
                MsgFileNameDotOnly = 23938;
                MsgFileNameLeadingDot = 28425;
                MsgFileNameDoubleDot = 23939;
                MsgFileNameInvalidChar = 23940;
                MsgFilePathEllipsis = 23941;
                MsgNotFullyQualified = 26582;
                MsgOverwriteQuery = 23942;
                SizeUnitNameByte = 27980;
                SizeUnitNameKB = 27981;
                SizeUnitNameMB = 27982;
                SizeUnitNameGB = 27983;
                SizeUnitNameTB = 28111;
                SizeUnitNamePB = 28421;
                SizeUnitNameEB = 28422;
                UnknownVersionText = 22530;
                SpareMessageId1 = 24648;
                SpareMessageId2 = 25394;
                DecimalBase = 10;
                BitCountMask1 = 460175067u;
                BitCountMask2 = 153391689u;
                BitCountMask3 = 3340530119u;
                ZeroValue = 0u;
                AllOnesValue = 4294967295u;
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.FileCtrl).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(PAS_Str.Units.PAS_Str).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Pas_lang.Units.Pas_lang).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Regstry2.Units.Regstry2).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ShellLaunchNativeMethods).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(GarteRex.Units.GarteRex).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(SeeThruRegistry.Units.SeeThruRegistry).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle);
                VerifyBitCountSelfTest();
            }

            /// <summary>
            /// Guard applied to every floating-point result in this class: NaN or either infinity
            /// raises OverflowException, and any finite value passes through unchanged, so callers
            /// get an exception rather than a silent non-finite number.
            /// </summary>
            private static double EnsureFinite(double value)
            {
                if (double.IsNaN(value) || double.IsInfinity(value))
                {
                    throw new OverflowException();
                }
                return value;
            }

            /// <summary>
            /// Creates every missing folder of the destination first, since a native copy into a
            /// folder that does not exist fails. The third argument 0 lets an existing ToFile be
            /// replaced. After a successful copy the attributes are set to 32, the archive bit
            /// alone, which drops a read-only flag carried over from the source so later overwrites
            /// and deletes are not blocked. The result reports only the copy, not the attribute
            /// change.
            /// </summary>
            public static bool CopyAFile([In] [TFileName] string FromFile, [In] [TFileName] string ToFile)
            {
                Borland.Vcl.Units.FileCtrl.ForceDirectories(Borland.Vcl.Units.SysUtils.ExtractFilePath(ToFile));
                bool copied = (int)NativeApi.CopyFile(FromFile, ToFile, (LongBool)0) != 0;
                if (copied)
                {
                    Borland.Vcl.Units.SysUtils.FileSetAttr(ToFile, 32);
                }
                return copied;
            }

            /// <summary>
            /// Adds folder-qualified names of matching entries to FileList without clearing it
            /// first. The Boolean tells only whether FindFirst found anything, so it can be true
            /// while no entry passed the filters. If the scan raises, the whole list is cleared,
            /// including entries that were there before the call, and whatever value found held at
            /// that point is returned. FindClose runs in every case.
            /// </summary>
            public static bool AppendToFileList([In] [TFileName] string Folder, [In] string Skeleton, int FileAttributes, TStrings FileList)
            {
                // Starts true, so an exception raised before FindFirst returns gives true together
                // with an emptied list.
                bool found = true;
                TSearchRec searchRec = default(TSearchRec);
                // Literal suffix of the skeleton, used below to reject entries the wildcard search
                // returned whose names do not end with it; an empty suffix filters nothing.
                string extension = ExtractExtensionFromSkeleton(Skeleton);
                try
                {
                    found = Borland.Vcl.Units.SysUtils.FindFirst(PAS_Str.Units.PAS_Str.AddBackSlash(Folder) + Skeleton, FileAttributes, ref searchRec) == 0;
                    if (found)
                    {
                        do
                        {
                            // An entry is kept only if it shares at least one attribute bit with
                            // FileAttributes, passes the __n5c13c701d68c16d38d30a747 tests against
                            // "." and "..", and ends with the skeleton's suffix.
                            if ((searchRec.Attr & FileAttributes) != 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(searchRec.Name, ".") != 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(searchRec.Name, "..") != 0 && FileExtensionMatches(searchRec.Name, extension))
                            {
                                FileList.Add(PAS_Str.Units.PAS_Str.AddBackSlash(Folder) + searchRec.Name);
                            }
                        } while (Borland.Vcl.Units.SysUtils.FindNext(ref searchRec) == 0);
                    }
                }
                catch (System.Exception)
                {
                    FileList.Clear();
                }
                finally
                {
                    Borland.Vcl.Units.SysUtils.FindClose(ref searchRec);
                }
                return found;
            }

            /// <summary>
            /// Same search as AppendToFileList but starting from an empty list, so FileList ends up
            /// holding only this folder's matches; the Boolean means the same thing.
            /// </summary>
            public static bool CreateFileList([In] [TFileName] string Folder, [In] string Skeleton, int FileAttributes, TStrings FileList)
            {
                FileList.Clear();
                bool found = AppendToFileList(Folder, Skeleton, FileAttributes, FileList);
                return found;
            }

            /// <summary>
            /// Passes each entry from the *.* search with the 163 mask to SVODeleteFile and ignores
            /// the individual results. Any exception stops the scan silently, and FindClose always
            /// runs. It does not recurse; ClearDirectoryTree calls it and then deals with
            /// subfolders itself.
            /// </summary>
            public static void ClearDirectory([In] string DirName)
            {
                TSearchRec searchRec = default(TSearchRec);
                try
                {
                    if (Borland.Vcl.Units.SysUtils.FindFirst(PAS_Str.Units.PAS_Str.AddBackSlash(DirName) + "*.*", 163, ref searchRec) == 0)
                    {
                        do
                        {
                            SVODeleteFile(PAS_Str.Units.PAS_Str.AddBackSlash(DirName) + searchRec.Name);
                        } while (Borland.Vcl.Units.SysUtils.FindNext(ref searchRec) == 0);
                    }
                }
                catch (System.Exception)
                {
                }
                finally
                {
                    Borland.Vcl.Units.SysUtils.FindClose(ref searchRec);
                }
            }

            /// <summary>
            /// Resets the attributes to 32, archive only, before deleting, so a read-only or hidden
            /// file can still be removed; the attribute call's outcome is ignored and only the
            /// delete result is returned.
            /// </summary>
            public static bool SVODeleteFile([In] [TFileName] string FileName)
            {
                Borland.Vcl.Units.SysUtils.FileSetAttr(FileName, 32);
                bool deleted = Borland.Vcl.Units.SysUtils.DeleteFile(FileName);
                return deleted;
            }

            /// <summary>
            /// '&amp;' is replaced first, because replacing it later would turn the '&amp;' of the
            /// entities just inserted into "&amp;amp;". CRLF is handled before a lone LF so that a
            /// Windows line break becomes one &lt;BR&gt;, not two. Flag value 3 is replace-all plus
            /// ignore-case. Example: "a&lt;b &amp; c" followed by CRLF becomes "a&amp;lt;b
            /// &amp;amp; c&lt;BR&gt;".
            /// </summary>
            public static string TextToHTMLTokens([In] string s)
            {
                string result = Borland.Vcl.Units.SysUtils.StringReplace(s, "&", "&amp;", TReplaceFlags.rfReplaceAll);
                result = Borland.Vcl.Units.SysUtils.StringReplace(result, ">", "&gt;", TReplaceFlags.rfReplaceAll);
                result = Borland.Vcl.Units.SysUtils.StringReplace(result, "<", "&lt;", TReplaceFlags.rfReplaceAll);
                result = Borland.Vcl.Units.SysUtils.StringReplace(result, "\"", "&quot;", TReplaceFlags.rfReplaceAll);
                result = Borland.Vcl.Units.SysUtils.StringReplace(result, "\r\n", "<BR>", (TReplaceFlags)3);
                result = Borland.Vcl.Units.SysUtils.StringReplace(result, "\n", "<BR>", (TReplaceFlags)3);
                return result;
            }

            /// <summary>
            /// Reverses TextToHTMLTokens, starting with &lt;BR&gt; in any letter case, which always
            /// comes back as CRLF, so text that used bare LF line breaks returns with CRLF. The
            /// four entities are then decoded in the order shown. Example: "x &amp;gt; y&lt;br&gt;"
            /// becomes "x &gt; y" followed by CRLF.
            /// </summary>
            public static string HTMLTokensToText([In] string s)
            {
                string result = Borland.Vcl.Units.SysUtils.StringReplace(s, "<BR>", "\r\n", (TReplaceFlags)3);
                result = Borland.Vcl.Units.SysUtils.StringReplace(result, "&amp;", "&", TReplaceFlags.rfReplaceAll);
                result = Borland.Vcl.Units.SysUtils.StringReplace(result, "&gt;", ">", TReplaceFlags.rfReplaceAll);
                result = Borland.Vcl.Units.SysUtils.StringReplace(result, "&lt;", "<", TReplaceFlags.rfReplaceAll);
                result = Borland.Vcl.Units.SysUtils.StringReplace(result, "&quot;", "\"", TReplaceFlags.rfReplaceAll);
                return result;
            }

            /// <summary>
            /// Replaces each character from the set \ / : * ? " &lt; &gt; | % with '_' through
            /// __ncafe2d68e7e29d260da0ace1 at the zero-based index. The loop counts from 1 because
            /// ByteType takes 1-based string positions, and index - 1 maps back for the IndexOf
            /// test. Only positions ByteType reports as single-byte are touched, so bytes belonging
            /// to multibyte characters stay as they are.
            /// </summary>
            public static string MakeValidFileName([In] string s)
            {
                string result = s;
                int length = (result != null ? result.Length : 0);
                for (int index = 1; index <= length; index++)
                {
                    if (Borland.Vcl.Units.SysUtils.ByteType(result, index) == TMbcsByteType.mbSingleByte && "\\\\/:*?\"<>|%".IndexOf(result[index - 1]) >= 0)
                    {
                        Borland.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref result, index - 1, '_');
                    }
                }
                return result;
            }

            /// <summary>
            /// Runs its checks in order and stops at the first failure, showing at most one error
            /// dialog, and only when ShowMessage is true. The order is the "" test, the "." test, a
            /// '.' at position 1 (AnsiPos is 1-based), a ".." anywhere, and then any single-byte
            /// character from the set MakeValidFileName replaces. Because '\' and ':' count as
            /// invalid, it checks a bare name, not a path. Example: ".cfg" fails the leading-dot
            /// check and "a..b" fails the double-dot check.
            /// </summary>
            public static bool IsValidFileName([In] string s, [DefaultParameterValue(true)] bool ShowMessage)
            {
                bool isValid = true;
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(s, "") == 0)
                {
                    isValid = false;
                    if (ShowMessage)
                    {
                        Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(MsgFileNameEmpty), TMsgDlgType.mtError, (TMsgDlgButtons)4, 0);
                    }
                }
                else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(s, ".") == 0)
                {
                    isValid = false;
                    if (ShowMessage)
                    {
                        Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(MsgFileNameDotOnly), TMsgDlgType.mtError, (TMsgDlgButtons)4, 0);
                    }
                }
                else if (Borland.Vcl.Units.SysUtils.AnsiPos(".", s) == 1)
                {
                    isValid = false;
                    if (ShowMessage)
                    {
                        Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(MsgFileNameLeadingDot), TMsgDlgType.mtError, (TMsgDlgButtons)4, 0);
                    }
                }
                else if (Borland.Vcl.Units.SysUtils.AnsiPos("..", s) != 0)
                {
                    isValid = false;
                    if (ShowMessage)
                    {
                        Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(MsgFileNameDoubleDot), TMsgDlgType.mtError, (TMsgDlgButtons)4, 0);
                    }
                }
                else
                {
                    int length = (s != null ? s.Length : 0);
                    for (int index = 1; index <= length; index++)
                    {
                        if (Borland.Vcl.Units.SysUtils.ByteType(s, index) == TMbcsByteType.mbSingleByte && "\\\\/:*?\"<>|%".IndexOf(s[index - 1]) >= 0)
                        {
                            isValid = false;
                            if (ShowMessage)
                            {
                                Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(MsgFileNameInvalidChar), TMsgDlgType.mtError, (TMsgDlgButtons)4, 0);
                            }
                            // Leaving at the first bad character keeps it to a single dialog.
                            break;
                        }
                    }
                }
                return isValid;
            }

            /// <summary>
            /// Checks a path one component at a time, from the last component back towards the
            /// root, after taking off the drive and any trailing backslash. Each component goes to
            /// IsValidFileName with dialogs off, so the only dialog is this method's own. An empty
            /// remainder, as for a bare drive, counts as valid.
            /// </summary>
            public static bool IsValidFilePath(string s, [DefaultParameterValue(true)] bool ShowMessage)
            {
                bool isValid = true;
                string originalPath = s;
                string previousPath;
                string drive = Borland.Vcl.Units.SysUtils.ExtractFileDrive(s);
                // Keeps what follows the drive, from position drive length + 1, and drops a
                // trailing backslash; the drive part itself is never checked here.
                s = Borland.Vcl.Units.SysUtils.ExcludeTrailingBackslash(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(originalPath, (drive != null ? drive.Length : 0) + 1, int.MaxValue));
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(s, "") != 0)
                {
                    do
                    {
                        // A component fails if it contains "..." anywhere, or if IsValidFileName
                        // rejects it while its __n5c13c701d68c16d38d30a747 test against ".." is
                        // nonzero; since && binds tighter than ||, the "..." test alone is enough.
                        // Every such failure shows the same MsgFilePathEllipsis dialog and returns
                        // at once.
                        if (Borland.Vcl.Units.SysUtils.AnsiPos("...", Borland.Vcl.Units.SysUtils.ExtractFileName(s)) != 0 || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.ExtractFileName(s), "..") != 0 && !IsValidFileName(Borland.Vcl.Units.SysUtils.ExtractFileName(s), false))
                        {
                            isValid = false;
                            if (ShowMessage)
                            {
                                Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(MsgFilePathEllipsis), TMsgDlgType.mtError, (TMsgDlgButtons)4, 0);
                            }
                            return isValid;
                        }
                        // The previous value lets the loop stop when ExtractFilePath no longer
                        // shortens the path; without it a remainder that cannot be reduced would
                        // loop forever.
                        previousPath = s;
                        s = Borland.Vcl.Units.SysUtils.ExcludeTrailingBackslash(Borland.Vcl.Units.SysUtils.ExtractFilePath(s));
                    } while (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(previousPath, s) != 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(s, "") != 0);
                }
                // A remainder left here means the walk stopped on a step that did not shorten the
                // path; that case is rejected without any dialog.
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(s, "") != 0)
                {
                    isValid = false;
                }
                return isValid;
            }

            /// <summary>
            /// Requires a drive part, such as a letter with a colon or a UNC server and share,
            /// followed directly by a path delimiter; relative paths, and a drive followed directly
            /// by a name, fail. Only then is IsValidFilePath run, with ShowMessage passed on, so an
            /// invalid path can show that method's error dialog followed by this method's warning.
            /// The warning is built from the MsgNotFullyQualified format with the path as its
            /// single argument.
            /// </summary>
            public static bool IsFullyQualifiedFilePath([In] string s, [DefaultParameterValue(true)] bool ShowMessage)
            {
                bool isQualified;
                string escapedPath;
                string drive = Borland.Vcl.Units.SysUtils.ExtractFileDrive(s);
                isQualified = !(Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(drive, "") == 0 || !Borland.Vcl.Units.SysUtils.IsPathDelimiter(s, (drive != null ? drive.Length : 0) + 1));
                isQualified = isQualified && IsValidFilePath(s, ShowMessage);
                if (!isQualified & ShowMessage)
                {
                    // Every '&' is doubled so the dialog shows it literally instead of treating it
                    // as an accelerator prefix.
                    escapedPath = Borland.Vcl.Units.StrUtils.AnsiReplaceStr(s, "&", "&&");
                    string message = Pas_lang.Units.Pas_lang.DVMstr(MsgNotFullyQualified);
                    string[] args = new string[1];
                    args[0] = escapedPath;
                    Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.FormatMsg(message, args), TMsgDlgType.mtWarning, (TMsgDlgButtons)4, 0);
                }
                return isQualified;
            }

            /// <summary>
            /// Returns false at the first missing file; an empty list returns true.
            /// </summary>
            public static bool FilesExist(TStringList FileList)
            {
                for (int index = 0; index < FileList.Count; index++)
                {
                    if (!Borland.Vcl.Units.SysUtils.FileExists(FileList.get_Strings(index)))
                    {
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Sets error mode 1, fail critical errors, around the check, so a query on an empty
            /// removable or unavailable drive returns false instead of letting Windows show an
            /// error box. The previous mode is restored in finally, even if DirectoryExists raises.
            /// </summary>
            public static bool DirectoryExistsNoUI([In] string DirName)
            {
                int previousErrorMode = (int)NativeApi.SetErrorMode(1u);
                try
                {
                    return Borland.Vcl.Units.FileCtrl.DirectoryExists(DirName);
                }
                finally
                {
                    NativeApi.SetErrorMode((uint)previousErrorMode);
                }
            }

            /// <summary>
            /// Tests only the drive part of FileName. When that check fails, the last error code
            /// decides the result: 21, the Windows not-ready code, gives dsNotReady, and anything
            /// else gives dsInvalid. This depends on the last error still being the one the
            /// directory check left, so no other native call should go between the two.
            /// </summary>
            public static TDriveStatus CheckDriveStatus([TFileName] string FileName)
            {
                TDriveStatus status = TDriveStatus.dsOK;
                if (!DirectoryExistsNoUI(Borland.Vcl.Units.SysUtils.ExtractFileDrive(FileName)))
                {
                    if (NativeApi.GetLastErrorCode() == 21u)
                    {
                        status = TDriveStatus.dsNotReady;
                    }
                    else
                    {
                        status = TDriveStatus.dsInvalid;
                    }
                }
                return status;
            }

            /// <summary>
            /// Shows a warning built from the MsgOverwriteQuery format with FileName as its only
            /// argument. It returns true only for result 6, the VCL's Yes; closing the dialog any
            /// other way means no.
            /// </summary>
            public static bool FileOverwriteQuery([In] [TFileName] string FileName)
            {
                string message = Pas_lang.Units.Pas_lang.DVMstr(MsgOverwriteQuery);
                bool overwrite;
                string[] args = new string[1];
                args[0] = FileName;
                overwrite = Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.FormatMsg(message, args), TMsgDlgType.mtWarning, (TMsgDlgButtons)3, 0) == 6;
                return overwrite;
            }

            /// <summary>
            /// True unless DefaultPrinter gives back the "" it returns on each of its failure
            /// paths.
            /// </summary>
            public static bool DefaultPrinterSpecified()
            {
                bool specified = Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(DefaultPrinter(), "") != 0;
                return specified;
            }

            /// <summary>
            /// Returns "" when there is no printer object, no printer list, or an empty list, and
            /// also when any step raises. Otherwise it asks the VCL printer for the default and
            /// reads that printer's name at the resulting index.
            /// </summary>
            public static string DefaultPrinter()
            {
                string printerName;
                if (Borland.Vcl.Units.Printers.Printer() == null || Borland.Vcl.Units.Printers.Printer().Printers == null || Borland.Vcl.Units.Printers.Printer().Printers.Count == 0)
                {
                    printerName = "";
                }
                else
                {
                    try
                    {
                        // Setting -1 makes the shared VCL printer select the system default. This
                        // changes the global Printer() selection as a side effect, so a printer
                        // another part of the program had chosen is reset.
                        Borland.Vcl.Units.Printers.Printer().PrinterIndex = -1;
                        printerName = Borland.Vcl.Units.Printers.Printer().Printers.get_Strings(Borland.Vcl.Units.Printers.Printer().PrinterIndex);
                    }
                    catch (System.Exception)
                    {
                        printerName = "";
                    }
                }
                return printerName;
            }

            /// <summary>
            /// Ceiling division by 1024: 0 gives 0, 1 to 1024 give 1, and 1025 gives 2.
            /// </summary>
            public static long FileSizeInKb(long FileSizeInBytes)
            {
                long sizeInKb = (FileSizeInBytes + 1023) / 1024;
                return sizeInKb;
            }

            /// <summary>
            /// Maps a concrete unit to its localized name through the SizeUnitName IDs. sfAuto and
            /// any other value fall to the default branch, which calls the assertion helper and
            /// returns "". FormatDisplayBytes replaces sfAuto before calling, so it never reaches
            /// that branch from there.
            /// </summary>
            internal static string GetLocalizedSizeUnit([In] TSizeFormatType formatType)
            {
                string unitName;
                switch (formatType)
                {
                    case TSizeFormatType.sfByte:
                        unitName = Pas_lang.Units.Pas_lang.DVMstr(SizeUnitNameByte);
                        break;
                    case TSizeFormatType.sfKB:
                        unitName = Pas_lang.Units.Pas_lang.DVMstr(SizeUnitNameKB);
                        break;
                    case TSizeFormatType.sfMB:
                        unitName = Pas_lang.Units.Pas_lang.DVMstr(SizeUnitNameMB);
                        break;
                    case TSizeFormatType.sfGB:
                        unitName = Pas_lang.Units.Pas_lang.DVMstr(SizeUnitNameGB);
                        break;
                    case TSizeFormatType.sfTB:
                        unitName = Pas_lang.Units.Pas_lang.DVMstr(SizeUnitNameTB);
                        break;
                    case TSizeFormatType.sfPB:
                        unitName = Pas_lang.Units.Pas_lang.DVMstr(SizeUnitNamePB);
                        break;
                    case TSizeFormatType.sfEB:
                        unitName = Pas_lang.Units.Pas_lang.DVMstr(SizeUnitNameEB);
                        break;
                    default:
                        Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\common\\LibUtils.pas", 569);
                        unitName = "";
                        break;
                }
                return unitName;
            }

            /// <summary>
            /// Non-localized counterpart of GetLocalizedSizeUnit, with the same cases and the same
            /// default branch; the literals are "Kb" and "Mb" for the two smallest multiples and
            /// capital "B" from GB upward.
            /// </summary>
            internal static string GetSizeUnitSymbol([In] TSizeFormatType formatType)
            {
                string unitSymbol;
                switch (formatType)
                {
                    case TSizeFormatType.sfByte:
                        unitSymbol = "B";
                        break;
                    case TSizeFormatType.sfKB:
                        unitSymbol = "Kb";
                        break;
                    case TSizeFormatType.sfMB:
                        unitSymbol = "Mb";
                        break;
                    case TSizeFormatType.sfGB:
                        unitSymbol = "GB";
                        break;
                    case TSizeFormatType.sfTB:
                        unitSymbol = "TB";
                        break;
                    case TSizeFormatType.sfPB:
                        unitSymbol = "PB";
                        break;
                    case TSizeFormatType.sfEB:
                        unitSymbol = "EB";
                        break;
                    default:
                        Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\common\\LibUtils.pas", 585);
                        unitSymbol = "";
                        break;
                }
                return unitSymbol;
            }

            /// <summary>
            /// Same ceiling as FileSizeInKb, computed from quotient and remainder: 2048 gives 2 and
            /// 2049 gives 3. C# division truncates toward zero and the remainder keeps the sign, so
            /// -1 gives 1.
            /// </summary>
            internal static long RoundUpToKilobytes(long size)
            {
                long kilobytes = size / 1024;
                if (size % 1024 != 0)
                {
                    kilobytes++;
                }
                return kilobytes;
            }

            /// <summary>
            /// Turns a byte count into a number in the requested unit and formats it with Precision
            /// decimals and thousands separators through %n. Every unit from KB upward starts from
            /// RoundUpToKilobytes, so sizes are rounded up to whole kilobytes before scaling: 1
            /// byte shows as "1.00 Kb" unlocalized, and sfMB divides that KB count by 1024. sfByte
            /// uses Size unchanged.
            /// </summary>
            public static string FormatDisplayBytes(long Size, [DefaultParameterValue(TSizeFormatType.sfAuto)] TSizeFormatType FormatType, [DefaultParameterValue(2)] int Precision, [DefaultParameterValue(true)] bool LocaliseSizeStrings)
            {
                double value;
                string result = "";
                value = EnsureFinite((double)Size);
                switch (FormatType)
                {
                    // Starts at KB and, while the value exceeds 1024, divides by 1024 and steps to
                    // the next enum member, stopping at sfEB; this relies on the units being
                    // declared in ascending order. Example: 3,000,000 bytes rounds up to 2,930 KB,
                    // one step gives 2.861, shown unlocalized as "2.86 Mb". Exactly 1,024 KB stays
                    // in KB because the test is strict.
                    case TSizeFormatType.sfAuto:
                        FormatType = TSizeFormatType.sfKB;
                        value = EnsureFinite((double)RoundUpToKilobytes(Size));
                        while (value > 1024d && FormatType < TSizeFormatType.sfEB)
                        {
                            value = EnsureFinite(value / 1024d);
                            FormatType++;
                        }
                        break;
                    case TSizeFormatType.sfByte:
                        value = EnsureFinite((double)Size);
                        break;
                    case TSizeFormatType.sfKB:
                        value = EnsureFinite((double)RoundUpToKilobytes(Size));
                        break;
                    case TSizeFormatType.sfMB:
                        value = EnsureFinite(EnsureFinite((double)RoundUpToKilobytes(Size)) / 1024d);
                        break;
                    case TSizeFormatType.sfGB:
                        value = EnsureFinite(EnsureFinite((double)RoundUpToKilobytes(Size)) / 1048576d);
                        break;
                    case TSizeFormatType.sfTB:
                        value = EnsureFinite(EnsureFinite((double)RoundUpToKilobytes(Size)) / 1073741824d);
                        break;
                    case TSizeFormatType.sfPB:
                        value = EnsureFinite(EnsureFinite((double)RoundUpToKilobytes(Size)) / 1099511627776d);
                        break;
                    case TSizeFormatType.sfEB:
                        value = EnsureFinite(EnsureFinite((double)RoundUpToKilobytes(Size)) / 1125899906842624d);
                        break;
                }
                // FormatType is never sfAuto after the switch, so this gives zero decimals to
                // sfByte and to any member declared before it.
                if (FormatType <= TSizeFormatType.sfByte)
                {
                    Precision = 0;
                }
                if (LocaliseSizeStrings)
                {
                    // Builds a format such as "%.2n " plus the unit name, so with Precision 2 a
                    // value of 1234.5 prints as 1,234.50 with the current locale's separators.
                    string format = "%." + Borland.Vcl.Units.SysUtils.IntToStr(Precision) + "n " + GetLocalizedSizeUnit(FormatType);
                    object[] args = new object[1];
                    args[0] = value;
                    result = Borland.Vcl.Units.SysUtils.Format(format, args);
                }
                else
                {
                    string format = "%." + Borland.Vcl.Units.SysUtils.IntToStr(Precision) + "n " + GetSizeUnitSymbol(FormatType);
                    object[] args = new object[1];
                    args[0] = value;
                    result = Borland.Vcl.Units.SysUtils.Format(format, args);
                }
                return result;
            }

            /// <summary>
            /// Reports through the two ref flags. FolderContainsFiles is true when the *.* search
            /// finds anything, and FolderContainsOnlyPermittedFiles is true when every name found
            /// is matched by at least one mask in PermittedFiles, a list of masks separated by '|'.
            /// Both flags are reset to false first. The return value is false only when an
            /// exception was caught, and the flags then keep whatever state they had reached.
            /// </summary>
            public static bool FolderContainsPermittedFiles([TFileName] string Folder, string PermittedFiles, ref bool FolderContainsFiles, ref bool FolderContainsOnlyPermittedFiles)
            {
                TStringList remainingFiles;
                bool result = true;
                Folder = PAS_Str.Units.PAS_Str.AddBackSlash(Folder);
                FolderContainsFiles = false;
                FolderContainsOnlyPermittedFiles = false;
                TSearchRec permittedSearch = default(TSearchRec);
                string permittedMask;
                TSearchRec folderSearch = default(TSearchRec);
                try
                {
                    // Every entry name is collected first; each permitted mask then removes the
                    // names it matches, and whatever is left over is not permitted.
                    if (Borland.Vcl.Units.SysUtils.FindFirst(Folder + "*.*", 163, ref folderSearch) == 0)
                    {
                        FolderContainsFiles = true;
                        remainingFiles = new TStringList();
                        try
                        {
                            do
                            {
                                remainingFiles.Add(folderSearch.Name);
                            } while (Borland.Vcl.Units.SysUtils.FindNext(ref folderSearch) == 0);
                            // One mask is taken per pass: the __n96faef23f3f411bd0cf79c45 result
                            // bounded by the first '|', or the whole string when there is none.
                            // PermittedFiles is then passed by ref to __n69a0037439630d3c9fbaef53
                            // with the mask length plus one, and the loop runs until its "" test
                            // succeeds.
                            while (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PermittedFiles, "") != 0)
                            {
                                if (Borland.Vcl.Units.SysUtils.AnsiPos("|", PermittedFiles) > 0)
                                {
                                    permittedMask = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(PermittedFiles, 1, Borland.Vcl.Units.SysUtils.AnsiPos("|", PermittedFiles) - 1);
                                }
                                else
                                {
                                    permittedMask = PermittedFiles;
                                }
                                string permittedExtension = ExtractExtensionFromSkeleton(permittedMask);
                                Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref PermittedFiles, 1, (permittedMask != null ? permittedMask.Length : 0) + 1);
                                try
                                {
                                    if (Borland.Vcl.Units.SysUtils.FindFirst(Folder + permittedMask, 163, ref permittedSearch) == 0)
                                    {
                                        do
                                        {
                                            // A name is removed only when its extension suffix
                                            // matches and it is still in remainingFiles; the
                                            // IndexOf check keeps a file matched by several masks
                                            // from being deleted twice.
                                            if (FileExtensionMatches(permittedSearch.Name, permittedExtension) && remainingFiles.IndexOf(permittedSearch.Name) != -1)
                                            {
                                                remainingFiles.Delete(remainingFiles.IndexOf(permittedSearch.Name));
                                                result = true;
                                            }
                                        } while (Borland.Vcl.Units.SysUtils.FindNext(ref permittedSearch) == 0);
                                    }
                                }
                                finally
                                {
                                    Borland.Vcl.Units.SysUtils.FindClose(ref permittedSearch);
                                }
                            }
                            // An empty folder never reaches this point, so it leaves this flag
                            // false even though it holds nothing unpermitted;
                            // FolderContainsOnlyPermittedFiles handles that case.
                            FolderContainsOnlyPermittedFiles = remainingFiles.Count == 0;
                        }
                        finally
                        {
                            remainingFiles.Free();
                        }
                    }
                }
                catch (System.Exception)
                {
                    result = false;
                }
                finally
                {
                    Borland.Vcl.Units.SysUtils.FindClose(ref folderSearch);
                }
                return result;
            }

            /// <summary>
            /// True when the scan succeeded and left no unpermitted names, or when no files were
            /// found at all, which is why !FolderContainsFiles is ORed in. The non-short-circuit
            /// &amp; still evaluates the call before containsOnlyPermitted is read. A scan that
            /// raised before finding any entry also leaves FolderContainsFiles false and so returns
            /// true.
            /// </summary>
            public static bool FolderContainsOnlyPermittedFiles([In] [TFileName] string Folder, [In] string PermittedFiles, ref bool FolderContainsFiles)
            {
                bool containsOnlyPermitted = false;
                bool result = (FolderContainsPermittedFiles(Folder, PermittedFiles, ref FolderContainsFiles, ref containsOnlyPermitted) & containsOnlyPermitted) || !FolderContainsFiles;
                return result;
            }

            /// <summary>
            /// Searches with mask 18, directory plus hidden, and counts an entry only if its
            /// attribute has the directory bit 16, since the search can also return plain files.
            /// The "." and ".." entries are excluded through the __n5c13c701d68c16d38d30a747 tests.
            /// The scan does not stop at the first hit, and with no catch, exceptions reach the
            /// caller after FindClose.
            /// </summary>
            public static bool FolderContainsSubDirs([In] [TFileName] string FolderName)
            {
                bool hasSubDirs = false;
                TSearchRec searchRec = default(TSearchRec);
                try
                {
                    if (Borland.Vcl.Units.SysUtils.FindFirst(FolderName + "\\" + "*.*", 18, ref searchRec) == 0)
                    {
                        do
                        {
                            if ((searchRec.Attr & 16) != 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(searchRec.Name, ".") != 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(searchRec.Name, "..") != 0)
                            {
                                hasSubDirs = true;
                            }
                        } while (Borland.Vcl.Units.SysUtils.FindNext(ref searchRec) == 0);
                    }
                }
                finally
                {
                    Borland.Vcl.Units.SysUtils.FindClose(ref searchRec);
                }
                return hasSubDirs;
            }

            /// <summary>
            /// Checks the bare name of AFileName against the bare names in ExistingFiles, ignoring
            /// case and folders. On a clash it tries "name(n)" with n rising from a starting
            /// counter until no existing name matches. It then rewrites AFileName in place with the
            /// original folder and extension and returns false; true means the name was already
            /// unique and unchanged. Example: with "report.txt" in the list, "C:\out\report.txt"
            /// becomes "C:\out\report(1).txt", or "report(2).txt" if "report(1).txt" is taken too.
            /// </summary>
            public static bool EnsureFileNameUnique([TFileName] ref string AFileName, TStrings ExistingFiles)
            {
                bool isUnique = true;
                bool nameExists = false;
                for (int index = 0; index < ExistingFiles.Count; index++)
                {
                    if (Borland.Vcl.Units.SysUtils.AnsiCompareText(Borland.Vcl.Units.SysUtils.ExtractFileName(AFileName), Borland.Vcl.Units.SysUtils.ExtractFileName(ExistingFiles.get_Strings(index))) == 0)
                    {
                        nameExists = true;
                        break;
                    }
                }
                if (nameExists)
                {
                    isUnique = false;
                    string extension = Borland.Vcl.Units.SysUtils.ExtractFileExt(AFileName);
                    string baseName = Borland.Vcl.Units.SysUtils.ChangeFileExt(Borland.Vcl.Units.SysUtils.ExtractFileName(AFileName), "");
                    string candidate;
                    string suffix = baseName;
                    int bracketPosition = 0;
                    // Repeats while suffix still holds a '(' and adds each AnsiPos to
                    // bracketPosition. Each pass replaces suffix with the
                    // __n96faef23f3f411bd0cf79c45 result starting one past that '('.
                    while (Borland.Vcl.Units.SysUtils.AnsiPos("(", suffix) > 0)
                    {
                        bracketPosition += Borland.Vcl.Units.SysUtils.AnsiPos("(", suffix);
                        suffix = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(suffix, Borland.Vcl.Units.SysUtils.AnsiPos("(", suffix) + 1, suffix != null ? suffix.Length : 0);
                    }
                    int counter = 0;
                    // Only a remainder containing ')' is tried as an existing counter. When
                    // StrToInt succeeds, its value seeds counter and baseName is replaced by the
                    // __n96faef23f3f411bd0cf79c45 result for 1 and bracketPosition - 1. When
                    // StrToInt raises, the exception is swallowed, counter stays 0 and baseName is
                    // kept whole, so numbering starts at 1 after the full name.
                    if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(suffix, "") != 0 && Borland.Vcl.Units.SysUtils.AnsiPos(")", suffix) != 0)
                    {
                        try
                        {
                            Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref suffix, Borland.Vcl.Units.SysUtils.AnsiPos(")", suffix), Borland.Vcl.Units.SysUtils.CharToByteLen(")", 1));
                            counter = Borland.Vcl.Units.SysUtils.StrToInt(suffix);
                            baseName = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(baseName, 1, bracketPosition - 1);
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                    bool candidateIsFree;
                    // Each candidate is compared with the extension added back and against bare
                    // names only; the loop ends only when a free number turns up.
                    do
                    {
                        counter++;
                        string format = "%s(%d)";
                        object[] args = new object[2];
                        args[0] = baseName;
                        args[1] = counter;
                        candidate = Borland.Vcl.Units.SysUtils.Format(format, args);
                        candidateIsFree = true;
                        for (int index = 0; index < ExistingFiles.Count; index++)
                        {
                            if (Borland.Vcl.Units.SysUtils.AnsiCompareText(candidate + extension, Borland.Vcl.Units.SysUtils.ExtractFileName(ExistingFiles.get_Strings(index))) == 0)
                            {
                                candidateIsFree = false;
                                break;
                            }
                        }
                    } while (!candidateIsFree);
                    AFileName = Borland.Vcl.Units.SysUtils.ExtractFilePath(AFileName) + candidate + extension;
                }
                return isUnique;
            }

            /// <summary>
            /// Matches on the bare file name only, ignoring case and folder, so "C:\a\x.txt" counts
            /// as present when the list holds "D:\b\X.TXT". The loop does not break on a hit, which
            /// does not change the result.
            /// </summary>
            public static bool IsFileInTheList([In] [TFileName] string FileName, [In] TStrings FileList)
            {
                bool found = false;
                for (int index = 0; index < FileList.Count; index++)
                {
                    if (Borland.Vcl.Units.SysUtils.AnsiCompareText(Borland.Vcl.Units.SysUtils.ExtractFileName(FileName), Borland.Vcl.Units.SysUtils.ExtractFileName(FileList.get_Strings(index))) == 0)
                    {
                        found = true;
                    }
                }
                return found;
            }

            /// <summary>
            /// True when every entry compares equal to the first as a whole path under
            /// AnsiCompareFileName. A single entry gives true and an empty list gives false.
            /// </summary>
            public static bool FileListIsSameFile(TStringList FileList)
            {
                bool sameFile = false;
                if (FileList.Count != 0)
                {
                    sameFile = true;
                    string firstFile = FileList.get_Strings(0);
                    for (int index = 1; index < FileList.Count; index++)
                    {
                        if (Borland.Vcl.Units.SysUtils.AnsiCompareFileName(firstFile, FileList.get_Strings(index)) != 0)
                        {
                            sameFile = false;
                            break;
                        }
                    }
                }
                return sameFile;
            }

            /// <summary>
            /// Reads the length through System.IO.FileInfo, which raises if the file does not
            /// exist; GetFilesSize relies on its own catch for that.
            /// </summary>
            public static long GetFileSize([In] [TFileName] string FileName)
            {
                long size = new System.IO.FileInfo(FileName).Length;
                return size;
            }

            /// <summary>
            /// Sums the sizes of files matching FileMask, which includes the folder; that folder is
            /// put back in front of each bare name found. With UseSearchRec the size comes from the
            /// search record, otherwise from GetFileSize for each file. Any exception stops the sum
            /// and is swallowed, so the total then covers only the files counted before it. The
            /// suffix filter works as in AppendToFileList.
            /// </summary>
            public static long GetFilesSize([In] [TFileName] string FileMask, [In] [DefaultParameterValue(false)] bool UseSearchRec)
            {
                long totalSize = 0;
                TSearchRec searchRec = default(TSearchRec);
                string folder = Borland.Vcl.Units.SysUtils.ExtractFilePath(FileMask);
                string extension = ExtractExtensionFromSkeleton(FileMask);
                try
                {
                    if (Borland.Vcl.Units.SysUtils.FindFirst(FileMask, 163, ref searchRec) == 0)
                    {
                        do
                        {
                            if (FileExtensionMatches(searchRec.Name, extension))
                            {
                                if (UseSearchRec)
                                {
                                    totalSize += searchRec.Size;
                                }
                                else
                                {
                                    totalSize += GetFileSize(folder + searchRec.Name);
                                }
                            }
                        } while (Borland.Vcl.Units.SysUtils.FindNext(ref searchRec) == 0);
                    }
                }
                catch (System.Exception)
                {
                }
                finally
                {
                    Borland.Vcl.Units.SysUtils.FindClose(ref searchRec);
                }
                return totalSize;
            }

            /// <summary>
            /// Adds the search-record size of every entry from the all-attributes (63) search, and
            /// recurses into directories when SubDir is true. Directories whose names start with
            /// '.' are skipped, which covers "." and ".." but also any other folder so named.
            /// FindFirst runs before the try and there is no catch, so errors from FindNext or from
            /// a recursive call reach the caller after FindClose.
            /// </summary>
            public static long GetDirectorySize([TFileName] string DirectoryName, [In] [DefaultParameterValue(true)] bool SubDir)
            {
                int findResult;
                long totalSize = 0;
                DirectoryName = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(DirectoryName);
                TSearchRec searchRec = default(TSearchRec);
                findResult = Borland.Vcl.Units.SysUtils.FindFirst(DirectoryName + "*.*", 63, ref searchRec);
                try
                {
                    if (findResult == 0)
                    {
                        do
                        {
                            totalSize += searchRec.Size;
                            if ((searchRec.Attr & 16) > 0 && searchRec.Name[0] != '.' && SubDir)
                            {
                                totalSize += GetDirectorySize(DirectoryName + searchRec.Name, true);
                            }
                            findResult = Borland.Vcl.Units.SysUtils.FindNext(ref searchRec);
                        } while (findResult == 0);
                    }
                }
                finally
                {
                    Borland.Vcl.Units.SysUtils.FindClose(ref searchRec);
                }
                return totalSize;
            }

            /// <summary>
            /// Deletes the files in DirName with ClearDirectory, then, depth first, clears each
            /// subfolder found with mask 18 and removes it once it is empty. DirName itself is left
            /// in place. Each level swallows its own exceptions, so a failure just leaves part of
            /// the tree behind.
            /// </summary>
            public static void ClearDirectoryTree([In] string DirName)
            {
                ClearDirectory(DirName);
                TSearchRec searchRec = default(TSearchRec);
                try
                {
                    if (Borland.Vcl.Units.SysUtils.FindFirst(PAS_Str.Units.PAS_Str.AddBackSlash(DirName) + "*.*", 18, ref searchRec) == 0)
                    {
                        do
                        {
                            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(searchRec.Name, ".") != 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(searchRec.Name, "..") != 0)
                            {
                                ClearDirectoryTree(PAS_Str.Units.PAS_Str.AddBackSlash(DirName) + searchRec.Name);
                                Borland.Vcl.Units.SysUtils.RemoveDir(PAS_Str.Units.PAS_Str.AddBackSlash(DirName) + searchRec.Name, false);
                            }
                        } while (Borland.Vcl.Units.SysUtils.FindNext(ref searchRec) == 0);
                    }
                }
                catch (System.Exception)
                {
                }
                finally
                {
                    Borland.Vcl.Units.SysUtils.FindClose(ref searchRec);
                }
            }

            /// <summary>
            /// Brings an angle into [0, 2π) by subtracting whole turns; the value Pas_DECL.nullreal
            /// is passed through untouched. Int truncates toward zero, so a negative angle needs
            /// one more turn taken off. Example: -1 gives turns 0, then -1, so -1 + 2π ≈ 5.2832; 7
            /// gives turns 1, so 7 - 2π ≈ 0.7168.
            /// </summary>
            public static double NormalizeRadians(double Angle)
            {
                double turns;
                if (Angle != Pas_DECL.Units.Pas_DECL.nullreal)
                {
                    if (Angle < 0d || Angle >= 6.283185307179586)
                    {
                        turns = Borland.Delphi.Units.System.Int(EnsureFinite(Angle / 6.283185307179586));
                        if (Angle < 0d)
                        {
                            turns = EnsureFinite(turns - 1d);
                        }
                        Angle = EnsureFinite(Angle - turns * 6.283185307179586);
                    }
                }
                double result = Angle;
                return result;
            }

            /// <summary>
            /// Maps onto [-π, π) by normalizing to [0, 2π) and taking one turn off results at or
            /// above π. Example: 4 becomes 4 - 2π ≈ -2.2832, while 3 stays 3.
            /// </summary>
            public static double NormalizeDeflection([In] double Angle)
            {
                double result = NormalizeRadians(Angle);
                if (result >= 3.141592653589793)
                {
                    result = EnsureFinite(result - 6.283185307179586);
                }
                return result;
            }

            /// <summary>
            /// Returns local time minus UTC as a TDateTime fraction of a day. The Windows bias is
            /// the minutes to add to local time to get UTC, so the result is its negation. Without
            /// an override, the daylight bias is added when the system reports daylight time (2),
            /// the standard bias for return values below 2, and 0 for anything above. Example: a
            /// bias of -60 gives EncodeTime(1, 0, 0, 0) = 1/24, times Sign(-60) = -1, negated to
            /// +1/24, one hour ahead of UTC.
            /// </summary>
            public static TDateTime GetLocalGMTOffset()
            {
                int biasMinutes;
                TDateTime offset;
                if (kGetLocalGMTOffsetOverride != 9999)
                {
                    biasMinutes = kGetLocalGMTOffsetOverride;
                }
                else
                {
                    _TIME_ZONE_INFORMATION timeZone;
                    uint timeZoneId = NativeApi.GetTimeZoneInformation(out timeZone);
                    if (timeZoneId == 2u)
                    {
                        biasMinutes = timeZone.Bias + timeZone.DaylightBias;
                    }
                    else if (timeZoneId < 2u)
                    {
                        biasMinutes = timeZone.Bias + timeZone.StandardBias;
                    }
                    else
                    {
                        biasMinutes = 0;
                    }
                }
                // EncodeTime receives hours and minutes of the magnitude only, since it takes no
                // negative parts, and the sign is applied afterwards; a magnitude of 24 hours or
                // more would make EncodeTime raise.
                offset = (TDateTime)(Borland.Vcl.Units.SysUtils.EncodeTime((ushort)(System.Math.Abs(biasMinutes) / 60), (ushort)(System.Math.Abs(biasMinutes) % 60), (ushort)0, (ushort)0) * (int)Borland.Vcl.Units.Math.Sign(biasMinutes));
                offset = (TDateTime)(-offset);
                return offset;
            }

            public static string GetProgramVersion([In] string path)
            {
                uint infoSize;
                string version = Pas_lang.Units.Pas_lang.DVMstr(UnknownVersionText);
                uint handle;
                infoSize = NativeApi.GetFileVersionInfoSize(path, out handle);
                if (infoSize != 0u)
                {
                    tagVS_FIXEDFILEINFO fixedInfo;
                    uint fixedInfoLength;
                    IntPtr fixedInfoPointer;
                    // A size that turns negative as an int allocates an empty buffer instead of
                    // throwing.
                    byte[] versionData = new byte[(int)infoSize < 0 ? 0 : (int)infoSize];
                    if (NativeApi.GetFileVersionInfo(path, handle, infoSize, versionData) != (LongBool)0 && NativeApi.VerQueryValue(versionData, "\\", out fixedInfoPointer, out fixedInfoLength) != (LongBool)0)
                    {
                        fixedInfo = (tagVS_FIXEDFILEINFO)Marshal.PtrToStructure(fixedInfoPointer, typeof(tagVS_FIXEDFILEINFO));
                        version = Borland.Vcl.Units.SysUtils.IntToStr((long)(fixedInfo.dwFileVersionMS >> 16)) + "." + Borland.Vcl.Units.SysUtils.IntToStr((long)(fixedInfo.dwFileVersionMS & 65535u)) + "." + Borland.Vcl.Units.SysUtils.IntToStr((long)(fixedInfo.dwFileVersionLS >> 16)) + "." + Borland.Vcl.Units.SysUtils.IntToStr((long)(fixedInfo.dwFileVersionLS & 65535u));
                    }
                }
                return version;
            }

            /// <summary>
            /// Gives the native call a 260-character buffer and judges the outcome only by the size
            /// the call leaves behind, not by its Boolean result: a size of zero gives "".
            /// </summary>
            public static string GetLocalUserName()
            {
                System.Text.StringBuilder buffer;
                string userName;
                uint size = 260u;
                buffer = new System.Text.StringBuilder();
                buffer.EnsureCapacity((int)size);
                NativeApi.GetUserName(buffer, ref size);
                if (size > 0u)
                {
                    userName = buffer.ToString();
                }
                else
                {
                    userName = "";
                }
                return userName;
            }

            /// <summary>
            /// Same buffer handling as GetLocalUserName: a 260-character buffer, and a result of ""
            /// only when the returned size is zero.
            /// </summary>
            public static string GetLocalComputerName()
            {
                System.Text.StringBuilder buffer;
                string computerName;
                uint size = 260u;
                buffer = new System.Text.StringBuilder();
                buffer.EnsureCapacity((int)size);
                NativeApi.GetComputerName(buffer, ref size);
                if (size > 0u)
                {
                    computerName = buffer.ToString();
                }
                else
                {
                    computerName = "";
                }
                return computerName;
            }

            /// <summary>
            /// NT-family systems keep the registration values under the Windows NT key and 9x
            /// systems under the Windows key; both paths are relative to whatever root the registry
            /// object opens.
            /// </summary>
            internal static string GetWindowsVersionKeyPath()
            {
                string keyPath;
                if (IsWindowsNT4OrHigher())
                {
                    keyPath = "Software\\Microsoft\\Windows NT\\CurrentVersion";
                }
                else
                {
                    keyPath = "Software\\Microsoft\\Windows\\CurrentVersion";
                }
                return keyPath;
            }

            /// <summary>
            /// Reads RegisteredOrganization from the version key, with "" when ReadStringDefault
            /// finds nothing; the registry object is freed in finally after the return value has
            /// been read.
            /// </summary>
            public static string GetRegisteredCompany()
            {
                Regstry2.TRegistry2 registry = new Regstry2.TRegistry2((Regstry2.TRegistry2.LocalRootAccess)0);
                try
                {
                    registry.OpenKeyReadOnly(GetWindowsVersionKeyPath());
                    return registry.ReadStringDefault("RegisteredOrganization", "");
                }
                finally
                {
                    registry.Free();
                }
            }

            /// <summary>
            /// Same as GetRegisteredCompany but reads RegisteredOwner, with "" as the default.
            /// </summary>
            public static string GetRegisteredOwner()
            {
                Regstry2.TRegistry2 registry = new Regstry2.TRegistry2((Regstry2.TRegistry2.LocalRootAccess)0);
                try
                {
                    registry.OpenKeyReadOnly(GetWindowsVersionKeyPath());
                    return registry.ReadStringDefault("RegisteredOwner", "");
                }
                finally
                {
                    registry.Free();
                }
            }

            /// <summary>
            /// True only on the 9x platform (1) with major version 4, which covers 95, 98 and Me;
            /// NT-family systems always give false.
            /// </summary>
            public static bool IsWindows95OrHigher()
            {
                bool result = Borland.Vcl.Units.SysUtils.Win32Platform == 1 && Borland.Vcl.Units.SysUtils.Win32MajorVersion == 4;
                return result;
            }

            /// <summary>
            /// Platform 1, major version 4 and minor version below 10.
            /// </summary>
            public static bool IsWindows95()
            {
                bool result = Borland.Vcl.Units.SysUtils.Win32Platform == 1 && Borland.Vcl.Units.SysUtils.Win32MajorVersion == 4 && Borland.Vcl.Units.SysUtils.Win32MinorVersion < 10;
                return result;
            }

            /// <summary>
            /// Platform 1 with version exactly 4.10.
            /// </summary>
            public static bool IsWindows98()
            {
                bool result = Borland.Vcl.Units.SysUtils.Win32Platform == 1 && Borland.Vcl.Units.SysUtils.Win32MajorVersion == 4 && Borland.Vcl.Units.SysUtils.Win32MinorVersion == 10;
                return result;
            }

            /// <summary>
            /// Platform 1 with version 4.10 or above, so Me (4.90) counts too; NT-family systems
            /// give false.
            /// </summary>
            public static bool IsWindows98OrHigher()
            {
                bool result = Borland.Vcl.Units.SysUtils.Win32Platform == 1 && (Borland.Vcl.Units.SysUtils.Win32MajorVersion > 4 || (Borland.Vcl.Units.SysUtils.Win32MajorVersion == 4 && Borland.Vcl.Units.SysUtils.Win32MinorVersion >= 10));
                return result;
            }

            /// <summary>
            /// Platform 2, the NT family, with major version exactly 4.
            /// </summary>
            public static bool IsWindowsNT4()
            {
                bool result = Borland.Vcl.Units.SysUtils.Win32Platform == 2 && Borland.Vcl.Units.SysUtils.Win32MajorVersion == 4;
                return result;
            }

            /// <summary>
            /// Platform 2 with major version 4 or more, so it includes all later NT-based releases;
            /// GetWindowsVersionKeyPath branches on it.
            /// </summary>
            public static bool IsWindowsNT4OrHigher()
            {
                bool result = Borland.Vcl.Units.SysUtils.Win32Platform == 2 && Borland.Vcl.Units.SysUtils.Win32MajorVersion >= 4;
                return result;
            }

            /// <summary>
            /// Platform 2 with major version 5 or more.
            /// </summary>
            public static bool IsWindows2000OrHigher()
            {
                bool result = Borland.Vcl.Units.SysUtils.Win32Platform == 2 && Borland.Vcl.Units.SysUtils.Win32MajorVersion >= 5;
                return result;
            }

            /// <summary>
            /// Parses the number before the first '.' in remaining.Text, or the whole text when
            /// there is no '.', and then moves the text past it; a number that fails to parse gives
            /// 0. The text only moves after StrToInt succeeds, so a failure leaves it unchanged and
            /// every later call sees the same text.
            /// </summary>
            internal static int ExtractNextVersionPart([In] ref TextValue remaining)
            {
                int part;
                try
                {
                    if (Borland.Vcl.Units.SysUtils.AnsiPos(".", remaining.Text) > 0)
                    {
                        part = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(remaining.Text, 1, Borland.Vcl.Units.SysUtils.AnsiPos(".", remaining.Text) - 1));
                    }
                    else
                    {
                        part = Borland.Vcl.Units.SysUtils.StrToInt(remaining.Text);
                    }
                    if (Borland.Vcl.Units.SysUtils.AnsiPos(".", remaining.Text) > 0)
                    {
                        remaining.Text = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(remaining.Text, Borland.Vcl.Units.SysUtils.AnsiPos(".", remaining.Text) + 1, int.MaxValue);
                    }
                    else
                    {
                        remaining.Text = "";
                    }
                }
                catch (System.Exception)
                {
                    part = 0;
                }
                return part;
            }

            /// <summary>
            /// Fills the four parts in order from a dotted string like the one GetProgramVersion
            /// builds; a missing or unparsable part becomes 0. Example: "7" gives Major 7, the text
            /// is then "", on which StrToInt raises, so Minor, Update and BuildNum are all 0.
            /// </summary>
            public static void DecodeProgramVersion(string Ver, ref int Major, ref int Minor, ref int Update, ref int BuildNum)
            {
                TextValue remaining = default(TextValue);
                remaining.Text = Ver;
                Major = ExtractNextVersionPart(ref remaining);
                Minor = ExtractNextVersionPart(ref remaining);
                Update = ExtractNextVersionPart(ref remaining);
                BuildNum = ExtractNextVersionPart(ref remaining);
            }

            /// <summary>
            /// Treats Date as Unix seconds, converts to a UTC TDateTime and adds GetLocalGMTOffset.
            /// The local time therefore uses the offset in force now, or the override, not the one
            /// in force on that date, and only values up to int.MaxValue seconds can be passed.
            /// </summary>
            public static TDateTime GetDateTimeAsATDateTime(int Date)
            {
                TDateTime result = (TDateTime)(Borland.Vcl.Units.DateUtils.UnixToDateTime((long)Date) + GetLocalGMTOffset());
                return result;
            }

            /// <summary>
            /// Before the walk, the assertion helper is called if the InheritsFrom test on the
            /// control fails. The control and every ancestor up the Parent chain have to be both
            /// Visible and Enabled: the walk returns true on reaching a null Parent and false at
            /// the first hidden or disabled control.
            /// </summary>
            public static bool CanFocusEx(TWinControl AControl)
            {
                if (!TControl.InheritsFrom((TControl.__n4ca8c4fc9c8d6b046098b255)(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(AControl) as TWinControl.__n5ba6374a88a2a02f3be7817a), (ClassReference)TWinControl.__n5ba6374a88a2a02f3be7817a.__nb235c1e93c71e7796b98d39c))
                {
                    Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\common\\LibUtils.pas", 1489);
                }
                bool canFocus = true;
                while (AControl != null)
                {
                    if (AControl.Visible && AControl.Enabled)
                    {
                        AControl = AControl.Parent;
                    }
                    else
                    {
                        canFocus = false;
                        break;
                    }
                }
                return canFocus;
            }

            /// <summary>
            /// Splits Value into a mantissa and a base-10 exponent. |Value| is scaled by 10 until
            /// it lies in [1, 10), counting the steps, and the mantissa is then recomputed as Value
            /// / 10^Exponent, which brings back the sign. Example: -1234.5 gives exponent 3 and
            /// mantissa -1.2345, and 0.05 gives exponent -2 and mantissa 5. Zero gives 0 and 0, and
            /// a non-finite input raises OverflowException through EnsureFinite.
            /// </summary>
            public static void Frexp10([In] [Extended] double Value, [Extended] ref double Mantissa, ref int Exponent)
            {
                Mantissa = EnsureFinite(System.Math.Abs(Value));
                Exponent = 0;
                if (Mantissa != 0d)
                {
                    while (Mantissa < 1d)
                    {
                        Mantissa = EnsureFinite(Mantissa * DecimalBase);
                        Exponent = Exponent - 1;
                    }
                    while (Mantissa >= 10d)
                    {
                        Mantissa = EnsureFinite(Mantissa / DecimalBase);
                        Exponent = Exponent + 1;
                    }
                    Mantissa = EnsureFinite(Value / Borland.Vcl.Units.Math.Power((double)DecimalBase, (double)Exponent));
                }
            }

            /// <summary>
            /// Counts set bits without a loop. The two shifted, masked subtractions leave per-group
            /// counts, the shifted add and BitCountMask3 combine neighbouring groups, and the
            /// remainder modulo 63 sums them. One is taken off for values with bit 31 set;
            /// VerifyBitCountSelfTest checks that 2147483648 gives 1 and 2147483649 gives 2.
            /// </summary>
            public static int BitCount([In] uint n)
            {
                uint partial = n - (n >> 1 & BitCountMask1) - (n >> 2 & BitCountMask2);
                int count = (int)(((partial + (partial >> 3)) & BitCountMask3) % 63u);
                if (n >= 2147483648u)
                {
                    count--;
                }
                return count;
            }

            /// <summary>
            /// Unsigned three-way comparison giving -1, 0 or 1 as TValueRelationship; comparing
            /// rather than subtracting keeps values above int.MaxValue from wrapping.
            /// </summary>
            public static TValueRelationship CompareValue_LongWord([In] uint A, [In] uint B)
            {
                TValueRelationship relationship;
                if (A == B)
                {
                    relationship = (TValueRelationship)0;
                }
                else if (A < B)
                {
                    relationship = unchecked((TValueRelationship)(-1));
                }
                else
                {
                    relationship = (TValueRelationship)1;
                }
                return relationship;
            }

            /// <summary>
            /// Same three-way result for TDateTime through its == and &lt; operators; equal means
            /// exactly equal, with no tolerance for times that differ only by rounding.
            /// </summary>
            public static TValueRelationship CompareValue_DateTime([In] TDateTime A, [In] TDateTime B)
            {
                TValueRelationship relationship;
                if (A == B)
                {
                    relationship = (TValueRelationship)0;
                }
                else if (A < B)
                {
                    relationship = unchecked((TValueRelationship)(-1));
                }
                else
                {
                    relationship = (TValueRelationship)1;
                }
                return relationship;
            }

            /// <summary>
            /// Joins Paths with a delimiter between parts, added only where the left part lacks
            /// one, then adds or removes a single trailing delimiter as asked. Paths[0] is read
            /// before anything else, so the array has to hold at least one element. Example:
            /// "C:\data\", "sub" and "f.txt" with false give "C:\data\sub\f.txt".
            /// </summary>
            [return: TFileName]
            public static string ConstructFilePath([In] string[] Paths, [In] bool WantTrailingDelimiter)
            {
                string path = Paths[0];
                int count = (Paths != null ? Paths.Length : 0);
                for (int index = 1; index < count; index++)
                {
                    path = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(path) + Paths[index];
                }
                if (WantTrailingDelimiter)
                {
                    path = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(path);
                }
                else
                {
                    path = Borland.Vcl.Units.SysUtils.ExcludeTrailingPathDelimiter(path);
                }
                return path;
            }

            /// <summary>
            /// Counts the entries CreateFileList keeps, with its attribute and suffix filters. It
            /// gives 0 when nothing is found, and also when the search raised, because the list is
            /// cleared on error. The temporary list is freed in finally.
            /// </summary>
            public static int GetFileCount([In] [TFileName] string Folder, [In] string Skeleton, int FileAttributes)
            {
                TStringList fileList;
                int count = 0;
                fileList = new TStringList();
                try
                {
                    if (CreateFileList(Folder, Skeleton, FileAttributes, fileList))
                    {
                        count = fileList.Count;
                    }
                }
                finally
                {
                    fileList.Free();
                }
                return count;
            }

            /// <summary>
            /// When the "" test on Extension succeeds, every name passes; otherwise FileName has to
            /// end with Extension, ignoring case. The scans use it to drop names the wildcard
            /// search matched that do not end with the literal suffix, such as "a.html" returned
            /// for "*.htm".
            /// </summary>
            public static bool FileExtensionMatches([In] [TFileName] string FileName, [In] [TFileName] string Extension)
            {
                bool matches = Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Extension, "") == 0 || Borland.Vcl.Units.StrUtils.AnsiEndsText(Extension, FileName);
                return matches;
            }

            /// <summary>
            /// After any folder part is taken off, returns the part of a mask that starts with '*'
            /// from position 2 onward. It returns "" for "*.*", for masks not starting with '*',
            /// and when that part still holds '*' or '?'; FileExtensionMatches then accepts every
            /// name.
            /// </summary>
            [return: TFileName]
            public static string ExtractExtensionFromSkeleton([TFileName] string Skeleton)
            {
                string extension;
                string folder = Borland.Vcl.Units.SysUtils.ExtractFilePath(Skeleton);
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(folder, "") != 0)
                {
                    Skeleton = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Skeleton, (folder != null ? folder.Length : 0) + 1, int.MaxValue);
                }
                // Skeleton[0] is read only after the "" test, so an empty mask never reaches the
                // index.
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Skeleton, "*.*") != 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Skeleton, "") != 0 && Skeleton[0] == '*')
                {
                    extension = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(Skeleton, 2, int.MaxValue);
                    if (Borland.Vcl.Units.SysUtils.AnsiPos("*", extension) > 0 || Borland.Vcl.Units.SysUtils.AnsiPos("?", extension) > 0)
                    {
                        extension = "";
                    }
                }
                else
                {
                    extension = "";
                }
                return extension;
            }

            /// <summary>
            /// Checks BitCount on two values with the top bit set and calls the assertion helper
            /// for each wrong count; the static constructor runs it once, so a bad mask shows up on
            /// the class's first use.
            /// </summary>
            public static void VerifyBitCountSelfTest()
            {
                if (BitCount(2147483648u) != 1)
                {
                    Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\common\\LibUtils.pas", 1712);
                }
                if (BitCount(2147483649u) != 2)
                {
                    Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\common\\LibUtils.pas", 1713);
                }
            }
        }
    }
}

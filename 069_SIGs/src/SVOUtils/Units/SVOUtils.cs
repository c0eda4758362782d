/*
 * Helpers for the desktop program that inspect, validate, clear and copy removable card folders,
 * and find archive folders and files. They also read serial numbers and a shared folder from the
 * registry, validate list-box and combo-box edits, sort, merge menus, draw gradients, and answer
 * which schema versions each controller type supports. CopyCard runs the card checks in order and,
 * only when every check passes, clears the destination and deep-copies with CopyFiles. The card
 * checks share helpers that walk folders and match file masks, and
 * LocationHasDeletionSensitiveFileTypes combines them into a list of findings. The static
 * constructor calls InitializeVersionAndSerials, so the global version and serial values are
 * filled in before any member of the class is used.
 */
namespace SVOUtils.Units;

using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using GarteRex.Units;
using Crc32.Units;
using LibUtils.Units;
using MapCtrlsDecls.Units;
using Pas_DECL.Units;
using Pas_lang.Units;
using PAS_Str.Units;
using Regstry2.Units;
using SVODecls.Units;
using SVODecls;
using branding.Units;

/// <summary>
/// SiteVision Office utility routines
/// </summary>
public sealed class SVOUtils 
{
  public const string kCompactionModuleName = "Compaction Reporting";
  public const string kOptionModule = "Module";
  /// <summary>
  /// Registry value name that GetSVOWOProgramSerialNumber, GetSVOICProgramSerialNumber,
  /// GetSVOPRDProgramSerialNumber and InitializeVersionAndSerials all read.
  /// </summary>
  public const string kSerialNumberValue = "Serial Number";
  /// <summary>
  /// Assigned only in InitializeVersionAndSerials, which picks one of two language strings
  /// depending on the branding check.
  /// </summary>
  public static string kRegistrationNote;
  /// <summary>
  /// An empty string means the registry has not yet supplied a value; SharedFilesLocation fills it
  /// on first success and then returns it without reading the registry again.
  /// </summary>
  internal static string sharedFilesLocationCache;
  /// <summary>
  /// The unchecked cast through int turns the constant into a negative int, which then widens with
  /// its sign into nint.
  /// </summary>
  private static readonly nint HKEY_LOCAL_MACHINE = unchecked((int)0x80000002);
  /// <summary>
  /// A button set holding only the mbOK bit, shared by every MessageDlg call in this class.
  /// </summary>
  private static readonly TMsgDlgButtons OKButton = (TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbOK);
  /// <summary>
  /// Passed as the file name in every AssertionFailure call here, so every failure message names
  /// this one fixed path.
  /// </summary>
  private const string kAssertFileName = "C:\\Dev v7.6-CYRAREX\\svo\\SVOUtils.pas";
  /// <summary>
  /// Pipe-separated file masks allowed at the root of a card. LocationContainsValidSVCard and
  /// LocationContainsValidSVAndBladeProCard test against the whole list. CopyCard first removes the
  /// trailing "|*.psf|*.ssf" pair and deletes only the rest, so those two file types are kept on
  /// the destination.
  /// </summary>
  private const string kPermittedCardFiles = "Programlog.txt|programlog.old|log*.txt|log_*.txt|log*.old|*.bmp|*.gif|*.DXF|*.bg.dxf|oemapp.exe|Panflash.exe|PanflashCE.exe|*.elf|current.eph|*.cfg|*.cal|*.reg|*.dsp|*.mch|*.SG1|bootex.log|*.pro|Option Keys*.txt|RascmErr*.log|*.svl|*.st|*.gsof|*.cat|*.tmp|*.zlib|*.sg2|*.auto.exe|eboot.bin|fpga_cmb.bin|nk.bin|*.can|*.ats|*.s|*.zsnap|*.tag|*.persist|FTPSync.xml|FTPSync.xml.tmp|FTPSync.xml.old|*.part|*.bak|.locked.*|*.cal|*.psf|*.ssf";
  /// <summary>
  /// Runs once, before the first use of any static member, so a registry or version read failing
  /// inside InitializeVersionAndSerials surfaces as a type-initialisation exception on that first
  /// use.
  /// </summary>
  static SVOUtils()
  {
    // Cleared before the serial reads, so SharedFilesLocation always starts with an empty cache.
    sharedFilesLocationCache = "";
    InitializeVersionAndSerials();
  }
  /// <summary>
  /// Raises an assertion failure with the source location.
  /// </summary>
  private static void AssertionFailure(string Message, string FileName, int LineNumber)
  {
    throw new EAssertionFailed(string.Concat(Message, " (", FileName, ", line ", LineNumber.ToString(), ")"));
  }
  /// <summary>
  /// Removes Count characters from S starting at the 1-based Index.
  /// </summary>
  private static void DeleteSubString(ref string S, int Index, int Count)
  {
    // Leaves S unchanged for a null string, an index outside 1..Length, or a count of zero or
    // less, so callers can pass a computed count without checking it first.
    if ((S == null) || (Index < 1) || (Index > S.Length) || (Count <= 0)) {
      return;
    }
    // Clamps the count to the characters left. For S "abcdef" with Index 5 and Count 10, Count
    // becomes 2 and S becomes "abcd".
    if (Count > S.Length - Index + 1) {
      Count = S.Length - Index + 1;
    }
    // Converts the 1-based Delphi-style index to the 0-based index that String.Remove expects.
    S = S.Remove(Index - 1, Count);
  }
  /// <summary>
  /// Helper routine used to locate the most recently archived data directory
  /// </summary>
  public static string FindMostRecentArchiveLocation(string Root)
  {
    string result;
    TSearchRec SearchRec = default;
    string LastArchiveLoc = "";

    try {
      // Lists every entry in Root; the hidden and directory attributes are added to the search so
      // hidden folders are seen too.
      if (SysUtils.FindFirst(string.Concat(PAS_Str.AddBackSlash(Root), "*.*"), SysUtils.faHidden | SysUtils.faDirectory, ref SearchRec) == 0) {
        do {
          // Keeps the entry whose name sorts highest by ordinal comparison and ignores "." and
          // "..". The comparison works character by character, not by number, so "A9" beats "A10".
          if ((string.CompareOrdinal(SearchRec.Name, ".") != 0) && (string.CompareOrdinal(SearchRec.Name, "..") != 0) && (string.IsNullOrEmpty(LastArchiveLoc) || (string.CompareOrdinal(LastArchiveLoc, SearchRec.Name) < 0))) {
            LastArchiveLoc = SearchRec.Name;
          }
        }
        while (SysUtils.FindNext(ref SearchRec) == 0);
      }
    } catch (Exception E) {
      // Any exception during the scan shows a message and discards the partial result, so the
      // method returns "".
      Dialogs.ShowMessage(string.Concat("An error occurred while locating the most recent archive folder in ", Root));
      LastArchiveLoc = "";
    } finally {
      // FindClose runs in the finally block whether or not FindFirst matched anything, which
      // releases the search handle on every path.
      SysUtils.FindClose(ref SearchRec);
    }
    // Returns Root with a backslash and the chosen name joined on, or "" when no entry qualified.
    if (!string.IsNullOrEmpty(LastArchiveLoc)) {
      result = string.Concat(PAS_Str.AddBackSlash(Root), LastArchiveLoc);
    }else{
      result = "";
    }
    return result;
  }
  /// <summary>
  /// Helper routine used to locate the most recently archived data file
  /// </summary>
  public static string FindMostRecentArchiveFile(string Root)
  {
    string result;
    TSearchRec SearchRec = default;
    string LastArchiveLoc = "";

    try {
      // Only read-only, hidden and archive attributes are requested, so the scan looks at files
      // rather than folders.
      if (SysUtils.FindFirst(string.Concat(PAS_Str.AddBackSlash(Root), "*.*"), ((SysUtils.faReadOnly | SysUtils.faHidden) | SysUtils.faArchive), ref SearchRec) == 0) {
        do {
          // Same ordinal highest-name rule as FindMostRecentArchiveLocation, applied to file
          // names.
          if (string.IsNullOrEmpty(LastArchiveLoc) || (string.CompareOrdinal(LastArchiveLoc, SearchRec.Name) < 0)) {
            LastArchiveLoc = SearchRec.Name;
          }
        }
        while (SysUtils.FindNext(ref SearchRec) == 0);
      }
    } catch (Exception E) {
      // On any exception a message is shown and the name is cleared.
      Dialogs.ShowMessage(string.Concat("An error occurred while locating the most recent archive file in ", Root));
      LastArchiveLoc = "";
    } finally {
      SysUtils.FindClose(ref SearchRec);
    }
    // The folder part is always added, so when nothing is found the result is Root with a trailing
    // backslash rather than "".
    result = string.Concat(PAS_Str.AddBackSlash(Root), LastArchiveLoc);
    return result;
  }
  /// <summary>
  /// Copies any file with the given "Mask" from the source folder to the
  /// target folder, optionally including all sub folders.
  /// </summary>
  public static bool CopyFiles(string FromDirectory, string ToDirectory, string mask, string TargetPrefix, bool WarnOnOverwrite = false, bool DeepCopy = false, TConfirmOverwriteFunc ConfirmOverwriteFunc = null, TStrings FilesCopied = null, TCopyFileProgressFunc ProgressFunc = null)
  {
    bool result;
    TSearchRec SearchRec = default;
    int i;
    string TargetFile;
    TStringList FolderList;
    int n;

    // Both folders get a trailing backslash here, so every later concatenation can append a name
    // directly.
    FromDirectory = SysUtils.IncludeTrailingBackslash(FromDirectory);
    ToDirectory = SysUtils.IncludeTrailingBackslash(ToDirectory);
    // The default confirmation callback is installed here, but it is only called when
    // WarnOnOverwrite is true and the target file already exists.
    if (ConfirmOverwriteFunc == null) {
      ConfirmOverwriteFunc = new TConfirmOverwriteFunc(LibUtils.FileOverwriteQuery);
    }
    // Stays true unless an overwrite is declined, a sub-folder copy fails or an exception is
    // caught. A declined file does not stop the remaining files from being copied.
    result = true;
    try {
      if (SysUtils.FindFirst(string.Concat(FromDirectory, mask), (SysUtils.faReadOnly | SysUtils.faHidden) | SysUtils.faArchive, ref SearchRec) == 0) {
        // The target folder is created only when at least one file at this level matches the mask;
        // each recursive call creates its own folder the same way.
        FileCtrl.ForceDirectories(ToDirectory);
        do {
          // i serves here as a per-file skip flag: 0 means copy the file and 1 means the user
          // declined. Further down it is reused as a loop index.
          i = 0;
          // TargetPrefix is placed in front of each copied file name, so with prefix "old_" the
          // file "a.cfg" lands as "old_a.cfg".
          TargetFile = string.Concat(ToDirectory, TargetPrefix, SearchRec.Name);
          if (SysUtils.FileExists(TargetFile) && WarnOnOverwrite) {
            if (!ConfirmOverwriteFunc.Invoke(TargetFile)) {
              result = false;
              i = 1;
            }
          }
          if (i == 0) {
            LibUtils.CopyAFile(string.Concat(FromDirectory, SearchRec.Name), string.Concat(ToDirectory, TargetPrefix, SearchRec.Name));
            if (FilesCopied != null) {
              // FilesCopied receives source paths, not target paths, and the same list is passed
              // down the recursion so it collects files from the whole tree.
              FilesCopied.Add(string.Concat(FromDirectory, SearchRec.Name));
            }
            if (ProgressFunc != null) {
              ProgressFunc.Invoke(string.Concat(FromDirectory, SearchRec.Name));
            }
          }
        }
        while (SysUtils.FindNext(ref SearchRec) == 0);
      }
      // With DeepCopy, every sub folder of FromDirectory is copied by calling this method again
      // with DeepCopy true, so the whole tree is walked depth first.
      if (DeepCopy) {
        FolderList = new TStringList();
        try {
          LibUtils.CreateFileList(FromDirectory, "*.*", SysUtils.faDirectory, FolderList);
          i = 0;
          n = FolderList.Count - 1;
          if (n >= i) {
            n++;
            do {
              // Each listed folder must start with FromDirectory; the next steps cut off exactly
              // that many characters, so a folder from anywhere else raises an assertion instead
              // of building a wrong path.
              if (SysUtils.AnsiPos(FromDirectory, FolderList.get_Strings(i)) != 1) {
                AssertionFailure("Assertion failure", kAssertFileName, 470);
              }
              TargetFile = FolderList.get_Strings(i);
              // Leaves the path relative to FromDirectory. For example, "C:\A\Sub" with
              // FromDirectory "C:\A\" becomes "Sub", and the next line turns it into ToDirectory
              // plus "Sub".
              DeleteSubString(ref TargetFile, 1, SysUtils.IncludeTrailingBackslash(FromDirectory).Length);
              TargetFile = string.Concat(SysUtils.IncludeTrailingBackslash(ToDirectory), TargetFile);
              // The callbacks and the FilesCopied list are passed on unchanged. A failing sub tree
              // sets the result to false, but the remaining sibling folders are still copied.
              if (!CopyFiles(FolderList.get_Strings(i), TargetFile, mask, TargetPrefix, WarnOnOverwrite, true, ConfirmOverwriteFunc, FilesCopied, ProgressFunc)) {
                result = false;
              }
              i++;
            }
            while (i != n);
          }
        } finally {
          FolderList.Free();
        }
      }
    } catch (Exception E) {
      // Any exception, including one from a nested call's assertion, shows a single warning and
      // returns false.
      Dialogs.MessageDlg(SysUtils.Format("An error occurred while moving (%s) files from %s to %s.", new object[] { mask, FromDirectory, ToDirectory }), TMsgDlgType.mtWarning, OKButton, 0);
      result = false;
    } finally {
      SysUtils.FindClose(ref SearchRec);
    }
    return result;
  }
  /// <summary>
  /// Deletes every file matching the mask from the given folder.
  /// </summary>
  public static bool DeleteFiles(string FromDirectory, string mask, bool ShowErrorMessage)
  {
    bool result;
    TSearchRec SearchRec = default;

    result = true;
    try {
      // Only files are matched (read-only, hidden and archive attributes), so sub folders are
      // never deleted here.
      if (SysUtils.FindFirst(string.Concat(PAS_Str.AddBackSlash(FromDirectory), mask), (SysUtils.faReadOnly | SysUtils.faHidden) | SysUtils.faArchive, ref SearchRec) == 0) {
        do {
          // Each match is removed through SVODeleteFile; only an exception, not a failed deletion
          // that raises none, makes the method return false.
          LibUtils.SVODeleteFile(string.Concat(PAS_Str.AddBackSlash(FromDirectory), SearchRec.Name));
        }
        while (SysUtils.FindNext(ref SearchRec) == 0);
      }
    } catch (Exception E) {
      // With ShowErrorMessage false the caller gets false and no dialog; CopyCard uses this quiet
      // mode.
      if (ShowErrorMessage) {
        Dialogs.MessageDlg(SysUtils.Format("An error occurred while deleting (%s) files from %s.", new object[] { mask, FromDirectory }), TMsgDlgType.mtWarning, OKButton, 0);
      }
      result = false;
    } finally {
      SysUtils.FindClose(ref SearchRec);
    }
    return result;
  }
  /// <summary>
  /// Given two files (one or both of which may not exist), calculate the CRC32
  /// values for the given files and return false if exactly one of them exists
  /// or both exist and their CRC values are different.
  /// <para>Parameter "Offset" can be used to specify a starting offset in file for
  /// the CRC check.</para>
  /// <para>Returns true if neither file exists or both exist with the same checksum.</para>
  /// </summary>
  public static bool CheckFilesCRC(string File1, string File2, int Offset = 0)
  {
    bool result;
    bool bFile1Exists;
    bool bFile2Exists;
    string CRC32File1;
    string CRC32File2;

    CRC32File1 = "";
    CRC32File2 = "";
    // A file that is missing keeps an empty CRC string, so the comparison below only matters when
    // both files exist.
    bFile1Exists = SysUtils.FileExists(File1);
    if (bFile1Exists) {
      // Offset is passed on to the CRC routine so that bytes before it take no part in the
      // comparison.
      CRC32File1 = Crc32.GetCrc32ForFile(File1, 0, Offset);
    }
    bFile2Exists = SysUtils.FileExists(File2);
    if (bFile2Exists) {
      CRC32File2 = Crc32.GetCrc32ForFile(File2, 0, Offset);
    }
    // The result is false when exactly one file exists, or when both exist and their CRC strings
    // differ. For example, both missing gives true, only File2 present gives false, and both
    // present with equal CRCs gives true.
    if ((bFile1Exists || bFile2Exists) && (!(bFile1Exists && bFile2Exists) || (string.CompareOrdinal(CRC32File1, CRC32File2) != 0))) {
      result = false;
    }else{
      result = true;
    }
    return result;
  }
  /// <summary>
  /// Routine used to display relevant PDF manual
  /// </summary>
  public static void ShowPDFManual(string PDFManual, bool ConvertFileNameForBranding = false, bool PavingManual = false)
  {
    string FileName;
    
    FileName = PDFManual;
    // Branding conversion puts a prefix before the name, separated by a space. The prefix comes
    // from the paving tag or the other tag depending on PavingManual, and the whole string is then
    // run through macro replacement again.
    if (ConvertFileNameForBranding) {
      if (PavingManual) {
        FileName = Pas_lang.ReplaceMacroTags(SysUtils.Format("%s %s", new object[] { Pas_lang.ReplaceMacroTags("%PAVING_MANUALS_PREFIX%"), PDFManual }));
      }else{
        FileName = Pas_lang.ReplaceMacroTags(SysUtils.Format("%s %s", new object[] { Pas_lang.ReplaceMacroTags("%MC_MANUALS_PREFIX%"), PDFManual }));
      }
    }
    // The manual is always looked up in a "Manuals" folder next to the running module. For
    // example, a module in "C:\App\" and the name "Guide.pdf" give "C:\App\Manuals\Guide.pdf".
    FileName = SysUtils.Format("%sManuals\\%s", new object[] { SysUtils.ExtractFilePath(GarteRex.GetModuleName(WinUtils.HInstance())), FileName });
    if (SysUtils.FileExists(FileName)) {
      // The file is opened through the shell with the "open" verb, so the program registered for
      // the file type shows it.
      GarteRex.TELLANIA_ShellExecute(Forms.Application.Handle, "open", FileName, "", "", 1);
    }else{
      // A missing file shows an information dialog naming the full path that was tried, instead of
      // raising an error.
      Dialogs.MessageDlg(Pas_lang.FormatMsg(Pas_lang.DVMstr(26583), new string[] { FileName }), TMsgDlgType.mtInformation, OKButton, 0);
    }
  }
  /// <summary>
  /// Reads the serial number stored under the fixed module key in the local-machine hive.
  /// </summary>
  public static string GetSVOWOProgramSerialNumber()
  {
    string result;
    TRegistry Registry;

    // The result stays empty when the key cannot be opened for reading.
    result = "";
    Registry = new TRegistry();
    try {
      Registry.RootKey = HKEY_LOCAL_MACHINE;
      if (Registry.OpenKeyReadOnly(Regstry2.rkRegBaseModuleWOKey)) {
        result = Registry.ReadString(kSerialNumberValue);
      }
    } finally {
      // The registry object is freed in the finally block, so a failed read does not leak it.
      Registry.Free();
    }
    return result;
  }
  /// <summary>
  /// Same read as GetSVOWOProgramSerialNumber, but under a key that the caller supplies.
  /// </summary>
  public static string GetSVOICProgramSerialNumber(string RegSerialNumberKey)
  {
    string result;
    TRegistry Registry;

    result = "";
    Registry = new TRegistry();
    try {
      Registry.RootKey = HKEY_LOCAL_MACHINE;
      if (Registry.OpenKeyReadOnly(RegSerialNumberKey)) {
        result = Registry.ReadString(kSerialNumberValue);
      }
    } finally {
      Registry.Free();
    }
    return result;
  }
  /// <summary>
  /// Same read again; InitializeVersionAndSerials passes a different key to this method than to
  /// GetSVOICProgramSerialNumber.
  /// </summary>
  public static string GetSVOPRDProgramSerialNumber(string RegSerialNumberKey)
  {
    string result;
    TRegistry Registry;

    result = "";
    Registry = new TRegistry();
    try {
      Registry.RootKey = HKEY_LOCAL_MACHINE;
      if (Registry.OpenKeyReadOnly(RegSerialNumberKey)) {
        result = Registry.ReadString(kSerialNumberValue);
      }
    } finally {
      Registry.Free();
    }
    return result;
  }
  /// <summary>
  /// Only the last path component is tested, after removing any trailing backslash, and the test
  /// ignores case. For example, "D:\Card\_DISK\" matches and "D:\_Disk\x" does not.
  /// </summary>
  internal static bool IsDiskOrStorageCard(string Folder)
  {
    bool result;
    string FileName;

    FileName = SysUtils.ExtractFileName(SysUtils.ExcludeTrailingBackslash(Folder));
    result = SysUtils.CompareText(FileName, "_Disk") == 0;
    if (!result) {
      result = SysUtils.CompareText(FileName, "_Storage Card") == 0;
    }
    return result;
  }
  /// <summary>
  /// Same last-component, case-insensitive test as IsDiskOrStorageCard, for the single name
  /// "GeoData".
  /// </summary>
  internal static bool IsGeoDataFolder(string Folder)
  {
    bool result;
    string FileName;

    FileName = SysUtils.ExtractFileName(SysUtils.ExcludeTrailingBackslash(Folder));
    result = SysUtils.CompareText(FileName, "GeoData") == 0;
    return result;
  }
  /// <summary>
  /// Returns true if every sub folder (other than production data and card folders)
  /// has no sub folders of its own and contains only one of the permitted sets of file types.
  /// </summary>
  internal static bool HasOnlyPermittedSubfolders(string Folder, ref bool FilesFound)
  {
    bool result;
    TSearchRec SearchRec = default;
    bool FolderContainsFiles = false;

    // Starts true and FilesFound starts false; each acceptable sub folder can set FilesFound, and
    // the first failure returns at once.
    result = true;
    FilesFound = false;
    try {
      // Folder must already end in a backslash, because "*.*" is joined on directly;
      // LocationContainsValidSVCard and LocationContainsValidSVAndBladeProCard add it before
      // calling.
      if (SysUtils.FindFirst(string.Concat(Folder, "*.*"), SysUtils.faHidden | SysUtils.faDirectory, ref SearchRec) == 0) {
        do {
          // Files returned by the search are skipped by the directory-attribute test, and "." and
          // ".." are skipped by name.
          if (((SearchRec.Attr & SysUtils.faDirectory) != 0) && (string.CompareOrdinal(SearchRec.Name, ".") != 0) && (string.CompareOrdinal(SearchRec.Name, "..") != 0)) {
            // Production-data and card folders are not inspected at all; the continue inside the
            // do-while jumps straight to the FindNext condition.
            if (!LocationIsProductionDataFolder(SearchRec.Name) && !IsDiskOrStorageCard(SearchRec.Name)) {
              // Any other sub folder that has sub folders of its own rejects the whole folder at
              // once.
              if (LibUtils.FolderContainsSubDirs(string.Concat(Folder, SearchRec.Name))) {
                result = false;
                FilesFound = !result;
                return result;
              }
            }else{
              continue;
            }
            // The sub folder is accepted when at least one of the seven mask sets covers every
            // file in it. Because && stops at the first set that fits, FolderContainsFiles holds
            // the answer from that set, or from the last set when none fits.
            if (!LibUtils.FolderContainsOnlyPermittedFiles(string.Concat(Folder, SearchRec.Name), "background.dxf|*.avoid.dxf|*.bg.dxf|*.ttm|*.ofs|*.cfg|*.cal|*.svl|*.st|*.cat|*.tmp|*.zlib|*.part|*.csv", ref FolderContainsFiles) && !LibUtils.FolderContainsOnlyPermittedFiles(string.Concat(Folder, SearchRec.Name), "background.dxf|*.avoid.dxf|*.bg.dxf|*.dc|*.ofs|*.bak|*.raw|*.cfg|*.cal|*.svl|*.st|*.cat|*.tmp|*.zlib|*.part|*.csv", ref FolderContainsFiles) && !LibUtils.FolderContainsOnlyPermittedFiles(string.Concat(Folder, SearchRec.Name), "background.dxf|*.avoid.dxf|*.bg.dxf|*.dtx|*.ofs|*.cfg|*.cal|*.svl|*.st|*.cat|*.tmp|*.zlib|*.part|*.csv", ref FolderContainsFiles) && !LibUtils.FolderContainsOnlyPermittedFiles(string.Concat(Folder, SearchRec.Name), "background.dxf|*.avoid.dxf|*.bg.dxf|*.tsd|*.ofs|*.cfg|*.cal|*.svl|*.st|*.cat|*.tmp|*.zlib|*.part|*.csv", ref FolderContainsFiles) && !LibUtils.FolderContainsOnlyPermittedFiles(string.Concat(Folder, SearchRec.Name), "*.svd|*.avoid.dxf|*.svl|*.cfg|*.cal|*.st|*.cat|*.tmp|*.zlib|*.part|*.csv", ref FolderContainsFiles) && !LibUtils.FolderContainsOnlyPermittedFiles(string.Concat(Folder, SearchRec.Name), "*.profile|*.part", ref FolderContainsFiles) && !LibUtils.FolderContainsOnlyPermittedFiles(string.Concat(Folder, SearchRec.Name), "*.ggf|*.dgf|*.sgf|*.dat|current.csd", ref FolderContainsFiles)) {
              result = false;
              return result;
            }
            // Combines the found-files flags across the sub folders, so one non-empty sub folder
            // is enough to set FilesFound.
            FilesFound = FilesFound | FolderContainsFiles;
          }
        }
        while (SysUtils.FindNext(ref SearchRec) == 0);
      }
    } catch (Exception E) {
      // Any exception during the walk counts as not permitted.
      result = false;
    } finally {
      SysUtils.FindClose(ref SearchRec);
    }
    return result;
  }
  /// <summary>
  /// Routine used to copy a single card from one position to another - normally used to
  /// copy the contents of one card to another - e.g. SD Card to Flash Disk or vice versa.
  /// </summary>
  public static TCopyCardErrors CopyCard(string SourceCardLocation, string DestinationCardLocation)
  {
    TCopyCardErrors result;
    TSearchRec SearchRec = default;
    TCardDeletionSensitiveFileTypes[] CardFileTypes = null;
    int i;
    int n;
    TStringList DeleteFileMasks;
    string TempList;
    bool SourceCardContainsSubDirs = false;

    // Stays as the unknown-failure code until every step succeeds; the outer catch returns it
    // unchanged when an exception escapes.
    result = TCopyCardErrors.ccecUnknownFailure;
    try {
      // The checks run in a fixed order and each returns its own error code. Nothing on the
      // destination is deleted until all of them have passed.
      if (LocationContainsProductionData(SourceCardLocation)) {
        result = TCopyCardErrors.ccecSourceContainsProductionDataFiles;
        return result;
      }
      if (LocationContainsMachineGeneratedFiles(DestinationCardLocation)) {
        result = TCopyCardErrors.ccecDestinationContainsMachineGeneratedDataFile;
        return result;
      }
      if (!LocationContainsValidSVCard(SourceCardLocation, ref SourceCardContainsSubDirs)) {
        result = TCopyCardErrors.ccecSourceBad;
        return result;
      }
      if (!SourceCardContainsSubDirs) {
        result = TCopyCardErrors.ccecNoFiles;
        return result;
      }
      // A destination that is missing and cannot be created is reported before any deletion is
      // tried.
      if (!FileCtrl.DirectoryExists(DestinationCardLocation) && !FileCtrl.ForceDirectories(DestinationCardLocation)) {
        result = TCopyCardErrors.ccecUnableToCreateDestinationFolder;
        return result;
      }
      // LocationHasDeletionSensitiveFileTypes returns false exactly when it records only the
      // unknown-files type, or when it finds nothing at all. The loop tells these two cases apart
      // and refuses a destination holding unknown files.
      if (!LocationHasDeletionSensitiveFileTypes(DestinationCardLocation, ref CardFileTypes)) {
        i = 0;
        n = (CardFileTypes != null ? CardFileTypes.Length : 0) - 1;
        if (n >= i) {
          n++;
          do {
            if (CardFileTypes[i] == TCardDeletionSensitiveFileTypes.cdsftUnknownFiles) {
              result = TCopyCardErrors.ccecDestinationBad;
              return result;
            }
            i++;
          }
          while (i != n);
        }
      }
      // Removing the trailing "|*.psf|*.ssf" from the permitted list keeps those two file types on
      // the destination while every other card file type is deleted.
      TempList = StrUtils.ReplaceStr(kPermittedCardFiles, "|*.psf|*.ssf", "");
      DeleteFileMasks = new TStringList();
      try {
        // Setting the delimiter before the text splits the mask list on "|" into one entry per
        // mask.
        DeleteFileMasks.Delimiter = '|';
        DeleteFileMasks.DelimitedText = TempList;
        i = 0;
        n = DeleteFileMasks.Count - 1;
        if (n >= i) {
          n++;
          do {
            // Deletion runs quietly and stops at the first mask that fails, so the destination may
            // then be partly cleared.
            if (!DeleteFiles(DestinationCardLocation, DeleteFileMasks.get_Strings(i), false)) {
              result = TCopyCardErrors.ccecDeleteFailed;
              return result;
            }
            i++;
          }
          while (i != n);
        }
      } finally {
        DeleteFileMasks.Free();
      }
      try {
        // Every sub folder of the destination is cleared and removed, whatever its name, because
        // the checks above already decided the destination may be overwritten.
        if (SysUtils.FindFirst(string.Concat(PAS_Str.AddBackSlash(DestinationCardLocation), "*.*"), SysUtils.faHidden | SysUtils.faDirectory, ref SearchRec) == 0) {
          do {
            if ((string.CompareOrdinal(SearchRec.Name, ".") != 0) && (string.CompareOrdinal(SearchRec.Name, "..") != 0)) {
              LibUtils.ClearDirectoryTree(string.Concat(PAS_Str.AddBackSlash(DestinationCardLocation), SearchRec.Name));
              SysUtils.RemoveDir(string.Concat(PAS_Str.AddBackSlash(DestinationCardLocation), SearchRec.Name), false);
            }
          }
          while (SysUtils.FindNext(ref SearchRec) == 0);
        }
      } catch (Exception E) {
        result = TCopyCardErrors.ccecDeleteFailed;
        return result;
      } finally {
        SysUtils.FindClose(ref SearchRec);
      }
      // Deep-copies the whole source tree with no overwrite prompts, no list of copied files and
      // no progress callback.
      if (!CopyFiles(SourceCardLocation, DestinationCardLocation, "*.*", "", false, true, null, null, null)) {
        result = TCopyCardErrors.ccecCopyFailed;
        return result;
      }
    } catch (Exception E) {
      return result;
    }
    // Reached only when every step above has succeeded.
    result = TCopyCardErrors.ccecOK;
    return result;
  }
  /// <summary>
  /// Returns TRUE if the folder contains only files permitted on a SiteVision card
  /// and its sub folders (other than production data and card folders) contain only
  /// permitted design files.
  /// </summary>
  public static bool LocationContainsValidSVCard(string Folder, ref bool FolderContainsFiles)
  {
    bool result;
    bool FilesFound = false;

    // Adds a trailing backslash, because both checks below build their paths by joining names
    // directly onto Folder.
    Folder = PAS_Str.AddBackSlash(Folder);
    // The root may hold only files matching the card mask list; FilesFound reports whether the
    // root holds any files at all.
    result = LibUtils.FolderContainsOnlyPermittedFiles(Folder, kPermittedCardFiles, ref FilesFound);
    FolderContainsFiles = FilesFound;
    if (result) {
      // Sub folders are checked only when the root passes. FolderContainsFiles is then set when
      // either the root or an accepted sub folder holds files.
      result = HasOnlyPermittedSubfolders(Folder, ref FolderContainsFiles);
      FolderContainsFiles = FolderContainsFiles | FilesFound;
    }
    return result;
  }
  /// <summary>
  /// Returns true when Folder holds any sub folder other than "." and "..", production-data folders
  /// and card folders. Unlike the other folder walks here, it has no catch block, so search errors
  /// reach the caller.
  /// </summary>
  internal static bool HasUnknownSubfolder(string Folder)
  {
    bool result = false;
    TSearchRec SearchRec = default;

    try {
      if (SysUtils.FindFirst(string.Concat(Folder, "\\*.*"), SysUtils.faHidden | SysUtils.faDirectory, ref SearchRec) == 0) {
        do {
          if (((SearchRec.Attr & SysUtils.faDirectory) != 0) && (string.CompareOrdinal(SearchRec.Name, ".") != 0) && (string.CompareOrdinal(SearchRec.Name, "..") != 0) && !LocationIsProductionDataFolder(SearchRec.Name) && !IsDiskOrStorageCard(SearchRec.Name)) {
            result = true;
          }
        }
        while (SysUtils.FindNext(ref SearchRec) == 0);
      }
    } finally {
      SysUtils.FindClose(ref SearchRec);
    }
    return result;
  }
  /// <summary>
  /// Returns TRUE if the folder contains only *.psf and *.ssf files and no sub directories
  /// other than production data or card folders.
  /// </summary>
  public static bool LocationContainsUndeletedOnlySVCard(string Folder, ref bool FolderContainsFiles)
  {
    bool result;
    bool FilesFound = false;

    Folder = PAS_Str.AddBackSlash(Folder);
    // Root files may match only the *.psf and *.ssf masks.
    result = LibUtils.FolderContainsOnlyPermittedFiles(Folder, "|*.psf|*.ssf", ref FilesFound);
    FolderContainsFiles = FilesFound;
    // Any other sub folder makes the result false, and FolderContainsFiles is set to true in that
    // case.
    if (result && HasUnknownSubfolder(Folder)) {
      result = false;
      FolderContainsFiles = !result;
    }
    return result;
  }
  /// <summary>
  /// Returns TRUE if the folder contains only *.pro and *.cfg files and no sub directories
  /// other than production data or card folders.
  /// </summary>
  public static bool LocationContainsValidBladePROCard(string Folder, ref bool FolderContainsFiles)
  {
    bool result;
    bool FilesFound = false;

    Folder = PAS_Str.AddBackSlash(Folder);
    // Same structure as LocationContainsUndeletedOnlySVCard, but the root may hold only *.pro and
    // *.cfg files.
    result = LibUtils.FolderContainsOnlyPermittedFiles(Folder, "*.pro|*.cfg", ref FilesFound);
    FolderContainsFiles = FilesFound;
    if (result && HasUnknownSubfolder(Folder)) {
      result = false;
      FolderContainsFiles = !result;
    }
    return result;
  }
  /// <summary>
  /// Returns True if the location holds permitted card files, including at least one "*.pro"
  /// file, and its sub folders contain only permitted design files.
  /// </summary>
  public static bool LocationContainsValidSVAndBladeProCard(string Folder)
  {
    bool result;
    TStringList KnownFiles;
    bool aFileFound = false;
    bool bSubDirsFound = false;

    Folder = PAS_Str.AddBackSlash(Folder);
    KnownFiles = new TStringList();
    try {
      // The *.pro files are listed first; at least one must exist for the result to be true.
      LibUtils.CreateFileList(Folder, "*.pro", SysUtils.faReadOnly | SysUtils.faHidden | SysUtils.faArchive, KnownFiles);
      // First gate: the root must hold files from the card mask list and the sub-folder flag must
      // come back false.
      if (LibUtils.FolderContainsPermittedFiles(Folder, kPermittedCardFiles, ref aFileFound, ref bSubDirsFound) && aFileFound && !bSubDirsFound) {
        // Second gate: every root file must match the card masks plus *.pro and *.cfg, with files
        // present; the sub folders must pass HasOnlyPermittedSubfolders with files found; and at
        // least one *.pro file must exist.
        if (LibUtils.FolderContainsOnlyPermittedFiles(Folder, string.Concat(kPermittedCardFiles, "|*.pro|*.cfg"), ref aFileFound) && aFileFound && HasOnlyPermittedSubfolders(Folder, ref aFileFound) && aFileFound && (KnownFiles.Count > 0)) {
          result = true;
        }else{
          result = false;
        }
      }else{
        result = false;
      }
    } finally {
      KnownFiles.Free();
    }
    return result;
  }
  /// <summary>
  /// Returns true if the named sub folder of the location contains any "*.tag" files.
  /// </summary>
  internal static bool FolderHasTagFile(ref StringListPair Locations, string SubFolder)
  {
    bool result = false;
    // Joins the location name and the sub folder into one path and lists its *.tag files into the
    // shared Lines list.
    string[] mask = new string[] { Locations.Name, SubFolder };
    if (LibUtils.CreateFileList(LibUtils.ConstructFilePath(mask, false), "*.tag", ((SysUtils.faReadOnly | SysUtils.faHidden) | SysUtils.faArchive), Locations.Lines)) {
      // True only when the listing call reports success and the list is not empty.
      result = Locations.Lines.Count > 0;
    }
    return result;
  }
  /// <summary>
  /// Returns true if any sub folder of the named sub folder of the location contains "*.tag" files.
  /// </summary>
  internal static bool SubfoldersHaveTagFiles(ref StringListPair Locations, string SubFolder)
  {
    bool result = false;
    int i;
    int n;

    string[] mask = new string[] { Locations.Name, SubFolder };
    // Fills Notes with the sub folders of the named folder, then looks for *.tag files in each of
    // them.
    LibUtils.CreateFileList(LibUtils.ConstructFilePath(mask, false), "*.*", SysUtils.faDirectory, Locations.Notes);
    i = 0;
    n = Locations.Notes.Count - 1;
    if (n >= i) {
      n++;
      do {
        if (LibUtils.CreateFileList(Locations.Notes.get_Strings(i), "*.tag", ((SysUtils.faReadOnly | SysUtils.faHidden) | SysUtils.faArchive), Locations.Lines)) {
          // Every sub folder that lists successfully overwrites the result, and the loop does not
          // stop early.
          result = Locations.Lines.Count > 0;
        }
        i++;
      }
      while (i != n);
    }
    return result;
  }
  /// <summary>
  /// Returns TRUE if the supplied "Folder" contains a SiteVision 3D production data structure.
  /// </summary>
  public static bool LocationContainsProductionData(string Folder)
  {
    bool result;
    StringListPair Locations = default;

    // The result starts true, so each early return below reports that production data was found.
    Locations.Name = Folder;
    result = true;
    Locations.Lines = new TStringList();
    try {
      // Checks the five production-folder names directly under Folder, stopping at the first that
      // holds *.tag files.
      if (FolderHasTagFile(ref Locations, ".Production-Data") || FolderHasTagFile(ref Locations, ".Production-Data (Archived)") || FolderHasTagFile(ref Locations, "Production-Data (Archived)") || FolderHasTagFile(ref Locations, ".Production-Archive") || FolderHasTagFile(ref Locations, ".TCCSync-Archive")) {
        return result;
      }
      // Notes is created only when the direct check found nothing, and it is freed before Lines.
      Locations.Notes = new TStringList();
      try {
        // Then checks one level deeper: the sub folders of each of the five production folders.
        if (SubfoldersHaveTagFiles(ref Locations, ".Production-Data") || SubfoldersHaveTagFiles(ref Locations, ".Production-Data (Archived)") || SubfoldersHaveTagFiles(ref Locations, "Production-Data (Archived)") || SubfoldersHaveTagFiles(ref Locations, ".Production-Archive") || SubfoldersHaveTagFiles(ref Locations, ".TCCSync-Archive")) {
          return result;
        }
      } finally {
        Locations.Notes.Free();
      }
      // Reached only when neither level held a *.tag file.
      result = false;
    } finally {
      Locations.Lines.Free();
    }
    return result;
  }
  /// <summary>
  /// Routine used to test if the supplied folder is the same as any of the SiteVision 3D production data structure folders.
  /// </summary>
  public static bool LocationIsProductionDataFolder(string Folder)
  {
    bool result;
    string FileName;

    // Only the last path component is compared, ignoring case, so a full path such as
    // "X:\Card\.production-data\" counts as a production-data folder.
    FileName = SysUtils.ExtractFileName(SysUtils.ExcludeTrailingBackslash(Folder));
    if ((((SysUtils.CompareText(FileName, ".Production-Data") != 0) && (SysUtils.CompareText(FileName, ".Production-Data (Archived)") != 0)) && (SysUtils.CompareText(FileName, "Production-Data (Archived)") != 0) && (SysUtils.CompareText(FileName, ".Production-Archive") != 0)) && (SysUtils.CompareText(FileName, ".TCCSync-Archive") != 0)) {
      result = false;
    }else{
      result = true;
    }
    return result;
  }
  public static bool IsDesignNameReserved(string designName)
  {
    bool reserved;

    // A name is reserved when it starts with ".locked." or equals ".profile", is a production-data
    // folder name, ends in ".bak", or is a card or "GeoData" folder name. All tests ignore case,
    // so "Design.BAK" and "geodata" are reserved and "Road1" is not.
    if (!designName.StartsWith(".locked.", global::System.StringComparison.OrdinalIgnoreCase) && (SysUtils.CompareText(designName, ".profile") != 0)) {
      reserved = false;
    }else{
      reserved = true;
    }
    if (!reserved) {
      reserved = LocationIsProductionDataFolder(designName);
    }
    if (!reserved) {
      reserved = designName.EndsWith(".bak", global::System.StringComparison.OrdinalIgnoreCase);
    }
    if (!reserved) {
      reserved = IsDiskOrStorageCard(designName);
    }
    if (!reserved) {
      reserved = IsGeoDataFolder(designName);
    }
    return reserved;
  }
  public static bool OKToExportSVDesign(string ToFolder, ref bool FolderContainsFiles)
  {
    bool result;

    // Adds a trailing backslash so that the file checks can join masks directly onto the folder.
    ToFolder = PAS_Str.AddBackSlash(ToFolder);
    // A target that has any sub folder cannot receive an export; FolderContainsFiles is set to
    // true in that case.
    if (LibUtils.FolderContainsSubDirs(ToFolder)) {
      result = false;
      FolderContainsFiles = !result;
    }else{
      // These are the same mask sets HasOnlyPermittedSubfolders accepts, except the set with
      // *.ggf, *.dgf, *.sgf, *.dat and current.csd. FolderContainsFiles comes from the first set
      // that fits, or from the last set when none fits.
      if (!LibUtils.FolderContainsOnlyPermittedFiles(ToFolder, "background.dxf|*.avoid.dxf|*.bg.dxf|*.ttm|*.ofs|*.cfg|*.cal|*.svl|*.st|*.cat|*.tmp|*.zlib|*.part|*.csv", ref FolderContainsFiles) && !LibUtils.FolderContainsOnlyPermittedFiles(ToFolder, "background.dxf|*.avoid.dxf|*.bg.dxf|*.dc|*.ofs|*.bak|*.raw|*.cfg|*.cal|*.svl|*.st|*.cat|*.tmp|*.zlib|*.part|*.csv", ref FolderContainsFiles) && !LibUtils.FolderContainsOnlyPermittedFiles(ToFolder, "background.dxf|*.avoid.dxf|*.bg.dxf|*.dtx|*.ofs|*.cfg|*.cal|*.svl|*.st|*.cat|*.tmp|*.zlib|*.part|*.csv", ref FolderContainsFiles) && !LibUtils.FolderContainsOnlyPermittedFiles(ToFolder, "background.dxf|*.avoid.dxf|*.bg.dxf|*.tsd|*.ofs|*.cfg|*.cal|*.svl|*.st|*.cat|*.tmp|*.zlib|*.part|*.csv", ref FolderContainsFiles) && !LibUtils.FolderContainsOnlyPermittedFiles(ToFolder, "*.svd|*.avoid.dxf|*.svl|*.cfg|*.cal|*.st|*.cat|*.tmp|*.zlib|*.part|*.csv", ref FolderContainsFiles) && !LibUtils.FolderContainsOnlyPermittedFiles(ToFolder, "*.profile|*.part", ref FolderContainsFiles)) {
        result = false;
      }else{
        result = true;
      }
    }
    return result;
  }
  /// <summary>
  /// The <c>LocationContainsSnailTrailFiles</c> function checks to see if the specified location contains files from Snail trails.
  /// </summary>
  /// <param name="Folder">The <paramref Name="folder"/> parameter specifies the folder to check for Snail Trail files.</param>
  /// <param name="ListText">The <paramref Name="listText"/> parameter specifies the text to be appended to if Snail Trail files are found.</param>
  /// <returns>
  /// Returns <c>True</c> if Snail Trail files are found in the specified location, otherwise returns <c>False</c>.
  /// </returns>
  public static bool LocationContainsSnailTrailFiles(string Folder, ref string ListText)
  {
    bool result;
    TStringList DeletePath;
    TStringList STFiles;
    int i;
    int n;
    TStringList DeleteStFiles;

    DeletePath = new TStringList();
    STFiles = new TStringList();
    try {
      // Lists the sub folders of Folder; the root itself is scanned for *.st files only when at
      // least one sub folder exists.
      LibUtils.CreateFileList(Folder, "*.*", SysUtils.faDirectory, DeletePath);
      if (DeletePath.Count > 0) {
        DeleteStFiles = new TStringList();
        try {
          i = 0;
          n = DeletePath.Count - 1;
          if (n >= i) {
            n++;
            do {
              // The list is cleared for each sub folder, so the count tested below belongs only to
              // the current one.
              DeleteStFiles.Clear();
              LibUtils.CreateFileList(DeletePath.get_Strings(i), "*.st", ((SysUtils.faReadOnly | SysUtils.faHidden) | SysUtils.faArchive), DeleteStFiles);
              if (DeleteStFiles.Count > 0) {
                // Appends the name of each sub folder that holds *.st files, with ", " after every
                // name except the last index. For example, sub folders A, B, C where A and C hold
                // *.st files give "A, C". ListText is only added to, never reset.
                if (i == DeletePath.Count - 1) {
                  ListText = string.Concat(ListText, SysUtils.ExtractFileName(DeletePath.get_Strings(i)));
                }else{
                  ListText = string.Concat(ListText, SysUtils.ExtractFileName(DeletePath.get_Strings(i)), ", ");
                }
              }
              i++;
            }
            while (i != n);
          }
        } finally {
          DeleteStFiles.Free();
        }
        LibUtils.CreateFileList(Folder, "*.st", ((SysUtils.faReadOnly | SysUtils.faHidden) | SysUtils.faArchive), STFiles);
      }
    } finally {
      // Set in the finally block, so the result only says whether *.st files sit directly in
      // Folder; the sub-folder findings are returned through ListText.
      result = STFiles.Count > 0;
      DeletePath.Free();
      STFiles.Free();
    }
    return result;
  }
  /// <summary>
  /// Routine used to test a location for "Production-Data" sub directories holding "*.tag" files
  /// </summary>
  public static bool LocationContainsProductionDataFiles(string Folder)
  {
    bool result;
    TStringList KnownFiles;
    int i;
    int n;
    TStringList AllFiles;
    TStringList SubFolderFiles;
    TSearchRec SearchRec = default;

    result = false;
    KnownFiles = new TStringList();
    AllFiles = new TStringList();
    try {
      // Lists every sub folder of Folder, and each one is then tested by its full path.
      LibUtils.CreateFileList(Folder, "*.*", SysUtils.faDirectory, KnownFiles);
      if (KnownFiles.Count > 0) {
        SubFolderFiles = new TStringList();
        try {
          i = 0;
          n = KnownFiles.Count - 1;
          if (n >= i) {
            n++;
            do {
              // An uppercase substring test, so any sub folder path containing ".Production-Data"
              // matches, including ".Production-Data (Archived)".
              if (SysUtils.AnsiPos(SysUtils.UpperCase(".Production-Data"), SysUtils.UpperCase(KnownFiles.get_Strings(i))) != 0) {
                AllFiles.Clear();
                LibUtils.CreateFileList(PAS_Str.AddBackSlash(KnownFiles.get_Strings(i)), "*.tag", ((SysUtils.faReadOnly | SysUtils.faHidden) | SysUtils.faArchive), AllFiles);
                // A *.tag file directly in the matching folder ends the search at once.
                if (AllFiles.Count > 0) {
                  result = true;
                  break;
                }
                try {
                  if (SysUtils.FindFirst(string.Concat(PAS_Str.AddBackSlash(KnownFiles.get_Strings(i)), "*.*"), SysUtils.faHidden | SysUtils.faDirectory, ref SearchRec) == 0) {
                    do {
                      if (((SearchRec.Attr & SysUtils.faDirectory) != 0) && (string.CompareOrdinal(SearchRec.Name, ".") != 0) && (string.CompareOrdinal(SearchRec.Name, "..") != 0)) {
                        SubFolderFiles.Clear();
                        // Otherwise each immediate sub folder of the matching folder is searched
                        // for *.tag files.
                        LibUtils.CreateFileList(string.Concat(PAS_Str.AddBackSlash(KnownFiles.get_Strings(i)), SearchRec.Name), "*.tag", ((SysUtils.faReadOnly | SysUtils.faHidden) | SysUtils.faArchive), SubFolderFiles);
                        if (SubFolderFiles.Count > 0) {
                          result = true;
                          break;
                        }
                      }
                    }
                    while (SysUtils.FindNext(ref SearchRec) == 0);
                    // The inner break only leaves the sub-folder loop; this second break also
                    // leaves the outer folder loop. The FindClose in the finally block still runs.
                    if (result) {
                      break;
                    }
                  }
                } finally {
                  SysUtils.FindClose(ref SearchRec);
                }
              }
              i++;
            }
            while (i != n);
          }
        } finally {
          SubFolderFiles.Free();
        }
      }
    } finally {
      KnownFiles.Free();
      AllFiles.Free();
    }
    return result;
  }
  /// <summary>
  /// Flags the list when any of its folders, or their immediate sub folders,
  /// contain files matching the mask.
  /// </summary>
  internal static void SearchFoldersForTagFiles(ref StringListFlag Locations, string FileMask)
  {
    TStringList TempList;
    int i;
    int n;
    TStringList DeletePath;
    TSearchRec SearchRec = default;

    TempList = new TStringList();
    try {
      DeletePath = new TStringList();
      try {
        i = 0;
        // Walks Locations.Items in order and stops at the first folder whose own files, or whose
        // immediate sub folders' files, match FileMask.
        n = Locations.Items.Count - 1;
        if (n >= i) {
          n++;
          do {
            TempList.Clear();
            LibUtils.CreateFileList(PAS_Str.AddBackSlash(Locations.Items.get_Strings(i)), FileMask, ((SysUtils.faReadOnly | SysUtils.faHidden) | SysUtils.faArchive), TempList);
            if (TempList.Count > 0) {
              // IsModified is the only result this method produces, and it is only ever set to
              // true here. It starts at whatever value the caller gave it.
              Locations.IsModified = true;
              break;
            }
            try {
              if (SysUtils.FindFirst(string.Concat(PAS_Str.AddBackSlash(Locations.Items.get_Strings(i)), "*.*"), SysUtils.faHidden | SysUtils.faDirectory, ref SearchRec) == 0) {
                do {
                  if (((SearchRec.Attr & SysUtils.faDirectory) != 0) && (string.CompareOrdinal(SearchRec.Name, ".") != 0) && (string.CompareOrdinal(SearchRec.Name, "..") != 0)) {
                    DeletePath.Clear();
                    LibUtils.CreateFileList(string.Concat(PAS_Str.AddBackSlash(Locations.Items.get_Strings(i)), SearchRec.Name), FileMask, ((SysUtils.faReadOnly | SysUtils.faHidden) | SysUtils.faArchive), DeletePath);
                    if (DeletePath.Count > 0) {
                      Locations.IsModified = true;
                      break;
                    }
                  }
                }
                while (SysUtils.FindNext(ref SearchRec) == 0);
                // Leaves the folder loop after a match in a sub folder; the finally block still
                // closes the search.
                if (Locations.IsModified) {
                  break;
                }
              }
            } finally {
              SysUtils.FindClose(ref SearchRec);
            }
            i++;
          }
          while (i != n);
        }
      } finally {
        DeletePath.Free();
      }
    } finally {
      TempList.Free();
    }
  }
  /// <summary>
  /// Routine used to test a location for a "ServiceProviders.xml" file
  /// OR "*_*Report_*_*.txt" files in its sub directories
  /// </summary>
  public static bool LocationContainsMachineGeneratedFiles(string Folder)
  {
    bool result;
    StringListFlag Locations = default;

    Locations.IsModified = false;
    Locations.Items = new TStringList();
    try {
      // A "ServiceProviders.xml" file in the root alone is enough; the sub folders are then not
      // searched.
      if (SysUtils.FileExists(string.Concat(PAS_Str.AddBackSlash(Folder), "ServiceProviders.xml"))) {
        Locations.IsModified = true;
      }else{
        LibUtils.CreateFileList(Folder, "*.*", SysUtils.faDirectory, Locations.Items);
        if (Locations.Items.Count > 0) {
          // Otherwise the sub folders and their immediate sub folders are searched for names like
          // "X_YReport_1_2.txt" that fit the mask "*_*Report_*_*.txt".
          SearchFoldersForTagFiles(ref Locations, "*_*Report_*_*.txt");
        }
      }
    } finally {
      Locations.Items.Free();
      // The result is read in the finally block, after the list is freed, from the flag that
      // SearchFoldersForTagFiles may have set.
      result = Locations.IsModified;
    }
    return result;
  }
  /// <summary>
  /// Routine used to test a location for a ".profile" sub directory
  /// containing "*.profile" files
  /// </summary>
  public static bool LocationContainsHEXProfileFiles(string Folder)
  {
    bool result = false;
    TStringList KnownFiles;
    TStringList AllFiles;

    KnownFiles = new TStringList();
    AllFiles = new TStringList();
    try {
      // Lists directory entries named exactly ".profile" under Folder.
      LibUtils.CreateFileList(Folder, ".profile", SysUtils.faDirectory, KnownFiles);
      // Requires exactly one such folder, and it must hold at least one *.profile file for the
      // result to be true.
      if (KnownFiles.Count == 1 && SysUtils.AnsiPos(SysUtils.UpperCase(".profile"), SysUtils.UpperCase(KnownFiles.get_Strings(0))) != 0) {
        LibUtils.CreateFileList(PAS_Str.AddBackSlash(KnownFiles.get_Strings(0)), "*.profile", ((SysUtils.faReadOnly | SysUtils.faHidden) | SysUtils.faArchive), AllFiles);
        if (AllFiles.Count > 0) {
          result = true;
        }
      }
    } finally {
      KnownFiles.Free();
      AllFiles.Free();
    }
    return result;
  }
  /// <summary>
  /// Returns the full paths of the files in the supplied "Folder" that match any of the
  /// "|" separated masks in "PermittedFiles".
  /// </summary>
  public static TStringList getPermittedFiles(string Folder, string PermittedFiles)
  {
    // A trailing backslash is added first, because masks and names are joined directly onto
    // Folder.
    Folder = PAS_Str.AddBackSlash(Folder);
    TStringList result;
    TStringList SearchFiles;
    TStringList FoundFiles = new TStringList();
    int I;
    string SearchFileMask;
    TSearchRec SearchRec = default, probefile = default;

    // The result is the same new list as FoundFiles; the caller owns it and must free it, and it
    // comes back empty when the folder holds no files or an exception occurs.
    result = FoundFiles;
    try{
      if (SysUtils.FindFirst(string.Concat(Folder, "*.*"), (SysUtils.faReadOnly | SysUtils.faHidden) | SysUtils.faArchive, ref SearchRec) == 0){
        SearchFiles = new TStringList();
        try{
          do {
            // All file names are gathered first; a name is removed once it has been reported, so a
            // file matched by several masks appears only once.
            SearchFiles.Add(SearchRec.Name);
          } while(SysUtils.FindNext(ref SearchRec) == 0);
          while (!string.IsNullOrEmpty(PermittedFiles)) {
            // Takes the text before the first "|" as the next mask, or the whole rest when no "|"
            // is left.
            if (SysUtils.AnsiPos("|", PermittedFiles) > 0) {
              SearchFileMask = PermittedFiles.Substring(0, SysUtils.AnsiPos("|", PermittedFiles) - 1);
            }else{
              SearchFileMask = PermittedFiles;
            }
            // Deletes the mask and its separator. For "*.pro|*.cfg" this removes 6 characters and
            // leaves "*.cfg"; on the last mask the count is clamped by DeleteSubString, which
            // empties the string and ends the loop.
            DeleteSubString(ref PermittedFiles, 1, ((SearchFileMask == null) ? 0 : SearchFileMask.Length) + 1);
            try{
              // Each mask runs its own file search in Folder, and only names already in the
              // gathered list are accepted.
              if (SysUtils.FindFirst(string.Concat(Folder, SearchFileMask), (SysUtils.faReadOnly | SysUtils.faHidden) | SysUtils.faArchive, ref probefile) == 0){
                do {
                  if (SearchFiles.IndexOf(probefile.Name) != -1) {
                    I = SearchFiles.IndexOf(probefile.Name);
                    // Adds the full path and then removes the name from SearchFiles, so a later
                    // mask cannot add the same file again.
                    FoundFiles.Add(string.Concat(Folder, SysUtils.ExtractFileName(SearchFiles.get_Strings(I))));
                    SearchFiles.Delete(SearchFiles.IndexOf(probefile.Name));
                  }
                } while(SysUtils.FindNext(ref probefile) == 0);
              }
            } finally {
              SysUtils.FindClose(ref probefile);
            }
          }
        }finally{
          SearchFiles.Free();
        }
      }
    }catch (Exception E){ 
      // Any exception empties the list, so the caller gets no partial result.
      FoundFiles.Clear();
      result = FoundFiles;
    }finally{
      SysUtils.FindClose(ref SearchRec);
    }
    return result;
  }
  /// <summary>
  /// Custom bubble sort routine for TList objects.
  /// </summary>
  public static void BubbleSort(TList List, TBubbleSortCompareMethod Compare)
  {
    int I;
    int j;
    int n;
    int n1;
    bool swapped;

    I = 0;
    // With fewer than two items n is below 0 and nothing is compared.
    n = List.Count - 2;
    if (n >= I) {
      n++;
      do {
        swapped = false;
        j = I + 1;
        n1 = List.Count - 1;
        if (n1 >= j) {
          n1++;
          do {
            if (Compare.Invoke(I, j) > 0) {
              List.Exchange(I, j);
              swapped = true;
            }
            j++;
          }
          while (j != n1);
        }
        // A pass with no swap only shows that position I already holds the smallest element, so
        // every position is still visited.
        I++;
      }
      while (I != n);
    }
  }
  internal static bool TryGetDiskFreeSpace(ref NamedOffset DiskInfo)
  {
    bool result;

    // Uses the Win32 free-space call: Offset receives the bytes free to the caller, Length the
    // total size, and the total-free output is not requested. A nonzero return means success.
    result = (int)NativeApi.GetDiskFreeSpaceEx(DiskInfo.Name, out DiskInfo.Offset, out DiskInfo.Length, IntPtr.Zero) != 0;
    return result;
  }
  /// <summary>
  /// Returns the number of bytes free at the supplied location
  /// OR
  /// if location does not exist, returns number of bytes free on the drive
  /// that the location is on.
  /// </summary>
  public static long DiskFreeSpace(string Location)
  {
    long result;
    NamedOffset DiskInfo = default;
    bool bDiskInfoReturn;

    // The full location is tried first. For example, "D:\NoSuch\Dir" fails when it does not exist
    // and is retried as "D:".
    DiskInfo.Name = Location;
    bDiskInfoReturn = TryGetDiskFreeSpace(ref DiskInfo);
    if (!bDiskInfoReturn) {
      DiskInfo.Name = SysUtils.ExtractFileDrive(DiskInfo.Name);
      bDiskInfoReturn = TryGetDiskFreeSpace(ref DiskInfo);
    }
    if (bDiskInfoReturn) {
      result = DiskInfo.Offset;
    }else{
      // -1 marks that both the location and its drive failed.
      result = -1;
    }
    return result;
  }
  public static string SharedFilesLocation()
  {
    string result;
    TRegistry Registry;

    // The registry is read only while the cache is empty. When the key or value is missing the
    // cache stays empty, and every call reads the registry again.
    if (string.IsNullOrEmpty(sharedFilesLocationCache)) {
      Registry = new TRegistry();
      try {
        Registry.RootKey = HKEY_LOCAL_MACHINE;
        if (Registry.OpenKeyReadOnly("\\Software\\Brimeto\\Share")) {
          sharedFilesLocationCache = Registry.ReadString("SharedFilesLocation");
          // One trailing backslash is removed. For example, "C:\Shared\" is cached as "C:\Shared";
          // "C:\Shared" is left unchanged.
          if (PAS_Str.AnsiLastChar(sharedFilesLocationCache) == '\\') {
            DeleteSubString(ref sharedFilesLocationCache, (sharedFilesLocationCache == null) ? 0 : sharedFilesLocationCache.Length, 1);
          }
        }
        // CloseKey runs whether or not the key was opened, before the registry object is freed.
        Registry.CloseKey();
      } finally {
        Registry.Free();
      }
    }
    result = sharedFilesLocationCache;
    return result;
  }
  public static void ForceForegroundWindow(nint hwnd)
  {
    TForm FakeForm;

    // Shows a borderless 1×1 stay-on-top form at the screen origin, then asks Windows to bring
    // hwnd to the foreground. The form is freed at once afterwards.
    FakeForm = new TForm((global::System.ComponentModel.Component)null);
    try {
      FakeForm.BorderStyle = TFormBorderStyle.bsNone;
      FakeForm.SetBounds(0, 0, 1, 1);
      FakeForm.FormStyle = TFormStyle.fsStayOnTop;
      FakeForm.Show();
      NativeApi.SetForegroundWindow(hwnd);
    } finally {
      FakeForm.Free();
    }
  }
  internal static int RectWidth(TRect ARect)
  {
    int result;

    result = ARect.Right - ARect.Left;
    return result;
  }
  internal static int RectHeight(TRect ARect)
  {
    int result;

    result = ARect.Bottom - ARect.Top;
    return result;
  }
  public static void GradientFillRect(TCanvas Canvas, TRect ARect, TColor StartColor, TColor EndColor, TFillDirection Direction, byte Colors)
  {
    double w1;
    double sum1;
    int i;
    int n;
    byte[] rUpLm = new byte[3];
    int[] rDLm = new int[3];
    TRect R;
    nint Brush;

    // Drawing goes ahead when the rectangle is not empty, or when the canvas uses any mapping mode
    // other than 1.
    if (((int)NativeApi.IsRectEmpty(ref ARect) == 0) || (NativeApi.GetMapMode(Canvas.Handle) != 1)) {
      // Fewer than two colours means a single solid fill with StartColor; EndColor and Direction
      // are then ignored.
      if (Colors < 2) {
        Brush = NativeApi.CreateSolidBrush((uint)Graphics.ColorToRGB(StartColor));
        NativeApi.FillRect(Canvas.Handle, ref ARect, Brush);
        NativeApi.DeleteObject(Brush);
      }else{
        // System colours are turned into plain RGB values so their red, green and blue parts can
        // be read.
        StartColor = (TColor)Graphics.ColorToRGB(StartColor);
        EndColor = (TColor)Graphics.ColorToRGB(EndColor);
        switch (Direction) {
        case TFillDirection.fdTopToBottom:
        case TFillDirection.fdLeftToRight:
          // rUpLm holds the colour of the first band (top or left) and rDLm the change to the last
          // band. The reverse directions swap the two colours, so StartColor ends up at the bottom
          // or right.
          rUpLm[0] = NativeApi.GetRedComponent((uint)StartColor);
          rUpLm[1] = NativeApi.GetGreenComponent((uint)StartColor);
          rUpLm[2] = NativeApi.GetBlueComponent((uint)StartColor);
          rDLm[0] = NativeApi.GetRedComponent((uint)EndColor) - rUpLm[0];
          rDLm[1] = NativeApi.GetGreenComponent((uint)EndColor) - rUpLm[1];
          rDLm[2] = NativeApi.GetBlueComponent((uint)EndColor) - rUpLm[2];
          break;
        case TFillDirection.fdBottomToTop:
        case TFillDirection.fdRightToLeft:
          rUpLm[0] = NativeApi.GetRedComponent((uint)EndColor);
          rUpLm[1] = NativeApi.GetGreenComponent((uint)EndColor);
          rUpLm[2] = NativeApi.GetBlueComponent((uint)EndColor);
          rDLm[0] = NativeApi.GetRedComponent((uint)StartColor) - rUpLm[0];
          rDLm[1] = NativeApi.GetGreenComponent((uint)StartColor) - rUpLm[1];
          rDLm[2] = NativeApi.GetBlueComponent((uint)StartColor) - rUpLm[2];
          break;
        }
        R = ARect;
        if ((Direction == TFillDirection.fdTopToBottom) || (Direction == TFillDirection.fdBottomToTop)) {
          // The band count is held between 2 and the height in pixels, so bands are never thinner
          // than one pixel on average. For example, Colors 255 on a 10-pixel-high rectangle
          // becomes 10 bands of 1 pixel each.
          Colors = (byte)Borland.Vcl.Units.Math.Max(2, Borland.Vcl.Units.Math.Min((int)Colors, RectHeight(ARect)));
          // w1 is the band size as a fraction. For example, a height of 10 with 4 colours gives
          // 2.5.
          w1 = (double)RectHeight(ARect) / (double)Colors;
        }else{
          Colors = (byte)Borland.Vcl.Units.Math.Max(2, Borland.Vcl.Units.Math.Min((int)Colors, RectWidth(ARect)));
          w1 = (double)RectWidth(ARect) / (double)Colors;
        }
        {
          TPen with1 = Canvas.Pen;

          with1.Style = TPenStyle.psSolid;
          with1.Mode = TPenMode.pmCopy;
          if (w1 > 0) {
            sum1 = 0;
            i = 0;
            n = Colors - 1;
            if (n >= i) {
              n++;
              do {
                if ((Direction == TFillDirection.fdTopToBottom) || (Direction == TFillDirection.fdBottomToTop)) {
                  // Band edges are rounded from the running sum; .NET rounds halves to even. With
                  // w1 2.5 the bands cover 0–2, 2–5, 5–8 and 8–10, so the bands touch and together
                  // cover the whole rectangle.
                  R.Top = (int)(ARect.Top + global::System.Math.Round(sum1));
                  R.Bottom = (int)(ARect.Top + global::System.Math.Round(sum1 + w1));
                }else{
                  R.Left = (int)(ARect.Left + global::System.Math.Round(sum1));
                  R.Right = (int)(ARect.Left + global::System.Math.Round(sum1 + w1));
                }
                // Band i gets the first colour plus i/(Colors−1) of the difference. For example,
                // red from 0 to 255 over 4 bands gives 0, 85, 170 and 255, so the last band is
                // exactly the end colour.
                Brush = NativeApi.CreateSolidBrush(NativeApi.PackRgb((byte)(rUpLm[0] + NativeApi.MulDiv(i, rDLm[0], Colors - 1)), (byte)(rUpLm[1] + NativeApi.MulDiv(i, rDLm[1], Colors - 1)), (byte)(rUpLm[2] + NativeApi.MulDiv(i, rDLm[2], Colors - 1))));
                NativeApi.FillRect(Canvas.Handle, ref R, Brush);
                // Each brush is deleted right after its FillRect, so only one GDI brush exists at
                // a time.
                NativeApi.DeleteObject(Brush);
                sum1 = sum1 + w1;
                i++;
              }
              while (i != n);
            }
          }
        }
      }
    }
  }
  /// <summary>
  /// Both branches are plain objects, so value-type arguments arrive boxed and both are evaluated
  /// before the call.
  /// </summary>
  public static object IfThen(bool AValue, object ATrue, object AFalse = null)
  {
    object result;

    if (AValue) {
      result = ATrue;
    }else{
      result = AFalse;
    }
    return result;
  }
  public static bool SVOForceDirectories(string Dir, bool Silent = true)
  {
    bool result;

    // An exception from ForceDirectories is treated the same as a false result.
    try {
      result = FileCtrl.ForceDirectories(Dir);
    } catch (Exception e) {
      result = false;
    }
    // An error dialog naming the folder appears only when Silent is false, and Silent defaults to
    // true.
    if (!result && !Silent) {
      Dialogs.MessageDlg(Pas_lang.FormatMsg(Pas_lang.DVMstr(26306), new string[] { Dir }), TMsgDlgType.mtError, OKButton, 0);
    }
    return result;
  }
  public static void ReenforceDisableOfChildControls(TWinControl AControl)
  {
    int i;
    int n;

    i = 0;
    n = AControl.ControlCount - 1;
    if (n >= i) {
      n++;
      do {
        // A child stays enabled only if it and its parent are both enabled, and the rule is
        // applied down the whole tree. It never enables anything, so a disabled panel ends up with
        // every descendant disabled.
        AControl.get_Controls(i).Enabled = AControl.get_Controls(i).Enabled && AControl.Enabled;
        if (AControl.get_Controls(i) is TWinControl) {
          ReenforceDisableOfChildControls((TWinControl)AControl.get_Controls(i));
        }
        i++;
      }
      while (i != n);
    }
  }
  public static void EnableAllChildControls(TWinControl AControl)
  {
    int i;
    int n;

    i = 0;
    n = AControl.ControlCount - 1;
    if (n >= i) {
      n++;
      do {
        // Enables every descendant of AControl without checking its current state; AControl itself
        // is left as it is.
        AControl.get_Controls(i).Enabled = true;
        if (AControl.get_Controls(i) is TWinControl) {
          EnableAllChildControls((TWinControl)AControl.get_Controls(i));
        }
        i++;
      }
      while (i != n);
    }
  }
  public static bool ValidateItemName(TListBox ListBox, TCustomEdit EditBox)
  {
    bool result;
    string ListBoxSelectedItem;
    string EditBoxText;

    if (ListBox == null) {
      AssertionFailure("ListBox must not be a nil object!", kAssertFileName, 1912);
    }
    if (EditBox == null) {
      AssertionFailure("EditBox must not be a nil object!", kAssertFileName, 1913);
    }
    result = true;
    // Both texts are compared after strip_blanks, so surrounding blanks never cause a mismatch.
    EditBoxText = PAS_Str.strip_blanks(EditBox.Text);
    // Reads the selected item directly, so the list box must have a valid selection.
    ListBoxSelectedItem = PAS_Str.strip_blanks(ListBox.Items.get_Strings(ListBox.ItemIndex));
    // Rejects the edit only when its text differs from the selected item, ignoring case, and also
    // matches some other list entry. Renaming an item to itself with a case change is therefore
    // allowed.
    if ((string.CompareOrdinal(SysUtils.UpperCase(ListBoxSelectedItem), SysUtils.UpperCase(EditBoxText)) != 0) && (ListBox.Items.IndexOf(EditBoxText) != -1)) {
      Dialogs.MessageDlg(Pas_lang.FormatMsg(Pas_lang.DVMstr(26710), new string[] { EditBoxText }), TMsgDlgType.mtWarning, OKButton, 0);
      // On rejection the edit box is reset to the selected item's text and given focus before
      // false is returned.
      EditBox.Text = ListBox.Items.get_Strings(ListBox.ItemIndex);
      EditBox.SetFocus();
      result = false;
    }
    return result;
  }
  public static bool ValidateForEmptyEntry(TListBox ListBox, TCustomEdit EditBox)
  {
    bool result;

    if (ListBox == null) {
      AssertionFailure("ListBox must not be a nil object!", kAssertFileName, 1934);
    }
    if (EditBox == null) {
      AssertionFailure("EditBox must not be a nil object!", kAssertFileName, 1935);
    }
    result = true;
    // A blank entry or a lone "?" counts as empty; the warning names the selected list item.
    if (string.IsNullOrEmpty(PAS_Str.strip_blanks(EditBox.Text)) || (string.CompareOrdinal(PAS_Str.strip_blanks(EditBox.Text), "?") == 0)) {
      Dialogs.MessageDlg(Pas_lang.FormatMsg(Pas_lang.DVMstr(26711), new string[] { ListBox.Items.get_Strings(ListBox.ItemIndex) }), TMsgDlgType.mtWarning, OKButton, 0);
      EditBox.SetFocus();
      result = false;
    }
    return result;
  }
  public static bool ValidateForEmptyEntry(TLabel FieldLabel)
  {
    bool result;

    if (!(FieldLabel is TLabel)) {
      AssertionFailure("EditBox must be inherited from TLabel!", kAssertFileName, 1951);
    }
    if (FieldLabel == null) {
      AssertionFailure("FieldLabel must not be a nil object!", kAssertFileName, 1952);
    }
    if (!(FieldLabel.FocusControl is TCustomEdit)) {
      AssertionFailure("FieldLabel.FocusControl must be inherited from TCustomEdit!", kAssertFileName, 1953);
    }
    // A read-only edit always passes; an editable one fails when its text is empty after trimming.
    if (!(FieldLabel.FocusControl as TCustomEdit).ReadOnly && string.IsNullOrEmpty(PAS_Str.ANSITrim((FieldLabel.FocusControl as TCustomEdit).Text))) {
      result = false;
    }else{
      result = true;
    }
    if (!result) {
      // The label caption is cleaned for the message by removing "&" and ":". For example,
      // "&Name:" becomes "Name".
      string FieldName = StrUtils.AnsiReplaceStr(StrUtils.AnsiReplaceStr(FieldLabel.Caption, "&", ""), ":", "");
      Dialogs.MessageDlg(Pas_lang.FormatMsg(Pas_lang.DVMstr(26842), new string[] { FieldName }), TMsgDlgType.mtWarning, OKButton, 0);
      FieldLabel.FocusControl.SetFocus();
    }
    return result;
  }
  public static bool ValidateItemNameComboBox(TComboBox ComboBox, TCustomEdit EditBox)
  {
    bool result;
    string EditBoxText;

    if (ComboBox == null) {
      AssertionFailure("ComboBox must not be a nil object!", kAssertFileName, 1971);
    }
    if (EditBox == null) {
      AssertionFailure("EditBox must not be a nil object!", kAssertFileName, 1972);
    }
    result = true;
    EditBoxText = PAS_Str.strip_blanks(EditBox.Text);
    // Unlike ValidateItemName, this comparison is ordinal and case-sensitive, so "Road" and "road"
    // count as different names.
    if ((string.CompareOrdinal(PAS_Str.strip_blanks(ComboBox.Items.get_Strings(ComboBox.ItemIndex)), EditBoxText) != 0) && (ComboBox.Items.IndexOf(EditBoxText) != -1)) {
      Dialogs.MessageDlg(Pas_lang.FormatMsg(Pas_lang.DVMstr(26710), new string[] { EditBoxText }), TMsgDlgType.mtWarning, OKButton, 0);
      EditBox.Text = ComboBox.Items.get_Strings(ComboBox.ItemIndex);
      EditBox.SetFocus();
      result = false;
    }
    return result;
  }
  public static bool ValidateForEmptyEntryComboBox(TComboBox ComboBox, TCustomEdit EditBox, string AName = "")
  {
    bool result;

    if (ComboBox == null) {
      AssertionFailure("ComboBox must not be a nil object!", kAssertFileName, 1991);
    }
    if (EditBox == null) {
      AssertionFailure("EditBox must not be a nil object!", kAssertFileName, 1992);
    }
    result = true;
    // Same empty-or-"?" rule as the list-box version. AName picks the message form that takes a
    // second argument.
    if (string.IsNullOrEmpty(PAS_Str.strip_blanks(EditBox.Text)) || (string.CompareOrdinal(PAS_Str.strip_blanks(EditBox.Text), "?") == 0)) {
      if (string.IsNullOrEmpty(AName)) {
        Dialogs.MessageDlg(Pas_lang.FormatMsg(Pas_lang.DVMstr(26711), new string[] { ComboBox.Items.get_Strings(ComboBox.ItemIndex) }), TMsgDlgType.mtWarning, OKButton, 0);
      }else{
        Dialogs.MessageDlg(Pas_lang.FormatMsg(Pas_lang.DVMstr(Pas_lang.DVMstr(27970)), new string[] { ComboBox.Items.get_Strings(ComboBox.ItemIndex), AName }), TMsgDlgType.mtWarning, OKButton, 0);
      }
      EditBox.SetFocus();
      result = false;
    }
    return result;
  }
  /// <summary>
  /// Sorts the inclusive index range L..R in place through the caller's compare and swap callbacks,
  /// which receive Data and the two indices.
  /// </summary>
  public static void QuickSort(object Data, int L, int R, TQSortCompare SCompare, TQSortSwap SSwap)
  {
    int i;
    int j;
    int P;

    do {
      i = L;
      j = R;
      // + binds tighter than >>>, so this is (L+R) shifted right without sign. For example, L 2
      // and R 7 give a pivot index of 4, and a sum that overflows int still gives the right
      // midpoint.
      P = L + R >>> 1;
      do {
        // The pivot is compared by index, so P must follow the pivot item whenever a swap moves
        // it.
        while (SCompare.Invoke(Data, i, P) < 0) {
          i++;
        }
        while (SCompare.Invoke(Data, j, P) > 0) {
          --j;
        }
        if (i <= j) {
          // When the pivot itself is about to be swapped, P is moved to the index it will then
          // hold.
          if (i == P) {
            P = j;
          }else if (j == P) {
            P = i;
          }
          SSwap.Invoke(Data, i, j);
          i++;
          --j;
        }
      } while (i <= j);
      // Only the left part is sorted by recursion; the right part is handled by the outer loop
      // with L moved to i, which keeps the recursion depth down.
      if (L < j) {
        QuickSort(Data, L, j, SCompare, SSwap);
      }
      L = i;
    } while (i < R);
  }
  /// <summary>
  /// Same algorithm as QuickSort, using the object-based compare and swap callback types.
  /// </summary>
  public static void QuickSortO(object Data, int L, int R, TQSortCompareO SCompare, TQSortSwapO SSwap)
  {
    int i;
    int j;
    int P;

    do {
      i = L;
      j = R;
      P = L + R >>> 1;
      do {
        while (SCompare.Invoke(Data, i, P) < 0) {
          i++;
        }
        while (SCompare.Invoke(Data, j, P) > 0) {
          --j;
        }
        if (i <= j) {
          if (i == P) {
            P = j;
          }else if (j == P) {
            P = i;
          }
          SSwap.Invoke(Data, i, j);
          i++;
          --j;
        }
      } while (i <= j);
      if (L < j) {
        QuickSortO(Data, L, j, SCompare, SSwap);
      }
      L = i;
    } while (i < R);
  }
  /// <summary>
  /// Merge the contents of 2 TMenuItem structures
  /// </summary>
  public static void MergeMenus(TMenuItem SourceMenu, TMenuItem TargetMenu)
  {
    int J;
    int I;
    int n;
    TMenuItem Item;
    bool Found;

    // Source items are handled from last to first, because moved items are removed from
    // SourceMenu; going downwards keeps the lower indices valid.
    I = SourceMenu.Count - 1;
    if (I >= 0) {
      do {
        Found = false;
        Item = SourceMenu.get_Items(I);
        J = 0;
        n = TargetMenu.Count - 1;
        if (n >= J) {
          n++;
          do {
            // The item is inserted before the first target item with a higher GroupIndex. For
            // example, target groups [0, 2, 5] and a source item in group 3 give an insertion at
            // index 2.
            if (SourceMenu.get_Items(I).GroupIndex < TargetMenu.get_Items(J).GroupIndex) {
              SourceMenu.Remove(Item);
              TargetMenu.Insert(J, Item);
              Found = true;
              break;
            }
            if (SourceMenu.get_Items(I).GroupIndex == TargetMenu.get_Items(J).GroupIndex) {
              // With an equal GroupIndex, two items that have no sub-items are placed side by
              // side, the source item first.
              if ((SourceMenu.get_Items(I).Count == 0) && (TargetMenu.get_Items(J).Count == 0)) {
                SourceMenu.Remove(Item);
                TargetMenu.Insert(J, Item);
                Found = true;
                break;
              }
              // With an equal GroupIndex and sub-items on both sides, their sub menus are merged
              // instead; the source item itself stays in SourceMenu.
              if ((SourceMenu.get_Items(I).Count > 0) && (TargetMenu.get_Items(J).Count > 0)) {
                MergeMenus(SourceMenu.get_Items(I), TargetMenu.get_Items(J));
                Found = true;
                break;
              }
            }
            J++;
          }
          while (J != n);
        }
        // An item that matched no rule above is moved to the end of the target menu.
        if (!Found) {
          SourceMenu.Remove(Item);
          TargetMenu.Add(Item);
        }
        I--;
      }
      while (I != -1);
    }
  }
  public static TColor GetBackgroundColour(int ColourIndex)
  {
    TColor result;

    // ColourIndex is 1-based. Index 7 gives the contrast of the table's seventh entry: black when
    // that entry is white, white otherwise.
    if (ColourIndex == 7) {
      if (MapCtrlsDecls.Colours[6] == Graphics.clWhite) {
        result = Graphics.clBlack;
      }else{
        result = Graphics.clWhite;
      }
    }else{
      // Other indices read the table directly, so 3 returns Colours[2]; an index of 0 or below is
      // outside the table.
      result = MapCtrlsDecls.Colours[ColourIndex - 1];
    }
    return result;
  }
  public static void LinearlyInterpolateValue(double X1, double X2, double Xn, double Y1, double Y2, out double Yn)
  {
    // Yn stays the null marker when any input is the null marker or when Xn lies outside X1..X2.
    Yn = Pas_DECL.nullreal;
    if ((X1 == Pas_DECL.nullreal) || (X2 == Pas_DECL.nullreal) || (Xn == Pas_DECL.nullreal) || (Y1 == Pas_DECL.nullreal) || (Y2 == Pas_DECL.nullreal)) {
      return;
    }
    if ((Xn >= X1) && (Xn <= X2)) {
      // Straight-line interpolation. For example, X1 0, X2 10, Xn 2.5, Y1 100 and Y2 200 give 125.
      // X1 must not be greater than X2, or no Xn can pass the range test.
      Yn = Y1 + (Xn - X1) * (Y2 - Y1) / (X2 - X1);
    }
  }
  public static string GetToolPakTemplatePROFile()
  {
    string result;

    // Always the file "TModel.pro" in the running module's folder, whether or not it exists.
    result = SysUtils.ExtractFilePath(GarteRex.GetModuleName(WinUtils.HInstance())) + "TModel.pro";
    return result;
  }
  internal static void AppendFileType(ref TCardDeletionSensitiveFileTypes[] FileTypes, TCardDeletionSensitiveFileTypes FileType)
  {
    int J;

    // The array grows by one on each append, so the order of calls sets the order of the types.
    J = (FileTypes != null ? FileTypes.Length : 0) + 1;
    Array.Resize(ref FileTypes, J);
    FileTypes[J - 1] = FileType;
  }
	/// <summary>
	/// The LocationHasDeletionSensitiveFileTypes function checks if a location has deletion-sensitive file tyes.
	/// </summary>
	/// <param Name="location">The <paramref Name="location"/> parameter is the location to check for deletion-sensitive file tyes.</param>
	/// <param Name="fileTypes">The <paramref Name="fileTypes"/> array is used to store the deletion-sensitive file tyes of an location.</param>
	/// <returns>
	/// The function returns a Boolean value indicating whether the location has deletion-sensitive file tyes.
	/// </returns>
  public static bool LocationHasDeletionSensitiveFileTypes(string Location, ref TCardDeletionSensitiveFileTypes[] FileTypes)
  {
    bool result;
    bool FileFound = false;
    bool SubDirFound = false;
    bool bSiteVisionFilesFound;
    bool bCovalidatePROFileFound;
    bool bCombinedSiteVisionAndBlading;
    bool bJustSV3DMessageFilesFound;
    bool SnailTrailRequest;
    bool SnailTrailDelete;
    string sSnailTrailFiles;

    result = false;
    // Always starts from an empty array, so entries from an earlier call never remain.
    FileTypes = new TCardDeletionSensitiveFileTypes[0];
    bSiteVisionFilesFound = LocationContainsValidSVCard(Location, ref SubDirFound) && SubDirFound;
    // FileFound comes only from the *.pro and *.cfg check and keeps its value for the rest of the
    // method.
    bCovalidatePROFileFound = LocationContainsValidBladePROCard(Location, ref FileFound) && FileFound;
    bCombinedSiteVisionAndBlading = LocationContainsValidSVAndBladeProCard(Location);
    bJustSV3DMessageFilesFound = LocationContainsUndeletedOnlySVCard(Location, ref SubDirFound) && SubDirFound;
    // When the card check fails with the flag set and the *.pro check fails with files present,
    // only the unknown type is recorded and the method returns false. CopyCard looks for exactly
    // this case.
    if ((!bSiteVisionFilesFound && SubDirFound) && (!bCovalidatePROFileFound && FileFound)) {
      AppendFileType(ref FileTypes, TCardDeletionSensitiveFileTypes.cdsftUnknownFiles);
    }else{
      if (bSiteVisionFilesFound || bCombinedSiteVisionAndBlading) {
        // Card files are recorded only when files were seen and the location is not one holding
        // only *.psf and *.ssf files.
        if (SubDirFound && !bJustSV3DMessageFilesFound) {
          AppendFileType(ref FileTypes, TCardDeletionSensitiveFileTypes.cdsftSiteVisionFiles);
        }
      }
      if (bCovalidatePROFileFound || bCombinedSiteVisionAndBlading) {
        if (FileFound) {
          AppendFileType(ref FileTypes, TCardDeletionSensitiveFileTypes.cdsftBladeProFiles);
        }
      }
      sSnailTrailFiles = "";
      // Snail-trail files at the root and in design sub folders are recorded as two separate
      // types; the sub folders count when any of their names were appended to the list text.
      SnailTrailRequest = LocationContainsSnailTrailFiles(Location, ref sSnailTrailFiles);
      SnailTrailDelete = !string.IsNullOrEmpty(sSnailTrailFiles);
      if (SnailTrailRequest) {
        AppendFileType(ref FileTypes, TCardDeletionSensitiveFileTypes.cdsftSnailTrailRootFiles);
      }
      if (SnailTrailDelete) {
        AppendFileType(ref FileTypes, TCardDeletionSensitiveFileTypes.cdsftSnailTrailDesignFiles);
      }
      if (LocationContainsProductionDataFiles(Location)) {
        AppendFileType(ref FileTypes, TCardDeletionSensitiveFileTypes.cdsftProductionTAGFiles);
      }
      if (LocationContainsMachineGeneratedFiles(Location)) {
        AppendFileType(ref FileTypes, TCardDeletionSensitiveFileTypes.cdsftMachineGeneratedFiles);
      }
      if (LocationContainsHEXProfileFiles(Location)) {
        AppendFileType(ref FileTypes, TCardDeletionSensitiveFileTypes.cdsftHEXProfileFiles);
      }
      // True whenever at least one type was recorded in this branch.
      result = (FileTypes != null ? FileTypes.Length : 0) > 0;
    }
    return result;
  }
  /// <summary>
  /// The <c>GetCYRAREXControllerSchemaVersionStrings</c> method returns a list of schema version strings for a specified CYRAREX controller type.
  /// </summary>
  /// <param Name="MachineSystemType">A value indicating the type of CYRAREX controller system.</param>
  /// <param Name="ResultList">The <paramref Name="resultList"/> object is a <c>TStringList</c> that will contain the list of schema version strings for the specified machine system type.</param>
  public static void GetCYRAREXControllerSchemaVersionStrings(TMachineSystemType MachineSystemType, TStringList ResultList)
  {
    // The list is cleared first, so a type with no case leaves it empty. The versions are added in
    // ascending order.
    ResultList.Clear();
    switch (MachineSystemType) {
    case TMachineSystemType.mstEarthwork:
    case TMachineSystemType.mstSiteStudio:
      ResultList.Add("5.5");
      ResultList.Add("6.0");
      ResultList.Add("6.1");
      ResultList.Add("10.0");
      ResultList.Add("10.7");
      ResultList.Add("10.8");
      ResultList.Add("11.0");
      ResultList.Add("11.1");
      ResultList.Add("11.2");
      ResultList.Add("11.21");
      ResultList.Add("11.3");
      ResultList.Add("11.4");
      ResultList.Add("12.0");
      ResultList.Add("12.1");
      ResultList.Add("12.2");
      ResultList.Add("12.3");
      ResultList.Add("12.4");
      ResultList.Add("12.5");
      ResultList.Add("12.6");
      ResultList.Add("12.7");
      ResultList.Add("12.8");
      ResultList.Add("12.81");
      ResultList.Add("13.0");
      break;
    case TMachineSystemType.mstCATGradeControl:
      ResultList.Add("12.0");
      ResultList.Add("12.1");
      ResultList.Add("12.2");
      ResultList.Add("12.3");
      ResultList.Add("12.4");
      ResultList.Add("12.5");
      ResultList.Add("12.6");
      ResultList.Add("12.7");
      ResultList.Add("12.8");
      ResultList.Add("13.0");
      break;
    case TMachineSystemType.mstSiteVision:
      ResultList.Add("5.5");
      break;
    case TMachineSystemType.mstSEPCompaction:
    case TMachineSystemType.mstSEPPVRMapping:
      ResultList.Add("1.0");
      ResultList.Add("1.1");
      ResultList.Add("2.0");
      ResultList.Add("2.1");
      ResultList.Add("2.2");
      break;
    default:
      break;
    }
  }
  /// <summary>
  /// Routine used to reveal if the controller system type supports the use of machine configuration files.
  /// </summary>
  public static bool CYRAREXControllerTypeSupportsMachineConfigFiles(TMachineSystemType MachineSystemType)
  {
    // Only the six listed controller types return true; every other type returns false.
    bool result = false;
    switch (MachineSystemType) {
    case TMachineSystemType.mstEarthwork:
    case TMachineSystemType.mstSiteStudio:
    case TMachineSystemType.mstGPSGuidance:
    case TMachineSystemType.mstCATGradeControl:
    case TMachineSystemType.mstSEPCompaction:
    case TMachineSystemType.mstSEPPVRMapping:
      result = true;
      break;
    default:
      break;
    }
    return result;
  }
  /// <summary>
  /// The <c>CYRAREXControllerSchemaVersionSupportsExtendedGrid</c> method returns <c>True</c> if a specified CYRAREX controller type supports the extended grid feature.
  /// </summary>
  /// <param Name="MachineSystemType">A value indicating the type of CYRAREX controller system.</param>
  /// <param Name="SchemaVersion">The <paramref Name="schemaVersion"/> object that potentially contains the extended grid.</param>
  public static bool CYRAREXControllerSchemaVersionSupportsExtendedGrid(TMachineSystemType MachineSystemType, string SchemaVersion)
  {
    bool result;
    TFormatSettings PointNumberFormat = new TFormatSettings();

    result = false;
    switch (MachineSystemType) {
    case TMachineSystemType.mstEarthwork:
    case TMachineSystemType.mstSiteStudio:
    case TMachineSystemType.mstGPSGuidance:
      // The separators are fixed so that "12.6" parses the same under any regional setting.
      PointNumberFormat.ThousandSeparator = ",";
      PointNumberFormat.DecimalSeparator = ".";
      try {
        // This compares numbers, not version parts: "12.81" passes because it is at least 12.6,
        // while "12.10" reads as 12.1 and fails. A string that cannot be parsed throws and gives
        // false.
        result = SysUtils.StrToFloat(SchemaVersion, PointNumberFormat) >= 12.6;
      } catch (Exception e) {
        result = false;
      }
      break;
    default:
      break;
    }
    return result;
  }
  /// <summary>
  /// The <c>CYRAREXControllerSchemaVersionSupportsExtendedCoordinateSystems</c> method returns <c>True</c> if the specified schema version supports extended coordinate systems for a particular CYRAREX controller machine type.
  /// </summary>
  /// <param Name="MachineSystemType">The <paramref Name="machineSystemType"/> parameter is used to indicate the specific CYRAREX controller machine type.</param>
  /// <param Name="SchemaVersion">
  /// The <paramref Name="schemaVersion"/> represents the schema of the CYRAREX controller that is passed to the function. This is used to determine whether the schema supports extended coordinate systems or not.
  /// </param>
  /// <returns>
  /// The function returns a Boolean value indicating whether the CYRAREX controller schema version supports extended coordinate systems.
  /// </returns>
  public static bool CYRAREXControllerSchemaVersionSupportsExtendedCoordinateSystems(TMachineSystemType MachineSystemType, string SchemaVersion)
  {
    TFormatSettings PointNumberFormat = new TFormatSettings();

    bool result = false;
    PointNumberFormat.ThousandSeparator = ",";
    PointNumberFormat.DecimalSeparator = ".";
    switch (MachineSystemType) {
    case TMachineSystemType.mstEarthwork:
    case TMachineSystemType.mstSiteStudio:
      try {
        // Thresholds depend on the type: 11.0 for the first two types, 12.0 below for the other,
        // and false for any type without a case.
        result = SysUtils.StrToFloat(SchemaVersion, PointNumberFormat) >= 11.0;
      } catch (Exception e) {
        result = false;
      }
      break;
    case TMachineSystemType.mstCATGradeControl:
      try {
        result = SysUtils.StrToFloat(SchemaVersion, PointNumberFormat) >= 12.0;
      } catch (Exception e) {
        result = false;
      }
      break;
    default:
      break;
    }
    return result;
  }
  /// <summary>
  /// The <c>CYRAREXControllerSchemaVersionSupportsFlashDrive</c> method returns <c>True</c> if a specified CYRAREX controller type supports a flash drive.
  /// </summary>
  /// <param Name="MachineSystemType">A value indicating the type of CYRAREX controller system.</param>
  /// <param Name="SchemaVersion">The <paramref Name="schemaVersion"/> object that potentially supports a flash drive.</param>
  public static bool CYRAREXControllerSchemaVersionSupportsFlashDrive(TMachineSystemType MachineSystemType, string SchemaVersion)
  {
    bool result;
    TFormatSettings PointNumberFormat = new TFormatSettings();

    result = false;
    PointNumberFormat.ThousandSeparator = ",";
    PointNumberFormat.DecimalSeparator = ".";
    switch (MachineSystemType) {
    case TMachineSystemType.mstEarthwork:
    case TMachineSystemType.mstSiteStudio:
    case TMachineSystemType.mstGPSGuidance:
      try {
        // Thresholds are 12.0 for the three earth-moving types and 2.0 below for the two
        // compaction and mapping types; text that does not parse gives false.
        result = SysUtils.StrToFloat(SchemaVersion, PointNumberFormat) >= 12.0;
      } catch (Exception e) {
        result = false;
      }
      break;
    case TMachineSystemType.mstSEPCompaction:
    case TMachineSystemType.mstSEPPVRMapping:
      try {
        result = SysUtils.StrToFloat(SchemaVersion, PointNumberFormat) >= 2.0;
      } catch (Exception e) {
        result = false;
      }
      break;
    default:
      break;
    }
    return result;
  }
  /// <summary>
  /// The <c>CYRAREXControllerSchemaVersionSupportsEmbeddedGeoidSubgrid</c> method returns <c>True</c> if a specified CYRAREX controller type supports the embedded geoid subgrid feature.
  /// </summary>
  /// <param Name="MachineSystemType">A value indicating the type of CYRAREX controller system.</param>
  /// <param Name="SchemaVersion">The <paramref Name="schemaVersion"/> object that potentially supports the embedded geoid subgrid feature.</param>
  public static bool CYRAREXControllerSchemaVersionSupportsEmbeddedGeoidSubgrid(TMachineSystemType MachineSystemType, string SchemaVersion)
  {
    bool result;
    TFormatSettings PointNumberFormat = new TFormatSettings();

    result = false;
    PointNumberFormat.ThousandSeparator = ",";
    PointNumberFormat.DecimalSeparator = ".";
    switch (MachineSystemType) {
    case TMachineSystemType.mstEarthwork:
    case TMachineSystemType.mstSiteStudio:
      try {
        // Thresholds are 11.2 here and 12.0 below. For example, "11.21" passes and "11.1" does
        // not.
        result = SysUtils.StrToFloat(SchemaVersion, PointNumberFormat) >= 11.2;
      } catch (Exception e) {
        result = false;
      }
      break;
    case TMachineSystemType.mstCATGradeControl:
      try {
        result = SysUtils.StrToFloat(SchemaVersion, PointNumberFormat) >= 12.0;
      } catch (Exception e) {
        result = false;
      }
      break;
    default:
      break;
    }
    return result;
  }
  public static void InitializeVersionAndSerials()
  {
    if (branding.Application_IsSiteVisionOffice()) {
      // The registration note picks one of two language strings depending on the branding check.
      kRegistrationNote = Pas_lang.DVMstr(27971);
    }else{
      kRegistrationNote = Pas_lang.DVMstr(27973);
    }
    // Fills the shared globals: the version from the running module and four serial numbers from
    // the registry. Each serial is an empty string when its key or value is missing.
    SVODecls.SVOProgramVersion = LibUtils.GetProgramVersion(GarteRex.GetModuleName(WinUtils.HInstance()));
    SVODecls.SVOProgramSerialNumber = Regstry2.ReadRegistryStringLOCAL(kSerialNumberValue, "");
    SVODecls.SVOWOProgramSerialNumber = GetSVOWOProgramSerialNumber();
    SVODecls.SVOICProgramSerialNumber = GetSVOICProgramSerialNumber(Regstry2.rkRegBaseModuleICKey);
    SVODecls.SVOPRDProgramSerialNumber = GetSVOPRDProgramSerialNumber(Regstry2.rkRegBaseModulePRDKey);
  }
}

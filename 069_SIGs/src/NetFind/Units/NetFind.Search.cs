namespace NetFind.Units
{
    public sealed partial class NetFind
    {
        /// <summary>
        /// Starts a search for FileName (which may hold wildcards): first where it points, then in
        /// each system directory path in turn, under the same file name. A name already found is
        /// not returned again. Returns 0 with F.SearchRec filled and F.LocatedIn naming the
        /// directory, or the search's error code (18 when nothing more is found).
        /// </summary>
        public static int NetFindFirst(string FileName, ushort Attr, ref BaseType.NetSearchRec F)
        {
            F.__Initialize__();
            F.Number_Of_Files_Found = 1;
            F.System_Directory_Path_Index = 0;
            F.Orginal_Name.Data = Borland.Delphi.Units.System.StringToShortString(FileName);
            F.Orginal_Attr = Attr;
            return SearchFrom(Borland.Vcl.Units.SysUtils.ExtractFilePath(FileName), ref F, true);
        }

        /// <summary>
        /// The next match of the search NetFindFirst began, moving on to the next system directory
        /// when the current one has no more.
        /// </summary>
        public static int NetFindNext(ref BaseType.NetSearchRec F)
        {
            return SearchFrom(null, ref F, false);
        }

        /// <summary>
        /// Continues (or, with First, starts) the search in Directory; when it runs out, the next
        /// non-empty system directory path is searched. Names seen before are skipped.
        /// </summary>
        private static int SearchFrom(string Directory, ref BaseType.NetSearchRec F, bool First)
        {
            string name = Borland.Vcl.Units.SysUtils.ExtractFileName(Borland.Delphi.Units.System.ShortStringToString(F.Orginal_Name.Data));
            int error = First
                ? Borland.Vcl.Units.SysUtils.FindFirst(Directory + name, F.Orginal_Attr, ref F.SearchRec)
                : Borland.Vcl.Units.SysUtils.FindNext(ref F.SearchRec);
            if (First)
                F.LocatedIn.Data = Borland.Delphi.Units.System.StringToShortString(Directory);
            while (true)
            {
                while (error == 0)
                {
                    if (RecordFoundFile(ref F) == BaseType.Boolean.False)
                        return 0;
                    error = Borland.Vcl.Units.SysUtils.FindNext(ref F.SearchRec);
                }
                // This directory is exhausted: try the next system directory that is set.
                string next = "";
                while (next.Length == 0 && F.System_Directory_Path_Index < Max_Number_System_Dirs)
                {
                    F.System_Directory_Path_Index++;
                    next = get_System_Directory_Path(F.System_Directory_Path_Index);
                }
                if (next.Length == 0)
                    return error;
                Borland.Vcl.Units.SysUtils.FindClose(ref F.SearchRec);
                next = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(next);
                F.LocatedIn.Data = Borland.Delphi.Units.System.StringToShortString(next);
                error = Borland.Vcl.Units.SysUtils.FindFirst(next + name, F.Orginal_Attr, ref F.SearchRec);
            }
        }
    }
}

/*
 * Keeps a small list of file names already seen during a directory search, stored inside a
 * NetSearchRec, and a fixed table of ten system directory paths read by a 1-based index.
 * RecordFoundFile is the entry point for the list: it asks FileNameExists whether the current
 * SearchRec name is already listed and calls AddFoundFile only when it isn't, so each name is
 * stored once per search record.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using BaseType;
using BaseType.Units;
using DOS.Units;
using Pas_Var;
using Pas_Var.Units;
using NetFind;
using NetFind.Units;

namespace NetFind.Units
{
    
    public sealed partial class NetFind
    {
        public const byte Max_Number_System_Dirs = 10;
        /// <summary>
        /// Sized to Max_Number_System_Dirs (ten) slots by the static constructor;
        /// get_System_Directory_Path maps indexes 1..10 onto slots 0..9.
        /// </summary>
        public static string[] System_Directory_Paths;
        static NetFind()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NetFind).TypeHandle);
            System_Directory_Paths = new string[]{"", "", "", "", "", "", "", "", "", ""};
            // Forces the static constructors of the units this one depends on to run first, so
            // their state is ready before InitializeNetFind runs.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseType.Units.BaseType).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DOS.Units.DOS).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            InitializeNetFind();
        }
        internal static bool FileNameExists(string Nam, ref BaseType.NetSearchRec F)
        {
            int I;
            bool Result = false;
            // Scans slots 0 up to Number_Of_Files_Found-2 and stops at the first exact match. For
            // example, a count of 3 checks slots 0 and 1. With a count of 0 or 1 the body never
            // runs and the result is false. AnsiCompareStr is case-sensitive, so "A.TXT" and
            // "a.txt" count as different names.
            for (I = 1; !(Result || I >= F.Number_Of_Files_Found); ++(I))
            {
                Result = Borland.Delphi.Units.System.AnsiCompareStr(Borland.Delphi.Units.System.ShortStringToString(F.Files_Found[I - 1].Data), Nam) == 0;
            }
            return Result;
        }
        internal static void AddFoundFile(string Nam, ref BaseType.NetSearchRec F)
        {
            if (F.Number_Of_Files_Found > 30)
            {
                throw new System.Exception("Too many files in current dir to save list");
            }
            // The name goes into slot count-1 and the count is then raised, so
            // Number_Of_Files_Found stays one above the number of stored names. This matches the
            // range that FileNameExists scans.
            F.Files_Found[F.Number_Of_Files_Found - 1].Data = Borland.Delphi.Units.System.StringToShortString(Nam);
            F.Number_Of_Files_Found = (byte)(F.Number_Of_Files_Found + 1);
        }
        internal static BaseType.Boolean RecordFoundFile(ref BaseType.NetSearchRec F)
        {
            // Returns True only when the current name was already recorded. A new name is added
            // and gives False. Once the count passes 30, nothing is checked or added and the
            // result is also False, which keeps AddFoundFile's exception from firing here.
            BaseType.Boolean Result = BaseType.Boolean.False;
            if (F.Number_Of_Files_Found <= 30)
            {
                if (!FileNameExists(F.SearchRec.Name, ref F))
                {
                    AddFoundFile(F.SearchRec.Name, ref F);
                }
                else
                {
                    Result = BaseType.Boolean.True;
                }
            }
            return Result;
        }
        public static void NetFindClose(ref BaseType.NetSearchRec F)
        {
            Borland.Vcl.Units.SysUtils.FindClose(ref F.SearchRec);
        }
        public static string get_System_Directory_Path(short index)
        {
            string Result;
            // Indexes outside 1..10 give an empty string instead of an out-of-range exception.
            if (index < 1 || index > 10)
            {
                Result = "";
            }
            else
            {
                Result = System_Directory_Paths[index - 1];
            }
            return Result;
        }
        public static void InitializeNetFind()
        {
        }
    }
}

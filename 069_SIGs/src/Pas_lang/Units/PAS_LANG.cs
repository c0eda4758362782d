/*
 * Turns resource IDs and templates into display text. DVMstr loads a string by ID through the
 * handle held in LanguageDLL and falls back to a "Language error" text. Both DVMstr overloads then
 * pass the text through ReplaceMacroTags, which applies the eight tag/value pairs from
 * Dec_Lang.StringMacroTags. FormatMsg replaces macro tags and asserts when the template names
 * placeholders beyond the argument count. It then turns backslash-n sequences into CR-LF and fills
 * the placeholders with .NET composite formatting.
 */
using System;
using System.Text;
using Borland.Delphi;
using Borland.Vcl;
using Pas_DECL.Units;
using LanguageDLL.Units;
using Borland.Vcl.Units;
using Pas_DECL;
using LanguageDLL;
using Pas_lang.Units;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
using Dec_Lang.Units;
namespace Pas_lang.Units
{
    public sealed class Pas_lang
    {
        /// <summary>
        /// String resource IDs that BooleanToStr loads for true and false.
        /// </summary>
        internal static int TrueMessageId;

       internal static int FalseMessageId;

        static Pas_lang()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_lang).TypeHandle);
            TrueMessageId = 8169;
            FalseMessageId = 7311;
           System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Dec_Lang.Units.Dec_Lang).TypeHandle);
           System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LanguageDLL.Units.LanguageDLL).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GarteRex.Units.GarteRex).TypeHandle);
            InitPasLang();
        }

       internal static string LoadResourceString(int id)
        {
            // LoadString writes at most into the 500-character buffer, so longer resources come
            // back truncated.
            StringBuilder buffer = new StringBuilder(500);
            NativeApi.LoadString(LanguageDLL.Units.LanguageDLL.LanguageDLLHandle, (uint)id, buffer, buffer.Capacity);
            string Result = buffer.ToString();

            // An empty result, as from an unknown ID, becomes "Language error #" plus the ID, for
            // example "Language error #42".
            if (string.IsNullOrEmpty(Result))
            {
                string _r3 = "Language error #%d";
                object[] _r4 = new object[1];
                _r4[0] = (object) id;
                Result = Borland.Vcl.Units.SysUtils.Format(_r3, _r4);
            }

            return Result;
        }


       /// <summary>
       /// Applies the tags one after another in table order, so a Value that contains a later tag
       /// is itself replaced on a later pass. With the default table every tag maps to itself and
       /// the text is unchanged.
       /// </summary>
       public static string ReplaceMacroTags(string s)
        {
            int I = default;
            string Result = s;
            I = 1;
            do
            {
                Result = Borland.Vcl.Units.StrUtils.AnsiReplaceStr(Result, Dec_Lang.Units.Dec_Lang.StringMacroTags[I - 1].tag, Dec_Lang.Units.Dec_Lang.StringMacroTags[I - 1].Value);
                I++;
            } while (I != 9);
            return Result;
        }


       public static string DVMstr([In] int n)
        {
            string Result = LoadResourceString(n);
            Result = ReplaceMacroTags(Result);
            return Result;
        }


       public static string DVMstr([In] string n)
        {
            string Result = ReplaceMacroTags(n);
            return Result;
        }


       public static string BooleanToStr(bool B)
        {
            string Result;
            if (B)
            {
                Result = DVMstr(TrueMessageId);
            }
            else
            {
                Result = DVMstr(FalseMessageId);
            }

            return Result;
        }


       [return: Borland.Vcl.THandle]
       public static IntPtr GetResourceDLLHandle()
        {
            IntPtr Result = LanguageDLL.Units.LanguageDLL.LanguageDLLHandle;
            return Result;
        }

        /// <summary>
        /// The arguments fill argS from slot 0 upward, which String.Format reads as {0}, {1} and so
        /// on; at most 25 arguments fit.
        /// </summary>
        public static string FormatMsg(string MsgTemplate, [In] params string[] args)
        {
            //move args to array []
            int argCount;
            int i, k, LevelOfQuotes;
            string Result;
            string[] argV = new string[25];
            string[] argS = new string[25];

            argCount = (args == null ? 0 : args.Length) - 1;
            if (argCount >= 25)
            {
                Borland.Delphi.Units.System._Assert("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\pas_lang.pas", 151);
            }

            //replace macro tags like %PRODUCT NAME% or %VENDOR_NAME% first
            MsgTemplate = ReplaceMacroTags(MsgTemplate);

            //just put the parameters out in order, not supporting constant params
            //or formatting options
            i = 0;
            for (k = 0; k <= argCount; k++)
            {
                argV[i] = args[k];

                //this just puts the original string back in the Format statement
                argS[i] = argV[i];

                i++;
            }
            // k starts at the argument count plus one, and each placeholder from {k} to {25} that
            // appears in the template raises an assertion. With two arguments {3} through {25} are
            // checked, with none {1} through {25}, and twenty-five arguments skip the check.
            k = (args == null ? 0 : args.Length ) - 1 + 2;
            if (k <= 25)
            {
                do
                {
                    string placeholder = Borland.Vcl.Units.SysUtils.Format("{%d}", new object[] { k });
                    if (Borland.Vcl.Units.SysUtils.AnsiPos(placeholder, MsgTemplate) != 0)
                    {
                        string message = Borland.Vcl.Units.SysUtils.Format("FormatMsg msg template (%s) references non-existent argument %d", new object[] { MsgTemplate, k });
                        Borland.Delphi.Units.System._Assert(message, "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\pas_lang.pas", 201);
                    }

                    k++;
                } while (k != 26);
            }

            //add cr-lf and strip backslash

            String MsgTextTemp = MsgTemplate;

            i = 1;
            LevelOfQuotes = 0;
            // Converts each backslash-n into CR-LF when the backslash opens the text or ends an
            // odd-length run of backslashes, which LevelOfQuotes counts. For "a\nb" the run is 1
            // at position 2, so CR-LF is inserted there and the two characters after it are
            // deleted, giving "a", CR-LF, "b". In "a\\nb" the run is 2 at the second backslash and
            // the text is left as it is.
            while (i <= (MsgTextTemp == null ? 0 : MsgTextTemp.Length))
            {
                if (MsgTextTemp[i - 1] == '\\')
                    LevelOfQuotes++;
                else
                    LevelOfQuotes = 0;
                if (Borland.Delphi.Units.System.Copy(MsgTextTemp, i, 2) == "\\n")
                    if (i == 1 || (LevelOfQuotes % 2) == 1)
                    {
                        Borland.Delphi.Units.System.Insert("\r\n", ref MsgTextTemp, i);
                        Borland.Delphi.Units.System.Delete(ref MsgTextTemp, i + 2, 2);
                    }
                // Steps over both halves of a UTF-16 surrogate pair; every other char is one
                // whole character.
                if (char.IsSurrogatePair(MsgTextTemp, i - 1))
                    i += 2;
                else
                    i++;
            }

            //do the format
            try
            {
             // Unused argS entries are null and format as empty text.
             Result = String.Format(MsgTextTemp, argS);
            }
            catch (Exception)
            {
                // On a format error such as an unmatched brace, a dialog is shown. The returned
                // template has its macros replaced but no CR-LF conversion or argument
                // substitution.
                Dialogs.ShowMessage("Error: FormatMessage() caused an exception in message [" + MsgTemplate + "] Error = " + Borland.Vcl.Units.SysUtils.SysErrorMessage((int)NativeApi.GetLastErrorCode()));
                Result = MsgTemplate;
            }

            return Result;
        }

        /// <summary>
        /// Passes an empty array, so argCount is -1 and no argument slots are filled.
        /// </summary>
        public static string FormatMsgNA([In] string MsgTemplate)
        {
            string Result;
            Result = FormatMsg(MsgTemplate, new string[0]);
            return Result;
        }

        public static void InitPasLang()
        {
        }
    }
}

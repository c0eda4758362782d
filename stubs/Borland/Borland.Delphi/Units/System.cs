// Stand-in for the Delphi for .NET runtime (Borland.Delphi.Units.System): the Pascal System unit's string, maths, set, text-file and assertion routines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace Borland.Delphi.Units
{
    public sealed class System
    {
        private static readonly List<_FinalizeHandler> finalizers = new List<_FinalizeHandler>();

        /// <summary>The pending I/O error code; read and cleared by IOResult, raised by the I/O check.</summary>
        private static int inOutRes;

        /// <summary>The exception object being handled (ExceptObject).</summary>
        public static object __n27183e02080b4dd4d85181a9;

        /// <summary>The error being raised by the runtime's error routines.</summary>
        public static object __Error;

        static System()
        {
            AppDomain.CurrentDomain.ProcessExit += (sender, args) => RunFinalizers();
        }

        private static void RunFinalizers()
        {
            _FinalizeHandler[] handlers;
            lock (finalizers)
            {
                handlers = finalizers.ToArray();
                finalizers.Clear();
            }
            for (int i = handlers.Length - 1; i >= 0; i--)
            {
                try { handlers[i](); } catch (Exception) { }
            }
        }

        // ---- unit finalization ----

        public static void AddFinalization(_FinalizeHandler handler)
        {
            lock (finalizers) finalizers.Add(handler);
        }

        public static void AddExitProc(_FinalizeHandler handler) { AddFinalization(handler); }

        public static void __na72c6c8fc57917a5275fac75(_FinalizeHandler handler) { AddFinalization(handler); }

        // ---- assertions and errors ----

        public static void Assert(string message, string fileName, int line)
        {
            throw new EAssertionFailed(string.Format("{0} ({1}, line {2})", message, fileName, line));
        }

        public static void Assert(bool condition, string message)
        {
            if (!condition)
                throw new EAssertionFailed(message);
        }

        public static void _Assert(string message, string fileName, int line) { Assert(message, fileName, line); }

        public static void AssertFailed(string message, string fileName, int line) { Assert(message, fileName, line); }

        public static void __na9e2653a6652c9751c5e0669(string message, string fileName, int line) { Assert(message, fileName, line); }

        public static void Error(string message)
        {
            throw new Exception(message);
        }

        public static int GetLastError()
        {
            return global::System.Runtime.InteropServices.Marshal.GetLastWin32Error();
        }

        // ---- strings ----

        /// <summary>Copy(S, Index, Count): Index is 1-based; out-of-range parts are clipped.</summary>
        public static string Copy(string s, int index, int count)
        {
            if (s == null) return string.Empty;
            if (index < 1) index = 1;
            if (index > s.Length || count <= 0) return string.Empty;
            int available = s.Length - index + 1;
            if (count > available) count = available;
            return s.Substring(index - 1, count);
        }

        public static string SysCopy(string s, int index, int count) { return Copy(s, index, count); }

        public static string __n96faef23f3f411bd0cf79c45(string s, int index, int count) { return Copy(s, index, count); }

        /// <summary>Delete(S, Index, Count): removes Count characters from 1-based Index; out-of-range does nothing.</summary>
        public static void Delete(ref string s, int index, int count)
        {
            if (s == null || index < 1 || index > s.Length || count <= 0) return;
            int available = s.Length - index + 1;
            if (count > available) count = available;
            s = s.Remove(index - 1, count);
        }

        public static void __n69a0037439630d3c9fbaef53(ref string s, int index, int count) { Delete(ref s, index, count); }

        /// <summary>Insert(Source, S, Index): an index below 1 inserts at the front, past the end appends.</summary>
        public static void Insert(string source, ref string s, int index)
        {
            if (string.IsNullOrEmpty(source)) return;
            if (s == null) s = string.Empty;
            if (index < 1) index = 1;
            if (index > s.Length + 1) index = s.Length + 1;
            s = s.Insert(index - 1, source);
        }

        /// <summary>Pos(Sub, S): 1-based position of the first match, 0 when absent or Sub is empty.</summary>
        public static int Pos(string sub, string s)
        {
            if (string.IsNullOrEmpty(sub) || string.IsNullOrEmpty(s)) return 0;
            return s.IndexOf(sub, StringComparison.Ordinal) + 1;
        }

        public static char UpCase(char c)
        {
            return c >= 'a' && c <= 'z' ? (char)(c - 32) : c;
        }

        /// <summary>Sets the character at 0-based Index (S[Index + 1] := C).</summary>
        public static void __ncafe2d68e7e29d260da0ace1(ref string s, int index, char c)
        {
            char[] chars = s.ToCharArray();
            chars[index] = c;
            s = new string(chars);
        }

        public static string __n52585a4b315c98648166f32b(char c) { return c.ToString(); }

        /// <summary>A character array up to its first #0, within Start and Count.</summary>
        public static string __n9f8204a02822eba8753911a9(char[] chars, int start, int count)
        {
            if (chars == null) return string.Empty;
            int end = Math.Min(chars.Length, start + count);
            int i = start;
            while (i < end && chars[i] != '\0') i++;
            return new string(chars, start, i - start);
        }

        /// <summary>Ordinal comparison: negative, zero or positive.</summary>
        public static int CompareStrings(string a, string b)
        {
            return string.CompareOrdinal(a ?? string.Empty, b ?? string.Empty);
        }

        public static int LStrCmp(string a, string b) { return CompareStrings(a, b); }

        public static int StrComp(string a, string b) { return CompareStrings(a, b); }

        public static int __n5c13c701d68c16d38d30a747(string a, string b) { return CompareStrings(a, b); }

        /// <summary>Compares with the current culture, case-sensitively.</summary>
        public static int AnsiCompareStr(string a, string b)
        {
            return string.Compare(a ?? string.Empty, b ?? string.Empty, CultureInfo.CurrentCulture, CompareOptions.None);
        }

        public static string __n295aa26e710f203661a48328(string s) { return s == null ? string.Empty : s.Trim(); }

        // ---- short strings: byte 0 holds the length, then the characters ----

        public static string ShortStringToString(byte[] data)
        {
            if (data == null || data.Length == 0) return string.Empty;
            int length = Math.Min(data[0], data.Length - 1);
            return Encoding.Default.GetString(data, 1, length);
        }

        public static string __n433a4fb8f6cf7cb9320e9275(byte[] data) { return ShortStringToString(data); }

        public static string _InternalToString_ShortString(byte[] data) { return ShortStringToString(data); }

        public static string _InternalFormattedToString_ShortString(byte[] data, string format, IFormatProvider provider) { return ShortStringToString(data); }

        /// <summary>A short string of at most MaxLength characters holding S.</summary>
        public static byte[] StringToShortString(string s, int maxLength = 255)
        {
            byte[] buffer = null;
            __nf957b88e6f47dace8bdf982e(ref buffer, maxLength, s);
            return buffer;
        }

        public static string __n8af9b3a817440de8fb376c3e(byte[] data) { return ShortStringToString(data); }

        public static string __nfec5edf5bb838e1b1db4365e(byte[] data, string format, IFormatProvider provider) { return ShortStringToString(data); }

        /// <summary>Stores S in a short string buffer of at most MaxLength characters.</summary>
        public static void __nf957b88e6f47dace8bdf982e(ref byte[] buffer, int maxLength, string s)
        {
            byte[] bytes = Encoding.Default.GetBytes(s ?? string.Empty);
            int length = Math.Min(bytes.Length, maxLength);
            if (buffer == null || buffer.Length < length + 1) buffer = new byte[maxLength + 1];
            buffer[0] = (byte)length;
            Array.Copy(bytes, 0, buffer, 1, length);
        }

        /// <summary>Assigns a short string to a new string[MaxLength], cutting it to MaxLength characters.</summary>
        public static void __n11de0bb93e63e39de11bec31(ref byte[] dest, byte[] source, int maxLength)
        {
            byte[] result = new byte[maxLength + 1];
            if (source != null && source.Length > 0)
            {
                int length = Math.Min(Math.Min((int)source[0], source.Length - 1), maxLength);
                result[0] = (byte)length;
                Array.Copy(source, 1, result, 1, length);
            }
            dest = result;
        }

        /// <summary>Assigns a short string into the target's own buffer, cut to the target's capacity.</summary>
        public static void __n09688b0716ad84475c4fbc4d(ref byte[] target, byte[] source)
        {
            int capacity = target == null || target.Length == 0 ? (source == null ? 1 : source.Length) : target.Length;
            __n11de0bb93e63e39de11bec31(ref target, source, capacity - 1);
        }

        // ---- sets: a set is a byte array, bit N of the array is element N ----

        public static bool __n46ad78fe9814556cf167f535(byte[] set, int element, int size)
        {
            if (set == null || element < 0 || element >= size * 8 || element / 8 >= set.Length) return false;
            return (set[element / 8] & (1 << (element % 8))) != 0;
        }

        // ---- maths ----

        public static double Sqrt(double x) { return Math.Sqrt(x); }
        public static double Exp(double x) { return Math.Exp(x); }
        public static double Ln(double x) { return Math.Log(x); }
        public static double Sin(double x) { return Math.Sin(x); }
        public static double Cos(double x) { return Math.Cos(x); }
        public static double ArcTan(double x) { return Math.Atan(x); }
        public static double Int(double x) { return Math.Truncate(x); }
        public static double Frac(double x) { return x - Math.Truncate(x); }
        public static long Trunc(double x) { return (long)Math.Truncate(x); }
        public static long __nc995c433d07adee8dfab3c3e(double x) { return Trunc(x); }

        /// <summary>Str(Value:Width:Decimals): fixed-point with a '.' separator, right-aligned in Width.</summary>
        public static string __nf0f20fe0b6cb6c372b863f83(double value, int width, int decimals)
        {
            return value.ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(width);
        }

        /// <summary>Val(S, Result, Code): parses a number; Code is 0 on success, else the 1-based position of the first bad character.</summary>
        public static double __nc2c159e84b433db553fafc5e(string s, ref int code)
        {
            return Val(s, ref code);
        }

        public static double Val(string s, ref int code)
        {
            s = s ?? string.Empty;
            int start = 0;
            while (start < s.Length && s[start] == ' ') start++;
            double value;
            for (int end = s.Length; end > start; end--)
            {
                if (double.TryParse(s.Substring(start, end - start), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    code = end == s.Length ? 0 : end + 1;
                    return code == 0 ? value : 0;
                }
            }
            code = s.Length == 0 ? 1 : start + 1;
            return 0;
        }

        // ---- classes ----

        /// <summary>The class reference of an object: the nearest metaclass its class declares, standing for the object's own class.</summary>
        public static ClassReference GetMetaFromObject(object obj)
        {
            if (obj == null) return null;
            Type type = obj.GetType();
            for (Type t = type; t != null; t = t.BaseType)
            {
                foreach (Type nested in t.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (typeof(ClassReference).IsAssignableFrom(nested) && !nested.IsAbstract && nested.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null) != null)
                    {
                        ClassReference meta = (ClassReference)Activator.CreateInstance(nested, true);
                        meta.SetInstanceType(type);
                        return meta;
                    }
                }
            }
            return new ClassReference(type);
        }

        public static ClassReference GetClassReference(object obj) { return GetMetaFromObject(obj); }

        public static ClassReference __nef0726f7190bd53527b35cfc(object obj) { return GetMetaFromObject(obj); }

        // ---- program ----

        public static int ParamCount()
        {
            return Environment.GetCommandLineArgs().Length - 1;
        }

        public static string ParamStr(int index)
        {
            string[] args = Environment.GetCommandLineArgs();
            if (index == 0) return Assembly.GetEntryAssembly() != null ? Assembly.GetEntryAssembly().Location : args[0];
            return index > 0 && index < args.Length ? args[index] : string.Empty;
        }

        /// <summary>Loads a string resource of the given unit class by "Unit:Name"; an unknown name gives the name itself.</summary>
        public static string LoadResString(Type unit, string identifier)
        {
            FieldInfo field = unit.GetField(identifier.Substring(identifier.LastIndexOf(':') + 1), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            if (field != null && field.FieldType == typeof(string)) return (string)field.GetValue(null);
            return identifier;
        }

        /// <summary>
        /// Gives the identifier back unchanged, where the Delphi routine loads the string resource
        /// it names.
        /// </summary>
        public static string LoadResString(string identifier) { return identifier; }

        // ---- directories ----

        public static void GetDir(byte drive, ref string directory)
        {
            directory = Directory.GetCurrentDirectory();
        }

        public static void __ne2d5f235f60b4e710c6a8c22(byte drive, ref string directory) { GetDir(drive, ref directory); }

        /// <summary>
        /// This raises EInOutError itself, even for Delphi code compiled with {$I-}, which would
        /// leave the error code for IOResult instead.
        /// </summary>
        public static void ChDir(string directory)
        {
            RunIO(() => Directory.SetCurrentDirectory(directory));
            __n59b97438b7f5db8dad1b3afd();
        }

        // ---- text files ----

        internal static void RunIO(Action action)
        {
            try
            {
                action();
            }
            catch (FileNotFoundException) { inOutRes = 2; }
            catch (DirectoryNotFoundException) { inOutRes = 3; }
            catch (UnauthorizedAccessException) { inOutRes = 5; }
            catch (IOException) { inOutRes = 103; }
        }

        /// <summary>Returns and clears the pending I/O error code.</summary>
        public static int IOResult()
        {
            int result = inOutRes;
            inOutRes = 0;
            return result;
        }

        /// <summary>The I/O check: raises EInOutError for a pending I/O error and clears it.</summary>
        public static void __n59b97438b7f5db8dad1b3afd()
        {
            int code = IOResult();
            if (code != 0)
                throw new EInOutError("I/O error " + code, code);
        }

        public static void AssignFile(ref Text file, string fileName)
        {
            if (file != null) file.Close();
            file = new Text(fileName);
        }

        public static void __na044272106ae1f054dd32890(ref Text file, string fileName) { AssignFile(ref file, fileName); }

        public static void Rewrite(Text file)
        {
            file.Close();
            RunIO(() => file.Writer = new StreamWriter(new FileStream(file.FileName, FileMode.Create, FileAccess.Write, FileShare.Read), Encoding.Default));
        }

        public static void __n7dd30df0ee08fa2fa5829c2f(Text file) { Rewrite(file); }

        public static void Append(Text file)
        {
            file.Close();
            RunIO(() => file.Writer = new StreamWriter(new FileStream(file.FileName, FileMode.Append, FileAccess.Write, FileShare.Read), Encoding.Default));
        }

        public static void __ncc5d4a011bd1f27e1864c81e(Text file) { Append(file); }

        public static void Reset(Text file)
        {
            file.Close();
            RunIO(() => file.Reader = new StreamReader(new FileStream(file.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.Default));
        }

        public static void CloseFile(Text file)
        {
            if (file != null) file.Close();
        }

        public static void __nd73bff9837e11f3bfecdee3e(Text file) { CloseFile(file); }

        public static void Erase(ref Text file)
        {
            Text f = file;
            f.Close();
            RunIO(() =>
            {
                if (!File.Exists(f.FileName)) throw new FileNotFoundException(f.FileName);
                File.Delete(f.FileName);
            });
        }
    }
}

/*
 * Writes primitive values, strings, GUIDs and coordinate groups to a Borland TStream and reads
 * them back, with one static method per type for each direction. Each writer passes the value and
 * its byte size to TStream.Write. The matching reader must be called in the same order with the
 * same type, because nothing in the stream marks what a field holds. Strings carry a 16-bit
 * character-count prefix. Readers compare the byte count returned by TStream.Read with the
 * expected size and raise EStreamError when the stream runs short, most of them naming how many
 * bytes were missing.
 */
using System;
using System.Text;
using Borland.Vcl;

namespace StreamUtils.Units
{
    public sealed class StreamUtils
    {
        /// <summary>
        /// Writes the 8 bytes of the value; ReadInt64FromStream reads the same 8 bytes back.
        /// </summary>
        public static void WriteInt64ToStream(TStream Stream, long AInt64)
        {
            Stream.Write(AInt64, 8);
        }

        /// <summary>
        /// Writes 4 bytes, which ReadIntegerFromStream expects.
        /// </summary>
        public static void WriteIntegerToStream(TStream Stream, int AInteger)
        {
            Stream.Write(AInteger, 4);
        }

        /// <summary>
        /// Writes 2 bytes; ReadSmallIntFromStream reads them back as a signed value and
        /// ReadWordFromStream as an unsigned one.
        /// </summary>
        public static void WriteSmallIntToStream(TStream Stream, short ASmallint)
        {
            Stream.Write(ASmallint, 2);
        }

        public static void WriteWordToStream(TStream Stream, ushort AWord)
        {
            Stream.Write(AWord, 2);
        }

        public static void WriteLongWordToStream(TStream Stream, uint ALongWord)
        {
            Stream.Write(ALongWord, 4);
        }

        public static void WriteByteToStream(TStream Stream, byte AByte)
        {
            Stream.Write(AByte, 1);
        }

        /// <summary>
        /// Stores true as byte 1 and false as byte 0 in a single byte; ReadBooleanFromStream treats
        /// any nonzero byte as true.
        /// </summary>
        public static void WriteBooleanToStream(TStream Stream, bool ABoolean)
        {
            Stream.Write(ABoolean ? Convert.ToByte(true) : Convert.ToByte(false), 1);
        }

        public static void WriteSingleToStream(TStream Stream, Single ASingle)
        {
            Stream.Write(ASingle, 4);
        }

        /// <summary>
        /// Writes a 16-bit character count, then each character in turn through the char overload
        /// of Write. A null string is written as count 0 with no characters.
        /// ReadWideStringFromStream reads the count and then two bytes per character.
        /// </summary>
        public static void WriteWideStringToStream(TStream Stream, string AWideString)
        {
            int i;

            // The cast keeps only the low 16 bits, so a 70000-character string gets the prefix
            // 4464 while the loop below still writes all 70000 characters.
            Stream.Write((ushort)(AWideString == null ? 0 : AWideString.Length), 2);
            if ((AWideString == null ? 0 : AWideString.Length) > 0)
            {
                { var _to = (AWideString == null ? 0 : AWideString.Length); for (i = 1; i <= _to; i++) Stream.Write(AWideString[i - 1]); }
            }
        }

        /// <summary>
        /// Like WriteWideStringToStream, except the caller supplies the count. The count is written
        /// as the prefix before it is compared with the string's real length, so the prefix is
        /// already in the stream when a mismatch reaches Error.
        /// </summary>
        public static void WriteFixedLengthWideStringToStream(TStream Stream, string AWideString, ushort ALength)
        {
            int i;

            Stream.Write(ALength, 2);
            if (ALength != (AWideString == null ? 0 : AWideString.Length))
            {
                // Reached, for example, when ALength is 5 and the string has 4 characters.
                Borland.Delphi.Units.System.Error("Supplied length and actual length of widestring are inconsistent");
            }
            if ((AWideString == null ? 0 : AWideString.Length) > 0)
            {
                { var _to = ALength; for (i = 1; i <= _to; i++) Stream.Write(AWideString[i - 1]); }
            }
        }

        /// <summary>
        /// Writes the date-time as a Double, with sizeof(TDateTime) as the byte count; the unsafe
        /// block is what permits sizeof on that type.
        /// </summary>
        public static void WriteDatetimeToStream(TStream Stream, Borland.Delphi.TDateTime ADateTime)
        {
            unsafe
            {
                Stream.Write((Double)(ADateTime), sizeof(Borland.Delphi.TDateTime));
            }
        }

        public static void WriteDoubleToStream(TStream Stream, Double ADouble)
        {
            Stream.Write(ADouble, 8);
        }

        /// <summary>
        /// Writes the 16 bytes produced by Guid.ToByteArray; ReadGUIDFromStream rebuilds the value
        /// with the Guid(byte[]) constructor, which takes the same byte layout.
        /// </summary>
        public static void WriteGUIDToStream(TStream Stream, Guid AGUID)
        {
            unsafe
            {
                byte[] buffer = AGUID.ToByteArray();
                // sizeof(Guid) is 16, and taking the size of that struct needs the unsafe context.
                Stream.Write(buffer, sizeof(Guid));
            }
        }

        /// <summary>
        /// Writes 32 consecutive bytes in the order MinX, MinY, MaxX, MaxY, which is the order
        /// ReadExtentsFromStream assigns them.
        /// </summary>
        public static void WriteExtentsToStream(TStream Stream, double MinX, double MinY, double MaxX, double MaxY)
        {
            Stream.Write(MinX, 8);
            Stream.Write(MinY, 8);
            Stream.Write(MaxX, 8);
            Stream.Write(MaxY, 8);
        }

        /// <summary>
        /// Writes 16 bytes, X then Y, matching ReadXYFromStream.
        /// </summary>
        public static void WriteXYToStream(TStream Stream, double X, double Y)
        {
            Stream.Write(X, 8);
            Stream.Write(Y, 8);
        }

        /// <summary>
        /// Writes 24 bytes, X, Y, then Z, matching ReadXYZFromStream.
        /// </summary>
        public static void WriteXYZToStream(TStream Stream, double X, double Y, double Z)
        {
            Stream.Write(X, 8);
            Stream.Write(Y, 8);
            Stream.Write(Z, 8);
        }

        /// <summary>
        /// Reads 8 bytes into iInt64. Unlike the other readers, its error message does not give the
        /// number of missing bytes.
        /// </summary>
        public static long ReadInt64FromStream(TStream Stream)
        {
            int iBytesRead;

            long iInt64 = 0;
            iBytesRead = Stream.Read(ref iInt64, 8);
            if (iBytesRead < 8)
            {
                throw new EStreamError("Not enough bytes read from stream");
            }
            return iInt64;
        }

        public static int ReadIntegerFromStream(TStream Stream)
        {
            int iBytesRead;

            int iInteger = 0;
            iBytesRead = Stream.Read(ref iInteger, 4);
            // The message reports the shortfall; for example, if only 3 of 4 bytes arrive it reads
            // '1 too few bytes read from stream'.
            if (iBytesRead < 4)
                throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) (4 - iBytesRead)});
            return iInteger;
        }

        /// <summary>
        /// Reads 2 bytes as a signed 16-bit value and reports the missing count when fewer arrive.
        /// </summary>
        public static short ReadSmallIntFromStream(TStream Stream)
        {
            int iBytesRead;

            short iSmallInt = 0;
            iBytesRead = Stream.Read(ref iSmallInt, 2);
            if (iBytesRead < 2)
                throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) (2 - iBytesRead)});
            return iSmallInt;
        }

        /// <summary>
        /// Same 2-byte read as ReadSmallIntFromStream, but the bytes are taken as an unsigned value
        /// from 0 to 65535.
        /// </summary>
        public static ushort ReadWordFromStream(TStream Stream)
        {
            int iBytesRead;

            ushort iWord = 0;
            iBytesRead = Stream.Read(ref iWord, 2);
            if (iBytesRead < 2)
                throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) (2 - iBytesRead)});
            return iWord;
        }

        public static uint ReadLongWordFromStream(TStream Stream)
        {
             int iBytesRead;

            uint iLongWord = 0;
            iBytesRead = Stream.Read(ref iLongWord, 4);
            if (iBytesRead < 4)
                throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) (4 - iBytesRead)});
            return iLongWord;
        }

        /// <summary>
        /// A one-byte read, so on an empty stream the message reports 1 missing byte.
        /// </summary>
        public static byte ReadByteFromStream(TStream Stream)
        {
            int iBytesRead;

            byte iByte = 0;
            iBytesRead = Stream.Read(ref iByte, 1);
            if (iBytesRead < 1)
                throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) (1 - iBytesRead)});
            return iByte;
        }

        public static bool ReadBooleanFromStream(TStream Stream)
        {
            int iBytesRead;
            bool ReadBooleanFromStreamResult;

            byte iByte = 0;
            iBytesRead = Stream.Read(ref iByte, 1);
            if (iBytesRead < 1)
                throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) (1 - iBytesRead)});
            // Any nonzero byte becomes true, so a stored 2 reads as true and only 0 reads as
            // false.
            ReadBooleanFromStreamResult = Convert.ToBoolean(iByte);
            return ReadBooleanFromStreamResult;
        }

        /// <summary>
        /// Reads 4 bytes, matching the size WriteSingleToStream writes.
        /// </summary>
        public static Single ReadSingleFromStream(TStream Stream)
        {
            int iBytesRead;

            Single iSingle = 0;
            iBytesRead = Stream.Read(ref iSingle, 4);
            if (iBytesRead < 4)
            {
                throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) (4 - iBytesRead)});
            }
            return iSingle;
        }

        /// <summary>
        /// Reads the 16-bit count, then count × 2 bytes decoded with Encoding.Unicode (UTF-16
        /// little-endian). A count of 0 returns an empty string without reading further.
        /// </summary>
        public static string ReadWideStringFromStream(TStream Stream)
        {
            int iBytesRead;

            ushort iLength = 0;
            byte[] aBuffer = new byte[0];
            string ReadWideStringFromStreamResult;

            string Result = "";

            iBytesRead = Stream.Read(ref iLength, 2);
            if (iBytesRead < 2)
                throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) (2 - iBytesRead)});

            if (Result.Length != iLength)
                Result = Result.PadRight(iLength);
            // aBuffer starts empty, so its new size is exactly iLength << 1 bytes; a count of 5
            // gives a 10-byte buffer.
            aBuffer = new byte[aBuffer.Length + (iLength << 1)];
            if (iLength >= 1)
            {
                iBytesRead = Stream.Read(ref aBuffer, iLength << 1);
                // Decoding happens before the short-read check, but when too few bytes arrived the
                // exception below replaces that result.
                Result = Encoding.Unicode.GetString(aBuffer);
                if (iBytesRead < (iLength << 1))
                    throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) ((iLength << 1) - iBytesRead)});
            }
            ReadWideStringFromStreamResult = Result;
            return ReadWideStringFromStreamResult;
        }

        /// <summary>
        /// Reads a string whose stored count must equal ALength. When the counts differ, it returns
        /// an empty string and leaves the stream just past the 2-byte prefix, so the characters
        /// stay unread.
        /// </summary>
        public static string ReadFixedLengthWideStringFromStream(TStream Stream, ushort ALength)
        {
            int iBytesRead;

            ushort iLength = 0;
            byte[] aBuffer = new byte[0];
            string ReadFixedLengthWideStringFromStreamResult;

            string Result = "";

            iBytesRead = Stream.Read(ref iLength, 2);
            if (iBytesRead < 2)
                throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) (2 - iBytesRead)});

            if (ALength != iLength)
                Result = @"";
            else
            {
                if (Result.Length != iLength)
                    Result = Result.PadRight(iLength);
                aBuffer = new byte[aBuffer.Length + (iLength << 1)];
                if (iLength >= 1)
                {
                    iBytesRead = Stream.Read(ref aBuffer, iLength << 1);
                    Result = Encoding.Unicode.GetString(aBuffer);
                    if (iBytesRead < (iLength << 1))
                    {
                        // The catch unwraps a RuntimeWrappedException to its wrapped object and
                        // stores that object in a field of the Borland System unit. It then
                        // rethrows the original EStreamError unchanged.
                        try
                        {
                            throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) ((iLength << 1) - iBytesRead)});
                        }
                        catch (System.Exception _ex)
                        {
                            var _ex2 = _ex is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)_ex).WrappedException : (object) _ex;
                            Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = _ex2;
                            throw;
                        }
                    }
                }
            }
            ReadFixedLengthWideStringFromStreamResult = Result;
            return ReadFixedLengthWideStringFromStreamResult;
        }

        public static Borland.Delphi.TDateTime ReadDateTimeFromStream(TStream Stream)
        {
            Borland.Delphi.Units.System.Error("Function ReadDateTimeFromStream not implemented");
            Borland.Delphi.TDateTime ReadDateTimeFromStreamResult = default(Borland.Delphi.TDateTime);
            return ReadDateTimeFromStreamResult;
        }

        /// <summary>
        /// Reads 8 bytes into a local double and returns it only after a full read.
        /// </summary>
        public static double ReadDoubleFromStream(TStream Stream)
        {
            int iBytesRead;

            Double ReadDoubleFromStreamResult = default(Double);

            double AfDouble = new double();
            iBytesRead = Stream.Read(ref AfDouble, 8);
            if (iBytesRead < 8)
                throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) (8 - iBytesRead)});
            ReadDoubleFromStreamResult = AfDouble;
            return ReadDoubleFromStreamResult;
        }

        public static Guid ReadGUIDFromStream(TStream Stream)
        {
            int iBytesRead;

            // The array is sized 16 so that it matches both sizeof(Guid) and the length the
            // Guid(byte[]) constructor requires.
            byte[] iBytes = new byte[16];
            Guid ReadGUIDFromStreamResult;

            var iGUID = new Guid();
            iBytesRead = 0;
            unsafe
            {
                iBytesRead = Stream.Read(ref iBytes, sizeof(Guid));
                // The Guid is built before the length check, but a short read still throws, so a
                // partly filled value is never returned.
                iGUID = new Guid(iBytes);
                if (iBytesRead < sizeof(Guid))
                {
                    throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) (sizeof(Guid) - iBytesRead)});
                }
            }
            ReadGUIDFromStreamResult = iGUID;
            return ReadGUIDFromStreamResult;
        }

        /// <summary>
        /// Reads four doubles in the order WriteExtentsToStream writes them. Each ref output is
        /// assigned right after its own read succeeds. If the third read fails, MinX and MinY
        /// already hold new values while MaxX and MaxY keep the caller's values.
        /// </summary>
        public static void ReadExtentsFromStream(TStream Stream, ref double MinX, ref double MinY, ref double MaxX, ref double MaxY)
        {
            int iBytesRead;

            double d = 0;
            double e = 0;
            iBytesRead = Stream.Read(ref d, 8);
            if (iBytesRead < 8)
                throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) (8 - iBytesRead)});
            MinX = d;

            double f = 0;
            double g = 0;
            iBytesRead = Stream.Read(ref e, 8);
            if (iBytesRead < 8)
                throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) (8 - iBytesRead)});
            MinY = e;

            iBytesRead = Stream.Read(ref f, 8);
            if (iBytesRead < 8)
                throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) (8 - iBytesRead)});
            MaxX = f;

            iBytesRead = Stream.Read(ref g, 8);
            if (iBytesRead < 8)
                throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) (8 - iBytesRead)});
            MaxY = g;
        }

        /// <summary>
        /// Reads X then Y, 8 bytes each. If the second read fails, X has already been assigned.
        /// </summary>
        public static void ReadXYFromStream(TStream Stream, ref double X, ref double Y)
        {
            int iBytesRead;

            double d = 0;
            double e = 0;
            iBytesRead = Stream.Read(ref d, 8);
            if (iBytesRead < 8)
                throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) (8 - iBytesRead)});
            X = d;

            iBytesRead = Stream.Read(ref e, 8);
            if (iBytesRead < 8)
                throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) (8 - iBytesRead)});
            Y = e;
        }
        /// <summary>
        /// Reads X, Y, then Z, 8 bytes each. Each output is set only after its own read passes the
        /// length check.
        /// </summary>
        public static void ReadXYZFromStream(TStream Stream, ref double X, ref double Y, ref double Z)
        {
            int iBytesRead;

            double d = 0;
            double e = 0;
            double f = 0;
            iBytesRead = Stream.Read(ref d, 8);
            if (iBytesRead < 8)
                throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) (8 - iBytesRead)});
            X = d;

            iBytesRead = Stream.Read(ref e, 8);
            if (iBytesRead < 8)
                throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) (8 - iBytesRead)});
            Y = e;

            iBytesRead = Stream.Read(ref f, 8);
            if (iBytesRead < 8)
                throw EStreamError.CreateFmt(((Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d)(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c)), @"%d too few bytes read from stream", new object[] { (System.Object) (8 - iBytesRead)});
            Z = f;
        }

        public static void InitializeStreamUtilsUnit()
        {
        }
    }
}

/*
 * Reads a binary file field by field through a BinaryReader opened on a path, turning fixed-order
 * runs of doubles, 32-bit integers, booleans, length-prefixed strings and raw bytes into model
 * objects. Each model method reads its fields in the order its object initializer lists them, so
 * reordering the initializer changes which bytes land in which property; PdnBinaryWriter writes
 * the same layouts in the same order. List readers take an optional count and read it from the
 * stream when none is passed, and the typed-list readers also check a tag that follows the count.
 * All methods share one stream position, so callers must call them in the order the fields occur
 * in the file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Model.Styles;
using Brimeto.Solvarix.Storage.Core.Types;
using StringAlignment = Brimeto.Solvarix.Storage.Core.Types.StringAlignment;


namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    /// <summary>
    /// The reader owns the file stream it opens, and disposing it closes that stream.
    /// </summary>
    public class PdnBinaryReader : BinaryReader
    {
        #region Constructor
        public PdnBinaryReader(string pdnPath) : base(File.OpenRead(pdnPath))
        {
            PdnPath = pdnPath;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Setting Position seeks the underlying file stream, so a caller can return to an offset
        /// it recorded earlier.
        /// </summary>
        public long Position
        {
            get
            {
                return BaseStream.Position;
            }
            set
            {
                BaseStream.Position = value;
            }
        }
        public string PdnPath { get; }
        public PdnVersion PdnVersion { get; private set; }
        #endregion

        #region Methods
        #region Basis Methods
        /// <summary>
        /// Reads a 32-bit version and stores it in PdnVersion; Enum.ToObject does not reject
        /// numbers with no named member, so an unknown value is kept as it is.
        /// </summary>
        public int ReadPdnVersion()
        {
            var value = ReadInt32();
            PdnVersion = (PdnVersion)Enum.ToObject(typeof(PdnVersion), value);
            return value;
        }
        /// <summary>
        /// Consumes 16 bytes; if fewer remain, ReadBytes returns a shorter array and the Guid
        /// constructor throws ArgumentException.
        /// </summary>
        public Guid ReadGuid()
        {
            var bytes = ReadBytes(16);
            return new Guid(bytes);
        }
        /// <summary>
        /// The layout is three 8-byte doubles and then a 32-bit Type, 28 bytes in all.
        /// </summary>
        public CoordinateModel ReadCoordinateXyz()
        {
            return new CoordinateModel
            {
                X = ReadDouble(),
                Y = ReadDouble(),
                Z = ReadDouble(),
                Type = ReadInt32()
            };
        }
        /// <summary>
        /// Reads only X and Y (16 bytes); Z and Type keep the model's defaults.
        /// </summary>
        public CoordinateModel ReadCoordinateXy()
        {
            return new CoordinateModel
            {
                X = ReadDouble(),
                Y = ReadDouble()
            };
        }
        /// <summary>
        /// Reads the minimum corner first and then the maximum corner, 32 bytes in all.
        /// </summary>
        public RectangleBoxModel ReadRectangleBox()
        {
            return new RectangleBoxModel
            {
                MinimumCoordinateModel = ReadCoordinateXy(),
                MaximumCoordinateModel = ReadCoordinateXy()
            };
        }
        /// <summary>
        /// The 32-bit value is packed ARGB with alpha in the high byte, the same form Color.ToArgb
        /// produces on the writing side.
        /// </summary>
        public Color ReadColor()
        {
            return Color.FromArgb(ReadInt32());
        }
        /// <summary>
        /// Reads latitude, longitude and altitude as three doubles, 24 bytes.
        /// </summary>
        public EarthCoordinateModel ReadEarthCoordinateLla()
        {
            return new EarthCoordinateModel
            {
                Latitude = ReadDouble(),
                Longitude = ReadDouble(),
                Altitude = ReadDouble()
            };
        }
        /// <summary>
        /// When count is null, the next int32 in the stream is used as the count; a zero or
        /// negative count gives an empty list and reads nothing more.
        /// </summary>
        public List<int> ReadIntValueList(int? count = null)
        {
            count ??= ReadInt32();
            var intValueList = new List<int>();
            for (var i = 0; i < count; i++)
            {
                intValueList.Add(ReadInt32());
            }
            return intValueList;
        }
        public List<double> ReadDoubleValueList(int? count = null)
        {
            count ??= ReadInt32();
            var doubleValueList = new List<double>();
            for (var i = 0; i < count; i++)
            {
                doubleValueList.Add(ReadDouble());
            }
            return doubleValueList;
        }
        /// <summary>
        /// Uses the same count rule as ReadIntValueList; each string is length-prefixed in the form
        /// BinaryReader.ReadString expects.
        /// </summary>
        public List<string> ReadStringValueList(int? count = null)
        {
            count ??= ReadInt32();
            var stringValueList = new List<string>();
            for (var i = 0; i < count; i++)
            {
                stringValueList.Add(ReadString());
            }
            return stringValueList;
        }
        /// <summary>
        /// The field order must match PdnBinaryWriter.Write(TextSpecification); the two alignment
        /// ints are range-checked with different defaults, while Mode is cast without a check.
        /// </summary>
        public TextSpecification ReadTextSpecification()
        {
            return new TextSpecification
            {
                Alignment = IntToStringAlignment(ReadInt32(), StringAlignment.Near),
                Angle = ReadDouble(),
                BackgroundColor = ReadColor(),
                Bold = ReadBoolean(),
                DataVersion = ReadInt32(),
                FontName = ReadString(),
                ForegroundColor = ReadColor(),
                Height = ReadDouble(),
                Italic = ReadBoolean(),
                LineAlignment = IntToStringAlignment(ReadInt32(), StringAlignment.Far),
                Mode = (TextMode)ReadInt32(),
                Text = ReadString(),
                Underline = ReadBoolean()
            };
        }
        /// <summary>
        /// Accepts only 0, 1 and 2; for example, 5 or -1 falls back to defaultValue, so a bad
        /// Alignment becomes Near and a bad LineAlignment becomes Far.
        /// </summary>
        private StringAlignment IntToStringAlignment(int value, StringAlignment defaultValue)
        {
            if (value > -1 && value < 3)
            {
                return (StringAlignment)value;
            }
            return defaultValue;
        }
        /// <summary>
        /// Reads count times 28 bytes; without a count argument, the leading int32 written by
        /// WriteCoordinateXyzList is used.
        /// </summary>
        public List<CoordinateModel> ReadCoordinateXyzList(int? count = null)
        {
            count ??= ReadInt32();
            var coordinatesList = new List<CoordinateModel>();
            for (var i = 0; i < count; i++)
            {
                coordinatesList.Add(ReadCoordinateXyz());
            }
            return coordinatesList;
        }
        /// <summary>
        /// Skips count bytes forward from the current position; on a stream that cannot seek,
        /// nothing is skipped and the position stays where it was.
        /// </summary>
        public void DropBytes(long count)
        {
            if (BaseStream.CanSeek)
            {
                BaseStream.Seek(count, SeekOrigin.Current);
            }
        }
        #endregion

        #region Extended Methods (Model to Multi Model)
        /// <summary>
        /// A stored length of zero or less yields null rather than an empty array, so an empty
        /// array written by WriteDataWithStartingLength reads back as null.
        /// </summary>
        public byte[] ReadDataWithStartingLength()
        {
            var count = ReadInt32();
            if (count <= 0)
                return null;

            // Clamps the length to the bytes left in the stream; for example, a stored length of
            // 100 with 40 bytes remaining reads 40.
            if (BaseStream.CanSeek)
            {
                var remaining = Math.Max(0L, BaseStream.Length - BaseStream.Position);
                count = (int)Math.Min(count, remaining);
            }

            return ReadBytes(count);
        }
        /// <summary>
        /// The int32 after the count is a type tag, and 7 marks doubles; on any other tag, null is
        /// returned after only the two header ints have been consumed, so the elements stay unread.
        /// </summary>
        public List<double> ReadDataWithStartingLengthAndTypeDouble()
        {
            var count = ReadInt32();
            var type = ReadInt32();
            if (type != 7) return null;
            var list = new List<double>();
            for (var i = 0; i < count; i++)
            {
                list.Add(ReadDouble());
            }
            return list;
        }
        /// <summary>
        /// Tag 3 marks 32-bit integers, and a mismatched tag behaves as in the double variant.
        /// </summary>
        public List<int> ReadDataWithStartingLengthAndTypeInt()
        {
            var count = ReadInt32();
            var type = ReadInt32();
            if (type != 3) return null;
            var list = new List<int>();
            for (var i = 0; i < count; i++)
            {
                list.Add(ReadInt32());
            }
            return list;
        }
        /// <summary>
        /// Tag 0 marks booleans, which are one byte each.
        /// </summary>
        public List<bool> ReadDataWithStartingLengthAndTypeBool()
        {
            var count = ReadInt32();
            var type = ReadInt32();
            if (type != 0) return null;
            var list = new List<bool>();
            for (var i = 0; i < count; i++)
            {
                list.Add(ReadBoolean());
            }
            return list;
        }
        /// <summary>
        /// Tag 9 marks length-prefixed strings.
        /// </summary>
        public List<string> ReadDataWithStartingLengthAndTypeString()
        {
            var count = ReadInt32();
            var type = ReadInt32();
            if (type != 9) return null;
            var list = new List<string>();
            for (var i = 0; i < count; i++)
            {
                list.Add(ReadString());
            }
            return list;
        }
        /// <summary>
        /// Reads Name, Height, Rotation and Width, then two alignments cast without the range check
        /// that ReadTextSpecification applies.
        /// </summary>
        public MacroRectangleModel ReadMacroRectangle()
        {
            return new MacroRectangleModel
            {
                Name = ReadString(),
                Height = ReadDouble(),
                Rotation = ReadDouble(),
                Width = ReadDouble(),
                XAlignment = (StringAlignment)ReadInt32(),
                YAlignment = (StringAlignment)ReadInt32()
            };
        }
        #endregion
        #endregion
    }
}

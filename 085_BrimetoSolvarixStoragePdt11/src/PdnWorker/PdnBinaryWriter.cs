/*
 * Writes the binary layouts that PdnBinaryReader reads, through a BinaryWriter that creates or
 * truncates the file at the given path. Each model overload writes its fields in the reader's
 * order, and several of them replace null input with an empty string, an empty array or a default
 * model so that the output keeps its shape. List overloads write a count and, when asked, a type
 * tag after it, which the reader's typed-list methods check. The version written is fixed rather
 * than taken from any file that was read.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Model.Styles;


namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    /// <summary>
    /// Disposing the writer flushes and closes the file stream it opened.
    /// </summary>
    public class PdnBinaryWriter : BinaryWriter
    {
        #region Constructor
        /// <summary>
        /// FileMode.Create overwrites an existing file, so its previous contents are lost.
        /// </summary>
        public PdnBinaryWriter(string pdnPath) : base(File.Open(pdnPath, FileMode.Create, FileAccess.Write))
        {
            PdnPath = pdnPath;
        }
        #endregion

        #region Properties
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
        /// <summary>
        /// Always V4002, unlike the reader, which takes its version from the file.
        /// </summary>
        public PdnVersion PdnVersion => PdnVersion.V4002;
        #endregion

        #region Methods
        #region Basis Methods
        /// <summary>
        /// Writes the version as a 32-bit integer, the form ReadPdnVersion expects.
        /// </summary>
        public void WritePdnVersion()
        {
            var value = (int)PdnVersion;
            Write(value);
        }
        /// <summary>
        /// A null array is written as length 0 with no bytes, and the reader returns null for that
        /// length.
        /// </summary>
        public void WriteDataWithStartingLength(byte[] data)
        {
            if (data == null)
                data = new byte[0];

            Write(data.Length);
            Write(data);
        }
        /// <summary>
        /// The base Write(string) throws ArgumentNullException on null, so null is stored as an
        /// empty string and reads back as an empty string. Every string write in this class goes
        /// through this override, including those inside the model overloads.
        /// </summary>
        public override void Write(string value)
        {
            if (value == null)
                value = string.Empty;

            base.Write(value);
        }
        /// <summary>
        /// Stores Color.ToArgb, the 32-bit form that ReadColor turns back into a Color.
        /// </summary>
        public void Write(Color color)
        {
            var value = color.ToArgb();
            Write(value);
        }
        /// <summary>
        /// The field order must stay in step with ReadTextSpecification; the alignments and Mode
        /// are written as plain int32 casts.
        /// </summary>
        public void Write(TextSpecification textSpecification)
        {
            Write((int)textSpecification.Alignment);
            Write(textSpecification.Angle);
            Write(textSpecification.BackgroundColor);
            Write(textSpecification.Bold);
            Write(textSpecification.DataVersion);
            Write(textSpecification.FontName);
            Write(textSpecification.ForegroundColor);
            Write(textSpecification.Height);
            Write(textSpecification.Italic);
            Write((int)textSpecification.LineAlignment);
            Write((int)textSpecification.Mode);
            // Replaces a null Text on the caller's object itself, not only in the output.
            if (textSpecification.Text == null)
                textSpecification.Text = string.Empty;

            Write(textSpecification.Text);
            Write(textSpecification.Underline);
        }
        /// <summary>
        /// A null model is written with a new CoordinateModel's default values, so the record is
        /// still 28 bytes.
        /// </summary>
        public void WriteCoordinateXyz(CoordinateModel coordinateModel)
        {
            if (coordinateModel == null)
                coordinateModel = new CoordinateModel();

            Write(coordinateModel.X);
            Write(coordinateModel.Y);
            Write(coordinateModel.Z);
            Write(coordinateModel.Type);
        }
        /// <summary>
        /// The list must not be null; Count is written first so that ReadCoordinateXyzList can read
        /// it back without a count argument.
        /// </summary>
        public void WriteCoordinateXyzList(List<CoordinateModel> coordinateModelList)
        {
            Write(coordinateModelList.Count);
            foreach (var item in coordinateModelList)
            {
                WriteCoordinateXyz(item);
            }
        }
        /// <summary>
        /// Writes only X and Y and expects a non-null model.
        /// </summary>
        public void WriteCoordinateXy(CoordinateModel coordinateModel)
        {
            Write(coordinateModel.X);
            Write(coordinateModel.Y);
        }
        public void Write(RectangleBoxModel rectangleBox)
        {
            WriteCoordinateXy(rectangleBox.MinimumCoordinateModel);
            WriteCoordinateXy(rectangleBox.MaximumCoordinateModel);
        }
        #endregion

        #region Extended Methods (Model to Multi Model)
        public void Write(MacroRectangleModel macroRectangle)
        {
            Write(macroRectangle.Name);
            Write(macroRectangle.Height);
            Write(macroRectangle.Rotation);
            Write(macroRectangle.Width);
            Write((int)macroRectangle.XAlignment);
            Write((int)macroRectangle.YAlignment);
        }
        /// <summary>
        /// With writeCount false, the caller must later pass the count to ReadDoubleValueList. For
        /// example, {1.5, 2.0} with writeBasicType true writes 2, then 7, then two doubles, 24
        /// bytes in all, which ReadDataWithStartingLengthAndTypeDouble reads back.
        /// </summary>
        public void Write(List<double> list, bool writeBasicType = false, bool writeCount = true)
        {
            if (list == null)
            {
                // A null list is written as count 0, plus the tag if asked, so the header keeps
                // its shape.
                if (writeCount)
                    Write(0);
                if (writeBasicType)
                    Write(7);//BT_FLOAT8
                return;
            }
            if (writeCount)
                Write(list.Count);

            if (writeBasicType)
                Write(7);//BT_FLOAT8

            foreach (var item in list)
            {
                Write(item);
            }
        }
        /// <summary>
        /// Unlike the double overload, this one always writes the count; the tag follows it,
        /// matching the reader's count-then-type order.
        /// </summary>
        public void Write(List<string> list, bool writeBasicType = false)
        {
            if (list == null)
            {
                Write(0);
                if (writeBasicType)
                    Write(9);//BT_NPSTRING
                return;
            }
            Write(list.Count);
            if (writeBasicType)
                Write(9);//BT_NPSTRING

            foreach (var item in list)
            {
                Write(item);
            }
        }
        public void Write(List<int> list, bool writeBasicType = false)
        {
            if (list == null)
            {
                Write(0);
                if (writeBasicType)
                    Write(3);//BT_INT32
                return;
            }
            Write(list.Count);
            if (writeBasicType)
                Write(3);//BT_INT32

            foreach (var item in list)
            {
                Write(item);
            }
        }
        /// <summary>
        /// Each bool takes one byte.
        /// </summary>
        public void Write(List<bool> list, bool writeBasicType = false)
        {
            if (list == null)
            {
                Write(0);
                if (writeBasicType)
                    Write(0);//BT_BOOL
                return;
            }
            Write(list.Count);
            if (writeBasicType)
                Write(0);//BT_BOOL

            foreach (var item in list)
            {
                Write(item);
            }
        }
        /// <summary>
        /// Writes the 16 raw bytes with no length prefix; ToByteArray uses the same byte order as
        /// the Guid(byte[]) constructor in ReadGuid.
        /// </summary>
        public void Write(System.Guid guid)
        {
            var bytesOfGuid = guid.ToByteArray();
            Write(bytesOfGuid);
        }
        /// <summary>
        /// A null value is written with a new EarthCoordinateModel's default latitude, longitude
        /// and altitude, 24 bytes in all.
        /// </summary>
        public void Write(EarthCoordinateModel earthCoordinate)
        {
            if (earthCoordinate == null)
                earthCoordinate = new EarthCoordinateModel();

            Write(earthCoordinate.Latitude);
            Write(earthCoordinate.Longitude);
            Write(earthCoordinate.Altitude);
        }
        #endregion
        #endregion
    }
}

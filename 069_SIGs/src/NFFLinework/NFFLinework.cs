#if WITH_MISSING_UNITS // these linework entities derive from TNFFLineworkEntity, whose unit source is not in this part
namespace NFFLinework
{
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using NFFTypes;
    using System;
    using System.Runtime.InteropServices;
    
    
    [Borland.Delphi.TUnitNameAttribute("NFFLinework")]
    public partial class TNFFLineworkPointEntity : TNFFGuidableLineworkEntity
    {
        
        public double X;
        
        public double Y;
        
        public double Z;

        public TNFFLineworkPointEntity(int AColour, double AX, double AY, double AZ) : 
                base(AColour)
        {
            this.X = AX;
            this.Y = AY;
            this.Z = AZ;
        }
        
        public override void InitObject()
        {
            base.InitObject();
            ub = NFFTypes.TNFFLineWorkElementType.kNFFLineWorkPointElement;
        }
        
        public override void Assign(NFFLinework.TNFFLineworkEntity Entity)
        {
            base.Assign(Entity);
            // Entity must be a TNFFLineworkPointEntity; any other entity type makes the cast throw
            // after the base fields have already been copied.
            this.X = ((NFFLinework.TNFFLineworkPointEntity)(Entity)).X;
            this.Y = ((NFFLinework.TNFFLineworkPointEntity)(Entity)).Y;
            this.Z = ((NFFLinework.TNFFLineworkPointEntity)(Entity)).Z;
        }
        
        public override void DumpToText(NFFTypes.TTextDumpStream Stream, [System.Runtime.InteropServices.InAttribute()] double OriginX, [System.Runtime.InteropServices.InAttribute()] double OriginY)
        {
            if ( !(Is3D) )
            {
                Is3D = false;
            }
            Stream.WriteLine(Borland.Vcl.Units.SysUtils.Format("%s", new object[] {
                            TNFFLineworkEntity.ClassName(((NFFLinework.TNFFLineworkPointEntity.PointEntityClassRef)(Borland.Delphi.Units.System.GetMetaFromObject(this))))}), false);
            // Unindent sits in finally so a failed write still leaves the dump indentation
            // balanced.
            Stream.Indent();
            try
            {
                Stream.WriteColour(uc);
                Stream.WriteCoord(this.X, this.Y, OriginX, OriginY, "", false);
                if ( Is3D )
                {
                    Stream.WriteElevation(this.Z);
                }
            }
            finally
            {
                Stream.Unindent();
            }
        }
        
        public override void SaveToNFFStream(Borland.Vcl.TStream Stream, [System.Runtime.InteropServices.InAttribute()] double OriginX, [System.Runtime.InteropServices.InAttribute()] double OriginY, NFFTypes.TNFFFileVersion FileVersion)
        {
            ushort GuidanceID;
            byte TempByte;
            if ( !(Is3D) )
            {
                Is3D = false;
            }
            // Field order here must match LoadFromNFFStream: optional guidance ID, colour, flag
            // byte, coordinate, optional elevation.
            WriteEntityTypeAndFlagsToNFFStream(Stream, FileVersion);
            if ( this.a != -1 )
            {
                GuidanceID = ((ushort)(this.a));
                Stream.Write(GuidanceID, 2);
            }
            NFFUtils.Units.NFFUtils.WriteColourToStream(Stream, uc);
            TempByte = ue;
            Stream.Write(TempByte, 1);
            NFFUtils.Units.NFFUtils.WriteCoordToStream(Stream, this.X, this.Y, OriginX, OriginY);
            if ( Is3D )
            {
                NFFUtils.Units.NFFUtils.WriteElevationToStream(Stream, this.Z);
            }
            if ( IsCrossSloped )
            {
                Borland.Delphi.Units.System.Assert("Points cannot have cross slope information", "C:\\Dev v7.6-CYRAREX\\svo\\NFFLinework.pas", 1373);
            }
        }
        
        public override void LoadFromNFFStream(Borland.Vcl.TStream Stream, [System.Runtime.InteropServices.InAttribute()] double OriginX, [System.Runtime.InteropServices.InAttribute()] double OriginY, bool HasGuidanceID, NFFTypes.TNFFFileVersion FileVersion)
        {
            int FlagBytesRead;
            int IdBytesRead;
            ushort TempUShort = 0;
            byte TempByte = 0;
            if ( HasGuidanceID )
            {
                IdBytesRead = Stream.Read(ref TempUShort, 2);
                if ( IdBytesRead < 2 )
                {
                    throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                    (2 - IdBytesRead)});
                }
                this.a = TempUShort;
            }
            uc = NFFUtils.Units.NFFUtils.ReadColourFromStream(Stream);
            FlagBytesRead = Stream.Read(ref TempByte, 1);
            if ( FlagBytesRead < 1 )
            {
                throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                (1 - FlagBytesRead)});
            }
            ue = TempByte;
            NFFUtils.Units.NFFUtils.ReadCoordFromStream(Stream, ref this.X, ref this.Y, OriginX, OriginY);
            // Z is read only when bit 1 is set; otherwise it becomes nullreal.
            if ( (ud & 1) != 0 )
            {
                this.Z = NFFUtils.Units.NFFUtils.ReadFixedPoint32FromStream(Stream);
            }
            else
            {
                this.Z = Pas_DECL.Units.Pas_DECL.nullreal;
            }
            if ( IsCrossSloped )
            {
                Borland.Delphi.Units.System.Assert("Points cannot have cross slope information", "C:\\Dev v7.6-CYRAREX\\svo\\NFFLinework.pas", 1340);
            }
        }
        
        public override void SaveToStream(Borland.Vcl.TStream Stream)
        {
            base.SaveToStream(Stream);
            StreamUtils.Units.StreamUtils.WriteXYZToStream(Stream, this.X, this.Y, this.Z);
        }
        
        public override void LoadFromStream(Borland.Vcl.TStream Stream)
        {
            base.LoadFromStream(Stream);
            StreamUtils.Units.StreamUtils.ReadXYZFromStream(Stream, ref this.X, ref this.Y, ref this.Z);
        }
        
        public override NFFLinework.TNFFBoundingBox BoundingBox()
        {
            // A point yields a zero-size box at its own location.
            NFFLinework.TNFFBoundingBox Result = NFFLinework.Units.NFFLinework.NFFBoundingBox(this.X, this.Y, this.X, this.Y);
            return Result;
        }
        
        public override bool HasValidHeight()
        {
            // Valid when null heights are allowed or Z holds a real elevation rather than
            // nullreal.
            bool Result = (ControlFlag_NullHeightAllowed || (this.Z != Pas_DECL.Units.Pas_DECL.nullreal));
            return Result;
        }
        
        static TNFFLineworkPointEntity()
        {
            // Forces the unit's class constructor to run first, so unit-level values such as
            // nullreal are set before any instance is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NFFLinework.Units.NFFLinework).TypeHandle);
        }

        public TNFFLineworkPointEntity()
        {
        }

        public TNFFLineworkPointEntity(int AColour) : 
                base(AColour)
        {
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("NFFLinework")]
    public class TNFFLineworkTextEntity : TNFFLineworkEntity
    {
        
        public double X;
        
        public double Y;
        
        public double Z;
        
        public string Text;
        
        public double Orientation;
        
        public double Size;
        
        public string FontName;
        
        public Borland.Vcl.TFontStyles Styles;
        
        public ushort Format;
        
        public double extMinX;
        
        public double extMinY;
        
        public double extMaxX;
        
        public double extMaxY;

        public override void InitObject()
        {
            base.InitObject();
            ub = NFFTypes.TNFFLineWorkElementType.kNFFLineWorkTextElement;
        }
        
        public TNFFLineworkTextEntity(int AColour, double AX, double AY, double AZ, string AText, double AOrientation, double ASize, string AFontName, Borland.Vcl.TFontStyles AStyles, ushort AFormat, double AextMinX, double AextMinY, double AextMaxX, double AextMaxY) : 
                base(AColour)
        {
            this.X = AX;
            this.Y = AY;
            this.Z = AZ;
            Text = AText;
            Orientation = AOrientation;
            Size = ASize;
            FontName = AFontName;
            Styles = AStyles;
            Format = AFormat;
            extMinX = AextMinX;
            extMinY = AextMinY;
            extMaxX = AextMaxX;
            extMaxY = AextMaxY;
        }
        
        public override void Assign(NFFLinework.TNFFLineworkEntity Entity)
        {
            base.Assign(Entity);
            // Entity must be a TNFFLineworkTextEntity, or the cast throws after base.Assign has
            // already run.
            this.X = ((NFFLinework.TNFFLineworkTextEntity)(Entity)).X;
            this.Y = ((NFFLinework.TNFFLineworkTextEntity)(Entity)).Y;
            this.Z = ((NFFLinework.TNFFLineworkTextEntity)(Entity)).Z;
            Text = ((NFFLinework.TNFFLineworkTextEntity)(Entity)).Text;
            Orientation = ((NFFLinework.TNFFLineworkTextEntity)(Entity)).Orientation;
            Size = ((NFFLinework.TNFFLineworkTextEntity)(Entity)).Size;
            FontName = ((NFFLinework.TNFFLineworkTextEntity)(Entity)).FontName;
            Styles = ((NFFLinework.TNFFLineworkTextEntity)(Entity)).Styles;
            Format = ((NFFLinework.TNFFLineworkTextEntity)(Entity)).Format;
            extMinX = ((NFFLinework.TNFFLineworkTextEntity)(Entity)).extMinX;
            extMinY = ((NFFLinework.TNFFLineworkTextEntity)(Entity)).extMinY;
            extMaxX = ((NFFLinework.TNFFLineworkTextEntity)(Entity)).extMaxX;
            extMaxY = ((NFFLinework.TNFFLineworkTextEntity)(Entity)).extMaxY;
        }
        
        public override void SaveToStream(Borland.Vcl.TStream Stream)
        {
            ushort TempFormat;
            byte[] TempStyles;
            base.SaveToStream(Stream);
            StreamUtils.Units.StreamUtils.WriteXYZToStream(Stream, this.X, this.Y, this.Z);
            StreamUtils.Units.StreamUtils.WriteWideStringToStream(Stream, Text);
            double TempOrientation = Orientation;
            Stream.Write(TempOrientation, 8);
            double TempSize = Size;
            Stream.Write(TempSize, 8);
            StreamUtils.Units.StreamUtils.WriteWideStringToStream(Stream, FontName);
            // The styles are prefixed with a length byte of 1, so the serialised set must fit in
            // one byte.
            Stream.Write(((byte)(1)), 1);
            TempStyles = Borland.Vcl.Units.WinUtils.StructureToBytes(Styles);
            Stream.WriteBuffer(TempStyles, ((TempStyles != null) ? TempStyles.Length : 0));
            TempFormat = Format;
            Stream.Write(TempFormat, 2);
            StreamUtils.Units.StreamUtils.WriteExtentsToStream(Stream, extMinX, extMinY, extMaxX, extMaxY);
        }
        
        public override void LoadFromStream(Borland.Vcl.TStream Stream)
        {
            int FormatBytesRead;
            int OrientationBytesRead;
            int SizeBytesRead;
            int StyleLengthBytesRead;
            base.LoadFromStream(Stream);
            StreamUtils.Units.StreamUtils.ReadXYZFromStream(Stream, ref this.X, ref this.Y, ref this.Z);
            Text = StreamUtils.Units.StreamUtils.ReadWideStringFromStream(Stream);
            int LengthBytes;
            byte[] TempStyles = null;
            double TempOrientation = 0;
            OrientationBytesRead = Stream.Read(ref TempOrientation, 8);
            double TempSize = 0;
            if ( OrientationBytesRead < 8 )
            {
                throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                (8 - OrientationBytesRead)});
            }
            else
            {
                Orientation = TempOrientation;
            }
            SizeBytesRead = Stream.Read(ref TempSize, 8);
            byte TempByte = 0;
            if ( SizeBytesRead < 8 )
            {
                throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                (8 - SizeBytesRead)});
            }
            else
            {
                Size = TempSize;
            }
            FontName = StreamUtils.Units.StreamUtils.ReadWideStringFromStream(Stream);
            // Read order mirrors SaveToStream: XYZ, text, orientation, size, font name, style
            // length, style bytes, format, extents.
            StyleLengthBytesRead = Stream.Read(ref TempByte, 1);
            if ( StyleLengthBytesRead < 1 )
            {
                throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                (1 - StyleLengthBytesRead)});
            }
            // The length byte sizes the buffer exactly; with a zero length an empty array is read
            // and converted.
            LengthBytes = TempByte;
            {
                byte[] SetLengthArray;
                byte[] SetLengthResult;
                int SetLengthCount;
                int SetLengthCopyCount;
                SetLengthArray = TempStyles;
                SetLengthCount = LengthBytes;
                if ( SetLengthCount < 0 )
                {
                    SetLengthCount = 0;
                }
                // TempStyles is still null at this point, so the result is simply a new zeroed
                // array of LengthBytes bytes.
                SetLengthResult = new byte[SetLengthCount];
                if ( (LengthBytes > 0) && (SetLengthArray != null) )
                {
                    SetLengthCopyCount = SetLengthArray.Length;
                    if ( SetLengthCopyCount > LengthBytes )
                    {
                        SetLengthCopyCount = LengthBytes;
                    }
                    if ( SetLengthCopyCount > 0 )
                    {
                        System.Array.Copy(SetLengthArray, SetLengthResult, SetLengthCopyCount);
                    }
                }
                TempStyles = SetLengthResult;
            }
            // ReadBuffer is used here rather than Read, so a short style block raises instead of
            // being handled by the byte-count checks used elsewhere.
            Stream.ReadBuffer(TempStyles, LengthBytes);
            Styles = ((Borland.Vcl.TFontStyles)(Borland.Vcl.Units.WinUtils.BytesToStructure(TempStyles, typeof(Borland.Vcl.TFontStyles))));
            ushort TempFormat = 0;
            FormatBytesRead = Stream.Read(ref TempFormat, 2);
            if ( FormatBytesRead < 2 )
            {
                throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                (2 - FormatBytesRead)});
            }
            Format = TempFormat;
            StreamUtils.Units.StreamUtils.ReadExtentsFromStream(Stream, ref extMinX, ref extMinY, ref extMaxX, ref extMaxY);
        }
        
        public string ReplaceChars(string Text)
        {
            string Result = Text;
            return Result;
        }
        
        public override NFFLinework.TNFFBoundingBox BoundingBox()
        {
            // Text entities always report a zero box at the origin, whatever their extents fields
            // hold.
            NFFLinework.TNFFBoundingBox Result = NFFLinework.Units.NFFLinework.NFFBoundingBox(0, 0, 0, 0);
            return Result;
        }
        
        /// <summary>
        /// Builds label text for DXF export, wrapped in a literal backslash-zero at both ends, so
        /// empty or null Text yields two of them back to back.
        /// </summary>
        public string DXFSafeText()
        {
            int C;
            char Ch;
            int StopIndex;
            int Index;
            string Result = "\\0";
            int I = 1;
            StopIndex = ((Text != null) ? Text.Length : 0);
            Index = I;
            if ( StopIndex >= Index )
            {
                // The do-while exits when Index reaches Length + 1, so every character from 1 to
                // Length is visited once; the guard above skips the loop for empty text.
                StopIndex += 1;
                do
                {
                    Ch = Text[(Index - 1)];
                    C = Convert.ToInt32(Ch);
                    // Control characters become a caret plus the character 64 higher, e.g. tab (9)
                    // becomes "^I" and line feed (10) becomes "^J".
                    if ( C < 32 )
                    {
                        Result = Borland.Vcl.Units.SysUtils.Format("%s^%s", new object[] {
                                        Result,
                                        ((char)((C + 64)))});
                    }
                    else if ( Ch == '%' )
                    {
                        Result = (Result + "%%%");
                    }
                    else if ( Ch == '^' )
                    {
                        // A literal caret is followed by a space so it cannot be read as the start
                        // of a control-character escape.
                        Result = (Result + "^ ");
                    }
                    else if ( C >= 126 )
                    {
                        // The paired codes map one pair to each DXF percent escape: 127 or 176 to
                        // "%%d", 128 or 177 to "%%p", 129 or 216 to "%%c".
                        if ( (C == 127) || (C == 176) )
                        {
                            Result = (Result + "%%d");
                        }
                        else if ( (C == 128) || (C == 177) )
                        {
                            Result = (Result + "%%p");
                        }
                        else if ( (C == 129) || (C == 216) )
                        {
                            Result = (Result + "%%c");
                        }
                        else
                        {
                            // Any other character here is written as "%%" followed by its
                            // three-digit character code.
                            Result = (Result + "%%" + C.ToString("000"));
                        }
                    }
                    else
                    {
                        Result = (Result + Borland.Delphi.Units.System.CharToString(((char)(C))));
                    }
                    Index += 1;
                }
                while ( Index != StopIndex );
            }
            Result = (Result + "\\0");
            return Result;
        }
        
        public override bool HasValidHeight()
        {
            // Text entities always count as having a valid height.
            bool Result = true;
            return Result;
        }
        
        static TNFFLineworkTextEntity()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NFFLinework.Units.NFFLinework).TypeHandle);
        }

        public TNFFLineworkTextEntity()
        {
        }

        public TNFFLineworkTextEntity(int AColour) : 
                base(AColour)
        {
        }
    }
}
#endif
namespace PlotType
{
    using System;
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
    [Borland.Delphi.TUnitNameAttribute("PlotType")]
    public struct text_format_rec
    {

        public text_position_type posn;
        
        public text_just_type Justification;
        
        public text_wrap_type wrap;
        
        public text_greek_type greek;

        static text_format_rec()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PlotType.Units.PlotType).TypeHandle);
        }
    }
}
#if WITH_MISSING_UNITS // these linework entities derive from TNFFLineworkEntity, whose unit source is not in this part
namespace NFFLinework
{
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using NFFTypes;
    using System;
    using System.Runtime.InteropServices;
    
    
    [Borland.Delphi.TUnitNameAttribute("NFFLinework")]
    public partial class TNFFLineworkCircleEntity : TNFFGuidableLineworkEntity
    {
        
        public double X;
        
        public double Y;
        
        public double Z;
        
        public double Radius;
        
        public double LeftCrossSlope;
        
        public double RightCrossSlope;

        public TNFFLineworkCircleEntity(int AColour, double AX, double AY, double AZ, double ARadius) : 
                base(AColour)
        {
            this.X = AX;
            this.Y = AY;
            this.Z = AZ;
            Radius = ARadius;
        }
        
        public override void Assign(NFFLinework.TNFFLineworkEntity Entity)
        {
            NFFLinework.TNFFLineworkCircleEntity Circle;
            base.Assign(Entity);
            // Entity must be a TNFFLineworkCircleEntity, or the cast throws after base.Assign has
            // already run.
            Circle = ((NFFLinework.TNFFLineworkCircleEntity)(Entity));
            this.X = Circle.X;
            this.Y = Circle.Y;
            this.Z = Circle.Z;
            Radius = Circle.Radius;
            LeftCrossSlope = Circle.LeftCrossSlope;
            RightCrossSlope = Circle.RightCrossSlope;
        }
        
        public override void InitObject()
        {
            base.InitObject();
            ub = NFFTypes.TNFFLineWorkElementType.kNFFLineWorkCircleElement;
            // Cross slopes start as nullreal so an entity that never loads any does not report a
            // slope of zero.
            LeftCrossSlope = Pas_DECL.Units.Pas_DECL.nullreal;
            RightCrossSlope = Pas_DECL.Units.Pas_DECL.nullreal;
        }
        
        public override void DumpToText(NFFTypes.TTextDumpStream Stream, [System.Runtime.InteropServices.InAttribute()] double OriginX, [System.Runtime.InteropServices.InAttribute()] double OriginY)
        {
            if ( !(Is3D) )
            {
                Is3D = false;
            }
            if ( !(IsCrossSloped) )
            {
                IsCrossSloped = false;
            }
            Stream.WriteLine(Borland.Vcl.Units.SysUtils.Format("%s", new object[] {
                            TNFFLineworkEntity.ClassName(((NFFLinework.TNFFLineworkCircleEntity.CircleEntityClassRef)(Borland.Delphi.Units.System.GetMetaFromObject(this))))}), false);
            // Unindent sits in finally so a failed write still leaves the dump indentation
            // balanced.
            Stream.Indent();
            try
            {
                Stream.WriteColour(uc);
                Stream.WriteCoord(this.X, this.Y, OriginX, OriginY, "", false);
                if ( Is3D )
                {
                    Stream.WriteElevation(this.Z);
                }
                if ( IsCrossSloped )
                {
                    Stream.WriteCrossSlopeInformation(LeftCrossSlope, RightCrossSlope);
                }
                Stream.WriteLine(Borland.Vcl.Units.SysUtils.Format("Radius=%f", new object[] {
                                Radius}), false);
            }
            finally
            {
                Stream.Unindent();
            }
        }
        
        public override void SaveToNFFStream(Borland.Vcl.TStream Stream, [System.Runtime.InteropServices.InAttribute()] double OriginX, [System.Runtime.InteropServices.InAttribute()] double OriginY, NFFTypes.TNFFFileVersion FileVersion)
        {
            ushort GuidanceID;
            byte TempByte;
            float TempFloat;
            if ( !(Is3D) )
            {
                Is3D = false;
            }
            if ( !(IsCrossSloped) )
            {
                IsCrossSloped = false;
            }
            // The field order written here must match LoadFromNFFStream exactly: guidance ID,
            // extra byte, colour, flag byte, coordinate, optional elevation, optional cross
            // slopes, radius.
            WriteEntityTypeAndFlagsToNFFStream(Stream, FileVersion);
            // The guidance ID is written only when it is not -1, and the reader relies on its
            // HasGuidanceID argument to agree.
            if ( this.a != -1 )
            {
                GuidanceID = ((ushort)(this.a));
                Stream.Write(GuidanceID, 2);
            }
            // The circle record carries an extra byte, always 1, between the guidance ID and the
            // colour; LoadFromNFFStream reads and discards it, and point records have no such
            // byte.
            Stream.Write(((byte)(1)), 1);
            NFFUtils.Units.NFFUtils.WriteColourToStream(Stream, uc);
            TempByte = ue;
            Stream.Write(TempByte, 1);
            NFFUtils.Units.NFFUtils.WriteCoordToStream(Stream, this.X, this.Y, OriginX, OriginY);
            if ( Is3D )
            {
                NFFUtils.Units.NFFUtils.WriteElevationToStream(Stream, this.Z);
            }
            if ( IsCrossSloped )
            {
                NFFUtils.Units.NFFUtils.WriteCrossSlopeInformationToStream(Stream, LeftCrossSlope, RightCrossSlope);
            }
            // The NFF format stores the radius as a 4-byte float, so a round trip loses precision,
            // while SaveToStream keeps the full 8-byte double.
            TempFloat = ((float)(Radius));
            Stream.Write(TempFloat, 4);
        }
        
        public override void LoadFromNFFStream(Borland.Vcl.TStream Stream, [System.Runtime.InteropServices.InAttribute()] double OriginX, [System.Runtime.InteropServices.InAttribute()] double OriginY, bool HasGuidanceID, NFFTypes.TNFFFileVersion FileVersion)
        {
            int FlagBytesRead;
            int BytesRead;
            int IdBytesRead;
            ushort TempUShort = 0;
            byte TempByte = 0;
            float TempFloat = 0;
            if ( HasGuidanceID )
            {
                IdBytesRead = Stream.Read(ref TempUShort, 2);
                if ( IdBytesRead < 2 )
                {
                    throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                    (2 - IdBytesRead)});
                }
                this.a = TempUShort;
            }
            // This is the extra byte written by SaveToNFFStream; its value is not checked.
            BytesRead = Stream.Read(ref TempByte, 1);
            if ( BytesRead < 1 )
            {
                throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                (1 - BytesRead)});
            }
            Colour = NFFUtils.Units.NFFUtils.ReadColourFromStream(Stream);
            FlagBytesRead = Stream.Read(ref TempByte, 1);
            if ( FlagBytesRead < 1 )
            {
                throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                (1 - FlagBytesRead)});
            }
            ue = TempByte;
            NFFUtils.Units.NFFUtils.ReadCoordFromStream(Stream, ref this.X, ref this.Y, OriginX, OriginY);
            // Elevation is present only when bit 1 is set; otherwise Z becomes nullreal, which
            // HasValidHeight treats as no height unless null heights are allowed.
            if ( (ud & 1) != 0 )
            {
                this.Z = NFFUtils.Units.NFFUtils.ReadFixedPoint32FromStream(Stream);
            }
            else
            {
                this.Z = Pas_DECL.Units.Pas_DECL.nullreal;
            }
            // Cross slopes are present only when bit 8 is set; otherwise both are reset to
            // nullreal, so stale values from an earlier load do not survive.
            if ( (ud & 8) != 0 )
            {
                NFFUtils.Units.NFFUtils.ReadCrossSlopeInformationFromStream(Stream, ref LeftCrossSlope, ref RightCrossSlope);
            }
            else
            {
                LeftCrossSlope = Pas_DECL.Units.Pas_DECL.nullreal;
                RightCrossSlope = Pas_DECL.Units.Pas_DECL.nullreal;
            }
            BytesRead = Stream.Read(ref TempFloat, 4);
            if ( BytesRead < 4 )
            {
                throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                (4 - BytesRead)});
            }
            Radius = TempFloat;
        }
        
        public override void SaveToStream(Borland.Vcl.TStream Stream)
        {
            base.SaveToStream(Stream);
            StreamUtils.Units.StreamUtils.WriteXYZToStream(Stream, this.X, this.Y, this.Z);
            double TempRadius = Radius;
            Stream.Write(TempRadius, 8);
        }
        
        public override void LoadFromStream(Borland.Vcl.TStream Stream)
        {
            int RadiusBytesRead;
            base.LoadFromStream(Stream);
            StreamUtils.Units.StreamUtils.ReadXYZFromStream(Stream, ref this.X, ref this.Y, ref this.Z);
            double TempRadius = 0;
            RadiusBytesRead = Stream.Read(ref TempRadius, 8);
            if ( RadiusBytesRead < 8 )
            {
                throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                (8 - RadiusBytesRead)});
            }
            Radius = TempRadius;
        }
        
        public override NFFLinework.TNFFBoundingBox BoundingBox()
        {
            NFFLinework.TNFFBoundingBox Result;
            // Square around the centre, e.g. centre (100, 50) with radius 5 gives 95..105 by
            // 45..55.
            Result = NFFLinework.Units.NFFLinework.NFFBoundingBox((this.X - Radius), (this.Y - Radius), (this.X + Radius), (this.Y + Radius));
            return Result;
        }
        
        public override bool HasValidHeight()
        {
            bool Result = (ControlFlag_NullHeightAllowed || (this.Z != Pas_DECL.Units.Pas_DECL.nullreal));
            return Result;
        }
        
        public override double GetStartCrossSlope()
        {
            double Result = LeftCrossSlope;
            return Result;
        }
        
        /// <summary>
        /// A circle has one cross slope, so the end value is always the start (left) value.
        /// </summary>
        public override double GetEndCrossSlope()
        {
            double Result = GetStartCrossSlope();
            return Result;
        }
        
        /// <summary>
        /// The two sides are stored as opposites, e.g. 0.02 gives a left slope of 0.02 and a right
        /// slope of -0.02.
        /// </summary>
        public override void SetStartCrossSlope(double Value)
        {
            LeftCrossSlope = Value;
            RightCrossSlope = -Value;
        }
        
        /// <summary>
        /// Setting the end slope updates the same pair as setting the start slope.
        /// </summary>
        public override void SetEndCrossSlope(double Value)
        {
            SetStartCrossSlope(Value);
        }
        
        public override double ElementLength()
        {
            double Result;
            // Circumference 2πr, e.g. a radius of 10 gives about 62.83.
            Result = (6.283185307179586 * Radius);
            return Result;
        }
        
        static TNFFLineworkCircleEntity()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NFFLinework.Units.NFFLinework).TypeHandle);
        }

        public TNFFLineworkCircleEntity()
        {
        }

        public TNFFLineworkCircleEntity(int AColour) : 
                base(AColour)
        {
        }
    }
}
#endif
namespace NFFXML
{
    using Borland.Vcl;
    using NFFTypes;
    using System;
    using System.Runtime.InteropServices;
    
    
    [Borland.Delphi.TUnitNameAttribute("NFFXML")]
    public partial class TNFFXMLDataIslandManager : System.IDisposable
    {

        internal Borland.Vcl.TList IslandClassList;

        protected internal bool Disposed_;

        public TNFFXMLDataIslandManager()
        {
            this.IslandClassList = new Borland.Vcl.TList();
        }

        public virtual void Dispose()
        {
            // Guarded so that a second Dispose or Free does not release the list twice.
            if ( !(Disposed_) )
            {
                this.IslandClassList.Free();
                Disposed_ = true;
            }
        }
        
        public void RegisterDataIslandClass(NFFXML.TNFFXMLDataIsland.DataIslandClassRef ADataIslandClass)
        {
            // The duplicate check runs before adding, so each class reference should appear at
            // most once in the list.
            if ( this.IslandClassList.IndexOf(((object)(ADataIslandClass))) != -1 )
            {
                Borland.Delphi.Units.System.Assert("XML Data Island class is already present", "C:\\Dev v7.6-CYRAREX\\svo\\nffxml.pas", 505);
            }
            this.IslandClassList.Add(((object)(ADataIslandClass)));
        }
        
        public NFFXML.TNFFXMLDataIsland.DataIslandClassRef Locate([System.Runtime.InteropServices.InAttribute()] string XML)
        {
            NFFXML.TNFFXMLDataIsland.DataIslandClassRef Result;
            int StopIndex;
            int Index;
            NFFXML.TNFFXMLDataIsland DataIsland;
            // Stays null when nothing is registered or no class matches, so callers must handle a
            // null result.
            Result = null;
            Index = 0;
            StopIndex = (this.IslandClassList.Count - 1);
            if ( StopIndex >= Index )
            {
                StopIndex += 1;
                do
                {
                    DataIsland = (Borland.Delphi.Units.System.GetMetaFromObject(this.IslandClassList.get_Items(Index)) as NFFXML.TNFFXMLDataIsland.DataIslandClassRef).Create() as NFFXML.TNFFXMLDataIsland;
                    try
                    {
                        if ( DataIsland.Matches(XML) )
                        {
                            Result = (Borland.Delphi.Units.System.GetMetaFromObject(this.IslandClassList.get_Items(Index)) as NFFXML.TNFFXMLDataIsland.DataIslandClassRef);
                            break;
                        }
                    }
                    finally
                    {
                        DataIsland.Free();
                    }
                    Index += 1;
                }
                while ( Index != StopIndex );
            }
            return Result;
        }
        
        public NFFXML.TNFFXMLDataIsland ReadDataIsland([System.Runtime.InteropServices.InAttribute()] string XML)
        {
            NFFXML.TNFFXMLDataIsland.DataIslandClassRef tmp;
            NFFXML.TNFFXMLDataIsland Result = null;
            tmp = Locate(XML);
            if ( tmp != null )
            {
                // A fresh instance is created here and handed to the caller, who then owns it; the
                // probe instance from Locate has already been freed.
                Result = tmp.Create() as NFFXML.TNFFXMLDataIsland;
                Result.XML = XML;
            }
            return Result;
        }
        
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
        public Borland.Delphi.ClassReference ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static string ClassName(TNFFXMLDataIslandManager.ManagerClassRef Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(((Borland.Delphi.ClassReference)(Self)));
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static bool ClassNameIs(TNFFXMLDataIslandManager.ManagerClassRef Self, [System.Runtime.InteropServices.InAttribute()] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(((Borland.Delphi.ClassReference)(Self)), Name);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
        public static Borland.Delphi.ClassReference ClassParent(TNFFXMLDataIslandManager.ManagerClassRef Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(((Borland.Delphi.ClassReference)(Self)));
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Type ClassInfo(TNFFXMLDataIslandManager.ManagerClassRef Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(((Borland.Delphi.ClassReference)(Self)));
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static bool InheritsFrom(TNFFXMLDataIslandManager.ManagerClassRef Self, Borland.Delphi.ClassReference AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(((Borland.Delphi.ClassReference)(Self)), AClass);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(TNFFXMLDataIslandManager.ManagerClassRef Self, [System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(((Borland.Delphi.ClassReference)(Self)), AName);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static string MethodName(TNFFXMLDataIslandManager.ManagerClassRef Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(((Borland.Delphi.ClassReference)(Self)), ACode);
        }
        
        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        
        static TNFFXMLDataIslandManager()
        {
            // Forces the NFFXML unit's class constructor to run before the manager is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NFFXML.Units.NFFXML).TypeHandle);
        }
    }
}

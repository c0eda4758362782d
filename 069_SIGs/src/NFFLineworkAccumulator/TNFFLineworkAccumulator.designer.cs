using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NFFLineworkAccumulator
{
    [global::Borland.Delphi.TUnitNameAttribute("NFFLineworkAccumulator")]
    public partial class TNFFLineworkAccumulator : MivaDex.ILineworkAccumulator, IDisposable
    {

        internal DXFFileClass.TDXFOutputFile outputFile;
        internal DXFFileClass.TDXFPolyLineEntity currentPolyline;
        internal bool polylineIs3D;
        internal BoundingExtents.T3DBoundingWorldExtent boundingExtents;
        internal dqmtext.TTextDisplayer textDisplayer;
        internal DQMtype.TDQMTextEty textRecord;
        protected internal bool Disposed_;

        private static double CheckFinite(double value)
        {
            if (double.IsInfinity(value) || double.IsNaN(value))
            {
                throw new OverflowException();
            }

            return value;
        }

        internal bool IsLongEnough(double x1, double y1, double x2, double y2)
        {
            double length;
            length = Math.Sqrt(CheckFinite((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1)));
            bool result = length >= NFFLineworkAccumulator.Units.NFFLineworkAccumulator.kMin3DLineworkLength;
            return result;
        }

        protected internal bool IsAnythingAccumulated()
        {
            bool result = -(outputFile.Entities.Count > 0 ? 1u : 0u) != 0u;
            return result;
        }

        public TNFFLineworkAccumulator()
        {
            outputFile = new DXFFileClass.TDXFOutputFile();
            outputFile.Layers.Add("0");
            boundingExtents.SetInverted();
            textDisplayer = new dqmtext.TTextDisplayer();
            textDisplayer.MapView = new mapctrls.TMapSurface(null);
            textRecord = new DQMtype.TDQMTextEty();
        }
        
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                textDisplayer.MapView.Free();
                textDisplayer.Free();
                textRecord.Free();
                outputFile.Free();
                if (currentPolyline != null)
                {
                    currentPolyline.Free();
                }

                Disposed_ = true;
            }
        }

        public void Clear()
        {
            try
            {
                outputFile.Clear();
                outputFile.Layers.Add("0");
                object polyline = currentPolyline;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref polyline);
                currentPolyline = polyline as DXFFileClass.TDXFPolyLineEntity;
            }
            catch (Borland.Delphi.EAssertionFailed)
            {
                throw;
            }
            catch (Exception)
            {
                outputFile.Free();
                outputFile = new DXFFileClass.TDXFOutputFile();
            }

        }

        public bool Add2DPoint(int AColour, double x1, double y1)
        {
            bool result = false;
            if (double.IsNaN(x1) || double.IsNaN(y1))
            {
            }
            else
            {
                outputFile.Entities.Add(new DXFFileClass.TDXFPointEntity("0", MapCtrlsDecls.Units.MapCtrlsDecls.TColorToColourIndex((Borland.Vcl.TColor)(AColour)), x1, y1, Pas_DECL.Units.Pas_DECL.nullreal));
                result = true;
            }
            
            return result;
        }

        public bool Add3DPoint(int AColour, double x1, double y1, double z1)
        {
            bool result = false;
            if (!(z1 == Pas_DECL.Units.Pas_DECL.nullreal))
            {
                if (double.IsNaN(x1) || double.IsNaN(y1) || double.IsNaN(z1))
                {
                }
                else
                {
                    outputFile.Entities.Add(new DXFFileClass.TDXFPointEntity("0", MapCtrlsDecls.Units.MapCtrlsDecls.TColorToColourIndex((Borland.Vcl.TColor)(AColour)), x1, y1, z1));
                    boundingExtents.Include(x1, y1, z1);
                    result = true;
                }
            }
            
            return result;
        }

        public bool Add2DLine(int AColour, double x1, double y1, double x2, double y2)
        {
            bool result = false;
            if (this.IsLongEnough(x1, y1, x2, y2))
            {
                outputFile.Entities.Add(new DXFFileClass.TDXFLineEntity("0", MapCtrlsDecls.Units.MapCtrlsDecls.TColorToColourIndex((Borland.Vcl.TColor)(AColour)), x1, y1, Pas_DECL.Units.Pas_DECL.nullreal, x2, y2, Pas_DECL.Units.Pas_DECL.nullreal));
                result = true;
            }
            
            return result;
        }

        public bool Add3DLine(int AColour, double x1, double y1, double z1, double x2, double y2, double z2)
        {
            bool result = false;
            if (z1 == Pas_DECL.Units.Pas_DECL.nullreal || z2 == Pas_DECL.Units.Pas_DECL.nullreal)
            {
            }
            else if (this.IsLongEnough(x1, y1, x2, y2))
            {
                outputFile.Entities.Add(new DXFFileClass.TDXFLineEntity("0", MapCtrlsDecls.Units.MapCtrlsDecls.TColorToColourIndex((Borland.Vcl.TColor)(AColour)), x1, y1, z1, x2, y2, z2));
                boundingExtents.Include(x1, y1, z1);
                boundingExtents.Include(x2, y2, z2);
                result = true;
            }
            
            return result;
        }

        public bool Add2DArc(int AColour, double x1, double y1, double x2, double y2, double xC, double yC)
        {
            bool result = false;

            if (this.IsLongEnough(x1, y1, x2, y2))
            {
                outputFile.Entities.Add(new DXFFileClass.TDXFArcEntity("0", MapCtrlsDecls.Units.MapCtrlsDecls.TColorToColourIndex((Borland.Vcl.TColor)(AColour)), x1, y1, Pas_DECL.Units.Pas_DECL.nullreal, x2, y2, Pas_DECL.Units.Pas_DECL.nullreal, xC, yC, Pas_DECL.Units.Pas_DECL.nullreal, true, false, false));
                result = true;
            }

            return result;
        }

        public bool Add2DCircle(int AColour, double xC, double yC, double ARadius)
        {
            bool result = false;
            if (!(ARadius < NFFLineworkAccumulator.Units.NFFLineworkAccumulator.kMin3DLineworkLength))
            {
                outputFile.Entities.Add(new DXFFileClass.TDXFArcEntity("0", MapCtrlsDecls.Units.MapCtrlsDecls.TColorToColourIndex((Borland.Vcl.TColor)(AColour)), CheckFinite(xC + ARadius), yC, Pas_DECL.Units.Pas_DECL.nullreal, CheckFinite(xC + ARadius), yC, Pas_DECL.Units.Pas_DECL.nullreal, xC, yC, Pas_DECL.Units.Pas_DECL.nullreal, true, false, true));
                result = true;
            }

            return result;
        }

        public bool Add2DText(int AColour, double x1, double y1, [In] string AText, double AOrientation, double ASize, [In] string AFontName, byte AFontStyles, MivaDex.TxTextAlignment ATextAlignment)
        {
            Borland.Vcl.TFontStyles fontStyles = 0;
            if (((AFontStyles & 1) != 0))
            {
                fontStyles = fontStyles | Borland.Vcl.TFontStyles.fsUnderline;
            }
            
            if (((AFontStyles & 2) != 0))
            {
                fontStyles = fontStyles | Borland.Vcl.TFontStyles.fsBold;
            }
            
            if (((AFontStyles & 4) != 0))
            {
                fontStyles = fontStyles | Borland.Vcl.TFontStyles.fsStrikeOut;
            }
            
            if (((AFontStyles & 8) != 0))
            {
                fontStyles = fontStyles | Borland.Vcl.TFontStyles.fsItalic;
            }
            
            ushort textFormat;
            Borland.Vcl.TFont font;
            bool result;
            PlotType.text_format_rec formatRecord = default(PlotType.text_format_rec);
            switch (ATextAlignment)
            {
                case MivaDex.TxTextAlignment.kTextAlignBaseLineLeft:
                    formatRecord.posn = PlotType.text_position_type.bottom_left;
                    break;
                case MivaDex.TxTextAlignment.kTextAlignBaseLineCenter:
                    formatRecord.posn = PlotType.text_position_type.bottom_centre;
                    break;
                case MivaDex.TxTextAlignment.kTextAlignBaseLineRight:
                    formatRecord.posn = PlotType.text_position_type.bottom_right;
                    break;
                case MivaDex.TxTextAlignment.kTextAlignBottomLeft:
                    formatRecord.posn = PlotType.text_position_type.descender_left;
                    break;
                case MivaDex.TxTextAlignment.kTextAlignBottomCenter:
                    formatRecord.posn = PlotType.text_position_type.descender_centre;
                    break;
                case MivaDex.TxTextAlignment.kTextAlignBottomRight:
                    formatRecord.posn = PlotType.text_position_type.descender_right;
                    break;
                case MivaDex.TxTextAlignment.kTextAlignMiddleLeft:
                    formatRecord.posn = PlotType.text_position_type.centre_left;
                    break;
                case MivaDex.TxTextAlignment.kTextAlignMiddleCenter:
                    formatRecord.posn = PlotType.text_position_type.centre_centre;
                    break;
                case MivaDex.TxTextAlignment.kTextAlignMiddleRight:
                    formatRecord.posn = PlotType.text_position_type.centre_right;
                    break;
                case MivaDex.TxTextAlignment.kTextAlignTopRight:
                    formatRecord.posn = PlotType.text_position_type.top_right;
                    break;
                case MivaDex.TxTextAlignment.kTextAlignTopCenter:
                    formatRecord.posn = PlotType.text_position_type.top_centre;
                    break;
                case MivaDex.TxTextAlignment.kTextAlignTopLeft:
                    formatRecord.posn = PlotType.text_position_type.top_left;
                    break;
                default:
                    formatRecord.posn = PlotType.text_position_type.bottom_centre;
                    break;
            }
            
            textFormat = TEXTUTIL.Units.TEXTUTIL.construct_text_format(formatRecord);
            font = DQMFont.Units.DQMFont.FontManager.RequestFont(AFontName, default(Borland.Vcl.TFontStyles));
            outputFile.Entities.Add(new DXFFileClass.TDXFTextEntity("0", MapCtrlsDecls.Units.MapCtrlsDecls.TColorToColourIndex((Borland.Vcl.TColor)(AColour)), x1, y1, Pas_DECL.Units.Pas_DECL.nullreal, AText, CheckFinite(Math.PI / 2 - AOrientation), ASize, font.Name, fontStyles, textFormat, x1, y1));
            textDisplayer.standard_txtrec(ref textRecord);
            textRecord.x = x1;
            textRecord.y = y1;
            textRecord.format = textFormat;
            textRecord.rotation = CheckFinite(AOrientation - Math.PI / 2);
            textRecord.font = font;
            textRecord.charsize = BaseType.Units.BaseType.SizeRec(BaseType.scale_type.world, ASize);
            textRecord.text_string = AText;
            double minX = default(double), minY = default(double), maxX = default(double), maxY = default(double);
            textDisplayer.text_bounding_rectangle(textRecord, ref minX, ref minY, ref maxX, ref maxY);
            ((DXFFileClass.TDXFTextEntity)(outputFile.Entities.Last())).SetExtents(minX, minY, maxX, maxY);
            result = true;
            return result;
        }

        public bool Start2DPolyline(int AColour, double x1, double y1)
        {
            bool result = false;
            try
            {
                if (currentPolyline == null)
                {
                    polylineIs3D = false;
                    currentPolyline = new DXFFileClass.TDXFPolyLineEntity("0", MapCtrlsDecls.Units.MapCtrlsDecls.TColorToColourIndex((Borland.Vcl.TColor)(AColour)));
                    currentPolyline.Entities.Add(new DXFFileClass.TDXFLineEntity(" ", currentPolyline.Colour, x1, y1, Pas_DECL.Units.Pas_DECL.nullreal, x1, y1, Pas_DECL.Units.Pas_DECL.nullreal));
                    result = true;
                }
            }
            finally
            {
                if (!result)
                {
                    object polyline = currentPolyline;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref polyline);
                    currentPolyline = polyline as DXFFileClass.TDXFPolyLineEntity;
                }
            }
            
            return result;
        }

        public bool Start3DPolyline(int AColour, double x1, double y1, double z1)
        {
            bool result = false;
            try
            {
                if (z1 != Pas_DECL.Units.Pas_DECL.nullreal && currentPolyline == null)
                {
                    polylineIs3D = true;
                    currentPolyline = new DXFFileClass.TDXFPolyLineEntity("0", MapCtrlsDecls.Units.MapCtrlsDecls.TColorToColourIndex((Borland.Vcl.TColor)(AColour)));
                    currentPolyline.Entities.Add(new DXFFileClass.TDXFLineEntity(" ", currentPolyline.Colour, x1, y1, z1, x1, y1, z1));
                    boundingExtents.Include(x1, y1, z1);
                    result = true;
                }
            }
            finally
            {
                if (!result)
                {
                    object polyline = currentPolyline;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref polyline);
                    currentPolyline = polyline as DXFFileClass.TDXFPolyLineEntity;
                }
            }
            
            return result;
        }

        public bool Add2DPolylinePoint(double x1, double y1)
        {
            bool result = false;
            bool tooShort = false;
            try
            {
                if (currentPolyline != null && !polylineIs3D)
                {
                    double lastX = ((DXFFileClass.TDXFLineEntity)(currentPolyline.Entities.Last())).X2;
                    double lastY = ((DXFFileClass.TDXFLineEntity)(currentPolyline.Entities.Last())).Y2;
                    if (this.IsLongEnough(x1, y1, lastX, lastY))
                    {
                        currentPolyline.Entities.Add(new DXFFileClass.TDXFLineEntity("0", currentPolyline.Colour, ((DXFFileClass.TDXFLineEntity)(currentPolyline.Entities.Last())).X2, ((DXFFileClass.TDXFLineEntity)(currentPolyline.Entities.Last())).Y2, Pas_DECL.Units.Pas_DECL.nullreal, x1, y1, Pas_DECL.Units.Pas_DECL.nullreal));
                        result = true;
                    }
                    else
                    {
                        tooShort = true;
                    }
                }
            }
            finally
            {
                if (!result && !tooShort)
                {
                    object polyline = currentPolyline;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref polyline);
                    currentPolyline = polyline as DXFFileClass.TDXFPolyLineEntity;
                }
            }
            
            return result;
        }

        public bool Add3DPolylinePoint(double x1, double y1, double z1)
        {
            bool result = false;
            bool tooShort = false;
            try
            {
                if (z1 != Pas_DECL.Units.Pas_DECL.nullreal && currentPolyline != null && polylineIs3D)
                {
                    double lastX = ((DXFFileClass.TDXFLineEntity)(currentPolyline.Entities.Last())).X2;
                    double lastY = ((DXFFileClass.TDXFLineEntity)(currentPolyline.Entities.Last())).Y2;
                    if (this.IsLongEnough(x1, y1, lastX, lastY))
                    {
                        currentPolyline.Entities.Add(new DXFFileClass.TDXFLineEntity("0", currentPolyline.Colour, ((DXFFileClass.TDXFLineEntity)(currentPolyline.Entities.Last())).X2, ((DXFFileClass.TDXFLineEntity)(currentPolyline.Entities.Last())).Y2, ((DXFFileClass.TDXFLineEntity)(currentPolyline.Entities.Last())).Z2, x1, y1, z1));
                        boundingExtents.Include(x1, y1, z1);
                        result = true;
                    }
                    else
                    {
                        tooShort = true;
                    }
                }
            }
            finally
            {
                if (!result && !tooShort)
                {
                    object polyline = currentPolyline;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref polyline);
                    currentPolyline = polyline as DXFFileClass.TDXFPolyLineEntity;
                }
            }
            
            return result;
        }

        public bool EndPolyline()
        {
            bool result = false;
            if (currentPolyline != null)
            {
                if (currentPolyline.Entities.Count < 2)
                {
                    object polyline = currentPolyline;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref polyline);
                    currentPolyline = polyline as DXFFileClass.TDXFPolyLineEntity;
                }
                else
                {
                    currentPolyline.Entities.Delete(0);
                    outputFile.Entities.Add(currentPolyline);
                    currentPolyline = null;
                    result = true;
                }
            }
            
            return result;
        }

        public void GetBoundingExtents(ref double MinX, ref double MinY, ref double MinZ, ref double MaxX, ref double MaxY, ref double MaxZ)
        {
            MinX = boundingExtents.MinX;
            MaxX = boundingExtents.MaxX;
            MinY = boundingExtents.MinY;
            MaxY = boundingExtents.MaxY;
            MinZ = boundingExtents.MinZ;
            MaxZ = boundingExtents.MaxZ;
        }
        
        [System.ComponentModel.Browsable(false)]
        public DXFFileClass.TDXFOutputFile DXFFile
        {
            get
            {
                DXFFileClass.TDXFOutputFile result = outputFile;
                return result;
            }
        }

        public void Free()
        {
            global::Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.ClassReference))]
        public global::Borland.Delphi.ClassReference ClassType()
        {
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(ObjectClassRef Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(ObjectClassRef Self, [In] string Name)
        {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [global::Borland.Delphi.TMethodAttribute(4u)]
        [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.ClassReference))]
        public static global::Borland.Delphi.ClassReference ClassParent(ObjectClassRef Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static Type ClassInfo(ObjectClassRef Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(ObjectClassRef Self, global::Borland.Delphi.ClassReference AClass)
        {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static MemberInfo MethodAddress(ObjectClassRef Self, [In] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(ObjectClassRef Self, MemberInfo ACode)
        {
            return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        static TNFFLineworkAccumulator()
        {
            RuntimeHelpers.RunClassConstructor(typeof(NFFLineworkAccumulator.Units.NFFLineworkAccumulator).TypeHandle);
        }

    }
}

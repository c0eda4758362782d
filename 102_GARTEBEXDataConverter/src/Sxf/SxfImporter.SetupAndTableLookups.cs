/*
 * Setup, teardown and lookup helpers for the SXF importer. InitVariables resets the counters, the
 * code tables and the loaded attribute data for one import. CloseDataBase later removes the blocks
 * those tables recorded and empties the tables. The Get* lookups turn integer codes into stored
 * values, with a fixed fallback when a code is absent. GetLength resolves a "LENGTH" value from
 * either the 3.0 or the 3.1 attribute data. The Coordinate* methods add a layer, line style or
 * text style to the given collection and return its serial number.
 */
using System;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;

using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.SurveyCAD;

using GARTEBEX.Data.Converter.Sxf.SxfAttributeXml30;
using GARTEBEX.Data.Converter.Sxf.SxfAttributeXml31;
using BlockInfo = GARTEBEX.Data.Converter.Sxf.SxfImporter.LineColorTable;
using TextInfo = GARTEBEX.Data.Converter.Sxf.SxfImporter.SfigFlag;
using PointMarkerStruct = GARTEBEX.Data.Converter.Sxf.SxfImporter.SxfObjectNode;


namespace GARTEBEX.Data.Converter.Sxf
{
    /// <summary>
    /// SXF Importer 을 정의한 class 입니다.
    /// </summary>
    public partial class SxfImporter : IImporter
    {
        private static void GetPickPoint( double g, double w, double h, double a, double s, int loc, int gh, out Point3D o, out Point3D f )
        {
            // mow is built from the placement point (g, w), and mur is the rotation about Z by
            // angle s; both go into the composed matrix m below.
            Matrix4D mow = new Matrix4D( new Vector3D( g, w, 0.0 ) );
            Matrix4D mur = new Matrix4D();
            mur.UnitRotationZ( s );
            Point3D op;

            // loc picks an anchor on the a-by-h box as a 3x3 grid: 1–3 along the bottom, 4–6 at
            // mid height and 7–9 along the top, each row running left, centre, right. Any other
            // value falls to 1, the bottom-left corner. Example: a=10, h=4, loc=5 gives op=(5, 2).
            switch( loc )
            {
                default:
                case 1:
                    op = new Point3D( 0.0, 0.0, 0.0 );
                    break;
                case 2:
                    op = new Point3D( a * 0.5, 0.0, 0.0 );
                    break;
                case 3:
                    op = new Point3D( a, 0.0, 0.0 );
                    break;
                case 4:
                    op = new Point3D( 0.0, h * 0.5, 0.0 );
                    break;
                case 5:
                    op = new Point3D( a * 0.5, h * 0.5, 0.0 );
                    break;
                case 6:
                    op = new Point3D( a, h * 0.5, 0.0 );
                    break;
                case 7:
                    op = new Point3D( 0.0, h, 0.0 );
                    break;
                case 8:
                    op = new Point3D( a * 0.5, h, 0.0 );
                    break;
                case 9:
                    op = new Point3D( a, h, 0.0 );
                    break;
            }

            // m combines the shift by -op with rotation mur and placement mow, so the chosen
            // anchor lands on (g, w). o and f are the two ends of the unrotated baseline, (0,0)
            // and (a,0), mapped through m.
            Matrix4D m = Matrix4D.Multiply( Matrix4D.Multiply( new Matrix4D( new Vector3D( -op.X, -op.Y, 0.0 ) ), mur ), mow );
            o = new Point3D( 0.0, 0.0, 0.0 );
            f = new Point3D( a, 0.0, 0.0 );
            Matrix4D.TransformPoint( m, ref o );
            Matrix4D.TransformPoint( m, ref f );
        }

        /// <summary>
        /// 정보단에 Import 실패를 출력합니다.
        /// </summary>
        private void ImportFailed()
        {
            // Formats the localized failure text with "SXF" and logs it as an Error entry in
            // importInfo.
            importInfo.AddMessage( Brimeto.Sdk.UserInterfaces.LogReportMessageType.Error, string.Format( AssemblyContext.GetResourceString( "VCE.Import.Error.ImportFailed", false ), "SXF" ), 0 );
        }

        private void InitVariables( Project project)
        {
            // Every table is replaced with a new empty instance. CloseDataBase and the lookup
            // methods read these tables without null checks, so this must run first.
            this.project  = project;
            importedSfcSheetNo       = 0;
            importedSfcLayerId = 0;
            exportedSfcLayerDescription = "";
            importedSfcLayerGroupId = 0;
            rawDataBlockForCad      = null;
            enabledHatchFill = false;

            sfcHatchCompositeCurvesOfGenTableDefinitions    = new List<PointMarkerStruct>();
            memberManagement = null;
            pcaTransformMatrix           = new Matrix4D( new Vector3D( 2.0, 2.0, 2.0 ) );
            pointCodeTable     = new Dictionary<int, uint>();
            lineColorTable    = new Dictionary<int, System.Drawing.Color>();
            lineTypeTable     = new Dictionary<int, uint>();
            lineWidthTable      = new Dictionary<int, int>();
            fillColorTable = new Dictionary<int, uint>();
            sheetDicTableForRead     = new Dictionary<int, BlockInfo>();
            hatchStyleDicTableForRead      = new Dictionary<string, TextInfo>();

            // With both attribute sets null, GetLength cannot resolve FIGURE_ATTR_SETREF_ID
            // references until one of them is assigned.
            sfaAttributeInfoForRead30 = null;
            sfaAttributeInfoForRead31 = null;
        }

        /// <summary>
        /// 프로젝트에서 기존에 임포트한 요소는 모두 삭제합니다.
        /// </summary>
        private void CloseDataBase( Project project)
        {
            // The block container comes from this.project, which InitVariables set, not from the
            // parameter.
            Brimeto.Vce.Core.Components.BlockCollection blockCollection = (Brimeto.Vce.Core.Components.BlockCollection)this.project.GetMemberContainer( MandatoryContainers.BlockContainer);

            // 기존에 Import한 Block요소 삭제
            foreach( KeyValuePair< int, BlockInfo> kv in sheetDicTableForRead)
            {
                // Each recorded sheet entry owns a block, which is removed by its blockSerial
                // before the table is cleared.
                BlockInfo bInfo = kv.Value;
                blockCollection.Remove( bInfo.blockSerial);
            }

            // 문자 타입이 다양하면 여러개의 블록자료가 생성되는 것에 대한 조치
            foreach( KeyValuePair< string, TextInfo> kv in hatchStyleDicTableForRead)
            {
                TextInfo tInfo = kv.Value;
                // Only entries whose sfigFlag is 1 own a block. The others are skipped so no
                // unrelated serial is removed.
                if( tInfo.sfigFlag != 1) continue;
                blockCollection.Remove( tInfo.blockSerial);
            }
            // sfaAttributeInfoForRead30 and sfaAttributeInfoForRead31 are not reset here; only
            // InitVariables nulls them.
            pointCodeTable.Clear();
            lineColorTable.Clear();
            sfcHatchCompositeCurvesOfGenTableDefinitions.Clear();
            lineTypeTable.Clear();
            lineWidthTable.Clear();
            fillColorTable.Clear();
            sheetDicTableForRead.Clear();
            hatchStyleDicTableForRead.Clear();
        }

        private void UpdateProgress( string text, int total, int completed)
        {
            // Nothing is computed or raised without a subscriber. The same m_progressEventArgs
            // instance is reused for every report. Example: completed 3 of total 8 gives 37.5,
            // which Math.Round's default to-even rule turns into 38.
            if( exEvProgress != null)
            {
                m_progressEventArgs.ProgressPercentage = (int) Math.Round( (double) completed / (double) total * 100.0 );
                exEvProgress( this, m_progressEventArgs);
            }
        }

        private void AddProgressValue() 
        {
            // The counter is capped at importedSfcLayerId, so the reported percentage stops at
            // 100. Example: with importedSfcLayerId 4 and the counter already at 4, it goes to 5
            // and is set back to 4.
            importedSfcSheetNo++;
            if( importedSfcSheetNo > importedSfcLayerId) 
                importedSfcSheetNo = importedSfcLayerId;

            string s1 = string.Format( AssemblyContext.GetResourceString( "VCE.Import.Reading.Block", false ), importedSfcSheetNo, importedSfcLayerId);
            UpdateProgress( s1, importedSfcLayerId, importedSfcSheetNo);
        }

        #region -> RawData Select <-

        /// <summary>
        /// Color
        /// </summary>
        private uint GetColor(int iCol)
        {
            // Codes not found in pointCodeTable fall back to opaque black as an ARGB value cast to
            // uint.
            if( pointCodeTable.ContainsKey( iCol))
                return pointCodeTable[iCol];
            
            return (uint)System.Drawing.Color.Black.ToArgb();
        }

        /// <summary>
        /// Color
        /// </summary>
        private System.Drawing.Color GetColor0(int iCol)
        {
            // Same lookup as GetColor, but it reads lineColorTable and returns a Color object
            // instead of a packed value.
            if( lineColorTable.ContainsKey( iCol))
                return lineColorTable[iCol];
            
            return System.Drawing.Color.Black;
        }

        /// <summary>
        /// Layer
        /// </summary>
        private uint GetLayer( int iLay)
        {
            // Reads lineTypeTable. A missing code yields opaque white as a uint ARGB value.
            if( lineTypeTable.ContainsKey( iLay))
                return lineTypeTable[iLay];
                
            return (uint)System.Drawing.Color.White.ToArgb();
        }

        /// <summary>
        /// Line style 
        /// </summary>
        private int GetLinetype( int iLtyp)
        {
            // Reads lineWidthTable. -1 marks a missing code, so callers can tell it apart from any
            // stored value.
            if( lineWidthTable.ContainsKey( iLtyp))
                return lineWidthTable[iLtyp];
            
            return -1;
        }

        private uint GetLineStyle(int iLtyp)
        {
            // Reads fillColorTable, with opaque white as the fallback.
            if( fillColorTable.ContainsKey( iLtyp))
                return fillColorTable[iLtyp];
            
            return (uint)System.Drawing.Color.White.ToArgb();
        }


        #endregion

        /// <summary>
        /// adjust length
        /// </summary>
        private double GetAdjustLength( double length)
        {
            // The length is scaled by the 2D length of the first row of pcaTransformMatrix, which
            // InitVariables builds from the vector (2, 2, 2).
            return length * pcaTransformMatrix.Row(0).Length2D;
        }

        /// <summary>
        /// 속성정보 Value 따로 빼내기
        /// </summary>
        private bool GetValueFromAttribute( object att, ref double length)
        {
            // Depth-first search across both schemas. Groups are searched in item order, and the
            // first attribute named "LENGTH" ends the search. A value that does not parse still
            // counts as found, with length 0. Example: a group holding WIDTH and then a nested
            // group with LENGTH "12.5" returns true with length 12.5.
            if( att is SxfAttributeXml30.AttrGroupType)
            {
                object[] items = ( att as SxfAttributeXml30.AttrGroupType).Items;

                for( int i = 0; i < items.Length; ++i)
                {
                    if( GetValueFromAttribute( items[i], ref length))
                    {
                        return true;
                    }
                }
            }
            else if (att is SxfAttributeXml30.AttrType )
            {
                var sat = att as SxfAttributeXml30.AttrType ;
                if( sat.name == "LENGTH")
                {
                    // double.TryParse uses the current culture, so the decimal separator depends
                    // on the running machine.
                    if( !(double.TryParse( sat.Value, out length)))
                        length = 0;
                    return true;
                }
                return false;
            }
            else if( att is SxfAttributeXml31.AttrGroup)
            {
                object[] items = ( att as SxfAttributeXml31.AttrGroup).Items;

                for( int i = 0; i < items.Length; ++i)
                {
                    if( GetValueFromAttribute( items[i], ref length))
                    {
                        return true;
                    }
                }
            }
            else if (att is SxfAttributeXml31.Attr)
            {
                var sat = att as SxfAttributeXml31.Attr;
                if( sat.name == "LENGTH")
                {
                    // A 3.1 attribute carries its value as a text array. Only the first element is
                    // parsed, and an empty array gives 0.
                    if( sat.Text.Length > 0)
                    {
                        if( !(double.TryParse( sat.Text[0], out length)))
                            length = 0;
                    }
                    else
                    {
                        length = 0;
                    }
                    return true;
                }
            }
            return false;
        }

        private bool GetLength( string text, out double length )
        {
            // length starts at 0, so every false return leaves it at 0, except when a failed
            // TryParse itself writes 0.
            length = 0;

            if(text.StartsWith( "TEXT_ATTR_VALUE"))
            {
                // After the prefix is stripped, only the part before the first '.' is parsed.
                // Example: "TEXT_ATTR_VALUE25.4" leaves "25.4", cut to "25", giving 25.
                text = text.Remove( 0, "TEXT_ATTR_VALUE".Length);
                int dotIdx0 = text.IndexOf( '.');
                if( !(double.TryParse( dotIdx0 >= 0 ? text.Substring( 0, dotIdx0) : text, out length)) )
                {
                    return false;
                }
                return true;
            }

            if (text.StartsWith("FIGURE_ATTR_SETREF_ID"))
            {
                // The figure id is the text between the prefix and the first '.'. Example:
                // "FIGURE_ATTR_SETREF_IDF12.x" gives "F12".
                text = text.Remove(0, "FIGURE_ATTR_SETREF_ID".Length );
                int dotIdx0 = text.IndexOf('.');
                string figureId = dotIdx0 >= 0 ? text.Substring(0, dotIdx0) : text;

                // When both attribute sets are loaded, only the 3.0 set is searched. Figures with
                // a non-matching id are skipped, and the scan goes on past a matching figure that
                // holds no LENGTH.
                if (sfaAttributeInfoForRead30 != null)
                {
                    FigureType[] figures = sfaAttributeInfoForRead30.Figure;
                    for (int j = 0; j < figures.Length; ++j)
                    {
                        FigureType figure = figures[j];
                        if (figure.id != figureId) continue;

                        object[] objs = figure.Items;
                        for (int i = 0; i < objs.Length; ++i)
                        {
                            object obj = objs[i];
                            if (!(obj is AttributeSetType)) continue;
                            object[] objsAttr = (obj as AttributeSetType).Items;
                            for (int k = 0; k < objsAttr.Length; ++k)
                            {
                                object att = objsAttr[k];
                                if (GetValueFromAttribute(att, ref length))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
                else if( sfaAttributeInfoForRead31 != null)
                {
                    // In 3.1 the figures sit among other item kinds, so each item is type-checked
                    // first. Each attribute set reference of a matching figure is searched in
                    // order.
                    object[] objs = sfaAttributeInfoForRead31.Items;
                    for( int i = 0; i < objs.Length; ++i)
                    {
                        object obj = objs[i];
                        if( !(obj is SxfAttributeXml31.Figure)) continue;
                        SxfAttributeXml31.Figure figure = obj as SxfAttributeXml31.Figure;
                        if( figure.id != figureId ) continue;

                        AttrSetRef[] asfs = figure.AttrSetRef;
                        for( int j = 0; j < asfs.Length; ++j)
                        {
                            object[] objsAttr = asfs[j].Items;
                            for( int k = 0; k < objsAttr.Length; ++k)
                            {
                                object att = objsAttr[k];
                                if (GetValueFromAttribute(att, ref length))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        private uint CoordinateLayer( LayerCollection layerhandle, string name, bool bIsACAD)
        {
            // A new Layer is added on every call, even when a layer with the same name exists. Its
            // serial number is returned for callers to store.
            Layer layerhandle1 = (Layer) layerhandle.Add( typeof(Layer).GUID);
            layerhandle1.Name = name;
            return layerhandle1.SerialNumber;
        }

        private uint CoordinateLineStyle( LineStyleCollection lsContainer1, string name, double[] lineStyle)
        {
            double preval = 0.0;
            LSPattern dashLine = null;        // 선 스타일
            double startpos = 0.0;      // 시작 위치
            double[] pattern = lineStyle;
            int i;

            ProjectLineStyle projectLineStyle1 = (ProjectLineStyle) lsContainer1.Add( typeof(ProjectLineStyle).GUID);
            // The pattern length is the sum of every entry, so one repeat covers the whole array.
            for( i = 0; i < pattern.Length; ++i)
            {
                double pos = pattern[i];
                preval += pos;
            }
            projectLineStyle1.FitPattern = (Brimeto.Vce.SurveyCAD.LSFitPattern)(new LSFitPartToPath());

            dashLine = new LSPattern( (float)preval, SymUnitBase.PatternUnitRepeatSinglePattern);
            // The end length starts as the full pattern length and is overwritten with the first
            // entry when one exists. An empty array leaves it at 0 and adds no segments.
            dashLine.LSDesignEndLength = dashLine.LSDesignPatternLength;
            projectLineStyle1.AddPattern( dashLine);
            projectLineStyle1.LSName = name;

            for( i = 0; i < lineStyle.Length; ++i)
            {
                double pos = lineStyle[i];
                // Entries are read in groups of four, and a drawn segment is emitted only for the
                // first entry of each group. startpos still advances by every entry. Example:
                // [5,1,1,1,5,1,1,1] gives total 16, segments 0→5 and 8→13, and end length 5.
                if( i % 4 == 0)
                {
                    if( i == 0)
                    {
                        dashLine.LSDesignEndLength = (float) pos;
                    }

                    LSPoint lineS = new LSPoint( (float)startpos, 0.0f);
                    LSPoint lineE = new LSPoint( (float)(pos + startpos), 0.0f);
                    projectLineStyle1.AddLSSegment( lineS, lineE);
                }
                startpos += pos;
            }

            return projectLineStyle1.SerialNumber;
        }

        /// <summary>
        /// 문자 스타일 
        /// </summary>
        private uint CoordinateTextStyle( TextStyleCollection textStyles, string name)
        {
            // name is used as both the style name and the typeface. The height mode is set to
            // FixedHeight, and the new style's serial number is returned.
            Brimeto.Vce.Core.Components.TextStyle newStyle = (Brimeto.Vce.Core.Components.TextStyle) textStyles.Add( typeof(Brimeto.Vce.Core.Components.TextStyle).GUID);
            newStyle.StyleName = name;
            newStyle.Typeface = name;
            newStyle.HeightMode = Brimeto.Vce.Core.Components.TextStyle.TextHeightMode.FixedHeight;

            return newStyle.SerialNumber;
        }
    }
}

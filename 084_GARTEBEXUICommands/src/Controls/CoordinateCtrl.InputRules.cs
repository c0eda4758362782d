/*
 * Builds an ordered list of per-instruction input settings for a corridor station, level and side,
 * and keeps one instruction's point consistent when its elevation, distance, slope or previous
 * point changes. InputRule picks the template in effect at the station and keeps its side-slope,
 * offset-slope and offset-elevation instructions. It orders them so each follows the setting of
 * the node it references. A referenced offset-elevation node ahead of the first one is put at
 * index 0 and flagged by IsCenterFind. InstructionData ties offset, distance, elevation, slope and
 * point together, measured from the previous point and the base elevation, so setting one rewrites
 * the others.
 */
using GARTEBEX.UI.Commands.CreateCorridorTemplatefromCADSheets;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Brimeto.Vce.Corridor;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;

namespace GARTEBEX.UI.Commands.Controls
{
    public partial class CoordinateCtrl : UserControl
    {
		#region Internal class
		
    /// <summary>
    /// Describes how one instruction is entered: its code, the instruction type that produced it,
    /// whether its elevation is a delta, whether its slope is shown in percent, and whether it has
    /// levels.
    /// </summary>
    internal class InputSetting
    {
        public InputSetting()
        {
            this.m_Code = null;
            this.m_InstructionType = null;
        }
        #region property
        public Code m_Code;
        public Type m_InstructionType;
        public bool m_IsDelta;
        public bool m_IsPercent;
        public bool m_HasLevel;
        #endregion
    }
    internal class InputRule
    {
        /// <summary>
        /// Settings stays null when corridor is null, station is NaN or levelSerial is 0. It is an
        /// empty list when no template starts at or before the station. Inside the loop, Settings
        /// and levelCutLineNodeInfo grow in step, so an index found in one list addresses the same
        /// instruction in the other.
        /// </summary>
        public InputRule(Corridor corridor, double station, uint levelSerial, Side selectedSide)
        {
            if (corridor != null &&
                !Double.IsNaN(station) &&
                levelSerial > 0)
            {
                this.Settings = new List<InputSetting>();
            	
                IVirtualTemplateNode lastNode = null;
                InputSetting inputSetting = null;
                // Only templates at or before the station can apply.
                var works = corridor.Where(a => a.StationDistance <= station);
                if (works.Count() == 0)
                    return;
                TemplateBase workCorridor;
                if (works.Count() == 1)
                {
                    workCorridor = works.FirstOrDefault(a => a.StationDistance <= station);
                }
                else
                {
                    // Every difference is zero or negative, so the maximum belongs to the latest
                    // template not past the station. Example: station 150 with templates at 0, 100
                    // and 200 keeps 0 and 100, with differences -150 and -50, so the template at
                    // 100 is chosen.
                    var nearest = works.Max(a => a.StationDistance - station);
                    workCorridor = corridor.FirstOrDefault(a => (a.StationDistance - station) == nearest);
                }
                workCorridor.GetNodes();
                var levelCutLineNodeInfo = new List<IVirtualTemplateNode>();
                int insertIndex = 0;
                // Keeps instructions on the requested level, or one connected to it, and on the
                // requested side; types other than the three slope and elevation instructions are
                // skipped.
                foreach (var item in workCorridor)
                {
                    if (!CoordinateCtrl.IsLevelSameOrConnect(workCorridor, item, levelSerial))
                        continue;
                    if (!CoordinateCtrl.IsTargetSide(workCorridor, item, selectedSide))
                        continue;
                    // Reset so that an instruction whose reference chain meets no stored node
                    // falls to the append branch.
                    insertIndex = 0;
                    var sideSlopeInstruction = item as SideSlopeInstruction;
                    var offsetSlopeInstruction = item as OffsetSlopeInstruction;
                    var offsetElevationInstruction = item as OffsetElevationInstruction;
                    if (sideSlopeInstruction != null)
                    {
                        if (!TryGetCoordinateInformationFromSideSlopeInstruction(sideSlopeInstruction, out inputSetting, out lastNode))
                            continue;
                    }
                    else if (offsetSlopeInstruction != null)
                    {
                        if (!TryGetCoordinateInformationFromOffsetSlopeInstruction(offsetSlopeInstruction, out inputSetting, out lastNode))
                            continue;
                    }
                    else if (offsetElevationInstruction == null ||
                        !TryGetCoordinateInformationFromOffsetElevationInstruction(offsetElevationInstruction, out inputSetting, out lastNode))
                        continue;
                    // Walks up the reference chain until it reaches an instruction already stored,
                    // so the new entry lands after its nearest stored ancestor; the walk ends when
                    // GetReferenceNode yields null.
                    while (lastNode != null)
                    {
                        if (levelCutLineNodeInfo.Contains(lastNode))
                        {
                            insertIndex = levelCutLineNodeInfo.IndexOf(lastNode);
                            break;
                        }

                        lastNode = GetReferenceNode(workCorridor, lastNode);
                    }
                    // An insertIndex of 0 means either no stored ancestor or an ancestor at index
                    // 0, and both append. An ancestor that is the last entry also appends.
                    // Otherwise the entry goes right after the ancestor. Example: stored [A, B, C]
                    // and a node referencing B (index 1): Count 3 is not 2, so it is inserted at
                    // 2, giving [A, B, new, C].
                    if (insertIndex == 0 || (Settings.Count == insertIndex + 1))
                    {
                        Settings.Add(inputSetting);
                        levelCutLineNodeInfo.Add(item as IVirtualTemplateNode);
                    }    
                    else
                    {
                        Settings.Insert(insertIndex + 1, inputSetting);
                        levelCutLineNodeInfo.Insert(insertIndex + 1, item as IVirtualTemplateNode);
                    }
                }
                if (levelCutLineNodeInfo.Count > 0)
                {
                    // The reference node of the first stored instruction, when it is an
                    // offset-elevation instruction, becomes the leading setting. It goes into
                    // Settings only, so Settings ends one longer than levelCutLineNodeInfo.
                    var elevCalced = GetReferenceNode(workCorridor, levelCutLineNodeInfo.First()) as OffsetElevationInstruction;
                    if (elevCalced != null)
                    {
                        if (TryGetCoordinateInformationFromOffsetElevationInstruction(elevCalced, out inputSetting, out lastNode))
                        {
                            Settings.Insert(0, inputSetting);
                            IsCenterFind = true;
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// Returns false with null outputs only for a null instruction and otherwise succeeds.
        /// lastNode is the reference node used for the ordering walk, and IsDelta stays false.
        /// </summary>
        private bool TryGetCoordinateInformationFromSideSlopeInstruction(SideSlopeInstruction sideSlopeInstruction, out InputSetting fixedPointInputInfo, out IVirtualTemplateNode lastNode)
        {
            if (sideSlopeInstruction == null)
            {
                fixedPointInputInfo = null;
                lastNode = null;
                return false;
            }
            fixedPointInputInfo = new InputSetting();
            fixedPointInputInfo.m_InstructionType = typeof(SideSlopeInstruction);
            fixedPointInputInfo.m_HasLevel = sideSlopeInstruction.Levels.Count() > 0;
            fixedPointInputInfo.m_Code = sideSlopeInstruction.GetCode();
            // Percent display follows the cut slope when it is numeric, else the fill slope; when
            // neither is numeric, IsPercent stays false.
            if (sideSlopeInstruction.CutSlope is NumericSlope)
            {
                var slope = sideSlopeInstruction.CutSlope as NumericSlope;
                fixedPointInputInfo.m_IsPercent = (slope.DisplayType == NumericSlopeType.Percent);
            }
            else if (sideSlopeInstruction.FillSlope is NumericSlope)
            {
                var slope = sideSlopeInstruction.FillSlope as NumericSlope;
                fixedPointInputInfo.m_IsPercent = (slope.DisplayType == NumericSlopeType.Percent);
            }
            lastNode = sideSlopeInstruction.ReferenceNode;
            return true;
        }
        
        /// <summary>
        /// Same contract as the side-slope extractor, with percent taken from the single slope.
        /// </summary>
        private bool TryGetCoordinateInformationFromOffsetSlopeInstruction(OffsetSlopeInstruction offsetSlopeInstruction, out InputSetting fixedPointInputInfo, out IVirtualTemplateNode lastNode)
        {
            if (offsetSlopeInstruction == null)
            {
                fixedPointInputInfo = null;
                lastNode = null;
                return false;
            }
            fixedPointInputInfo = new InputSetting();
            fixedPointInputInfo.m_HasLevel = offsetSlopeInstruction.Levels.Count() > 0;
            fixedPointInputInfo.m_Code = offsetSlopeInstruction.GetCode();
            if (offsetSlopeInstruction.Slope is NumericSlope)
            {
                var slope = offsetSlopeInstruction.Slope as NumericSlope;
                fixedPointInputInfo.m_IsPercent = (slope.DisplayType == NumericSlopeType.Percent);
            }
            fixedPointInputInfo.m_InstructionType = typeof(OffsetSlopeInstruction);
            lastNode = offsetSlopeInstruction.ReferenceNode;
            return true;
        }
        
        /// <summary>
        /// Same contract; here IsDelta records whether the elevation is a numeric delta, and
        /// IsPercent stays false.
        /// </summary>
        private bool TryGetCoordinateInformationFromOffsetElevationInstruction(OffsetElevationInstruction offsetElevationInstruction, out InputSetting fixedPointInputInfo, out IVirtualTemplateNode lastNode)
        {
            if (offsetElevationInstruction == null)
            {
                fixedPointInputInfo = null;
                lastNode = null;
                return false;
            }
            fixedPointInputInfo = new InputSetting();
            fixedPointInputInfo.m_InstructionType = typeof(OffsetElevationInstruction);
            lastNode = offsetElevationInstruction.ReferenceNode;
            fixedPointInputInfo.m_Code = offsetElevationInstruction.GetCode();
            fixedPointInputInfo.m_IsDelta = offsetElevationInstruction.Elevation is NumericDeltaElevation;
            fixedPointInputInfo.m_HasLevel = offsetElevationInstruction.Levels.Count() > 0;
            return true;
        }

        /// <summary>
        /// Returns null when the list was never created or the index is at or past its count. When
        /// IsCenterFind is true, index 0 holds the leading offset-elevation setting.
        /// </summary>
        public InputSetting Setting(int index)
        {
            if (Settings != null && Settings.Count > index)
                return Settings[index];
            return null;
        }
        private bool IsCenterFind_;
        public bool IsCenterFind
        {
            get { return this.IsCenterFind_; }
            set { this.IsCenterFind_ = value; }
        }
        private List<InputSetting> Settings;
    }

    public partial class InstructionData
    {
        public bool IsDelata
        {
            get
            {
                return this.m_IsDelta;
            }
            set
            {
                this.m_IsDelta = value;
            }
        }

        public bool IsPercent
        {
            get
            {
                return this.m_IsPercent;
            }
            set
            {
                this.m_IsPercent = value;
            }
        }

        public bool Creating
        {
            set
            {
                this.m_Creating = value;
            }
        }

        public bool Reverse
        {
            set
            {
                this.m_Reverse = value;
            }
        }
        /// <summary>
        /// A non-NaN elevation is absolute: distance is recomputed from the base elevation, IsDelta
        /// is cleared and Y follows. Example: base 10, previous Y 4 and elevation 12.5 give
        /// distance 2.5 and Y 6.5. NaN is stored without touching the other fields.
        /// </summary>
        public double Elevation
        {
            get
            {
                return this.m_Elevation;
            }
            set
            {
                if (!double.IsNaN(value))
                {
                    this.m_Distance = value - this.m_BaseElevation;
                    this.m_IsDelta = false;
                    this.m_Point.Y = this.m_PreviousPoint.Y + this.m_Distance;
                }
                this.m_Elevation = value;
            }
        }
        /// <summary>
        /// A non-NaN distance marks the value as a delta and moves Y and elevation with it.
        /// Example: base 10, previous Y 4 and distance -1 give Y 3 and elevation 9.
        /// </summary>
        public double Distance
        {
            get
            {
                return this.m_Distance;
            }
            set
            {
                if (!double.IsNaN(value))
                {
                    this.m_IsDelta = true;
                    this.m_Point.Y = this.m_PreviousPoint.Y + value;
                    this.m_Elevation = value + this.m_BaseElevation;
                }
                this.m_Distance = value;
            }
        }
        public double Slope
        {
            get
            {
                // A missing or zero slope is derived in degrees from distance over offset taken as
                // a percent; a NaN value or a zero offset leaves it as is. Example: offset 4 and
                // distance 1 give 25 percent.
                if (double.IsNaN(this.m_Slope) || this.m_Slope == 0)
                {
                    if (!double.IsNaN(this.m_Distance) && !double.IsNaN(this.m_Offset) && this.m_Offset != 0)
                        this.m_Slope = this.m_VerticalAngleUnits.Convert(VerticalAngleType.Percent, this.m_Distance / this.m_Offset * 100.0, VerticalAngleType.Degree);
                }

                // The stored slope carries the offset's sign, and the returned value is flipped
                // for a negative offset. Example: offset -2 and distance 1 store -50 percent in
                // degrees and return the degree value of +50 percent.
                if (this.m_Offset >= 0)
                    return this.m_Slope;
                else
                    return -this.m_Slope;
            }
            set
            {
                // Storing with the offset's sign makes the getter return the same value while the
                // offset is unchanged.
                if (this.m_Offset >= 0)
                    m_Slope = value;
                else
                    m_Slope = -value;

                // NaN is stored but changes no geometry.
                if (double.IsNaN(value))
                    return;

                // Degrees become a rise-over-run ratio, rounded to 7 decimals. Distance is then
                // offset times the ratio, set through the Distance setter, which also moves Y and
                // elevation and sets IsDelta. Example: 45 degrees is 100 percent, a ratio of 1, so
                // offset 3 gives distance 3.
                var temp = m_VerticalAngleUnits.Convert(VerticalAngleType.Degree, value, VerticalAngleType.Percent) / 100;
                temp = Math.Round(temp, 7);
                this.Distance = this.Offset * temp;
                // With a zero ratio the offset cannot be recovered by division, so it is left as
                // is.
                if (temp == 0)
                    return;
                this.Offset = this.Distance / temp;
            }
        }
        /// <summary>
        /// Changing the base elevation keeps distance and point and moves only the absolute
        /// elevation.
        /// </summary>
        public double BaseElevation
        {
            get
            {
                return this.m_BaseElevation;
            }
            set
            {
                this.m_BaseElevation = value;
                this.m_Elevation = this.m_Distance + this.m_BaseElevation;
            }
        }
        public TemplateBase.InstructionInfo InstructionType
        {
            get
            {
                return this.m_InstructionType;
            }
            set
            {
                this.m_InstructionType = value;
            }
        }
        public bool IsRight
        {
            get
            {
                return this.m_IsRight;
            }
        }
        public string DataString
        {
            get
            {
                return this.m_DataString;
            }
            set
            {
                this.m_DataString = value;
            }
        }
        public override string ToString()
        {
            return this.m_Code.Name;
        }
        

        /// <summary>
        /// Proceeds only when IsSame2DPoint accepts the new previous point against the current one.
        /// The point stays put, and offset, distance, elevation and slope are recomputed from the
        /// two locations.
        /// </summary>
        public bool InsertPreviousPoint(Point3D previousPoint, double baseElevation)
        {
            if (IsSame2DPoint(this.m_PreviousPoint, previousPoint) == false)
                return false;
            this.m_PreviousPoint = previousPoint;
            this.m_BaseElevation = baseElevation;
            return this.CalcOffsetDistanceFromLocations();
        }

        /// <summary>
        /// Same check as InsertPreviousPoint, but offset and distance are kept and the point is
        /// moved to stay at them from the new previous point.
        /// </summary>
        public bool MovePreviousPoint(Point3D previousPoint, double baseElevation)
        {
            if (IsSame2DPoint(this.m_PreviousPoint, previousPoint) == false)
                return false;
            this.m_PreviousPoint = previousPoint;
            this.m_BaseElevation = baseElevation;
            return this.CalcLocationsFromOffsetDistance();
        }

        /// <summary>
        /// Fails when either point is undefined. Example: previous (10, 5), point (14, 6) and base
        /// 100 give offset 4, distance 1, elevation 101 and a 25 percent slope stored in degrees.
        /// </summary>
        private bool CalcOffsetDistanceFromLocations()
        {
            if (this.Point.IsUndefined || this.PreviousPoint.IsUndefined)
                return false;
            this.m_Offset = this.m_Point.X - this.m_PreviousPoint.X;
            this.m_Distance = this.m_Point.Y - this.m_PreviousPoint.Y;
            this.m_Elevation = this.m_Distance + this.m_BaseElevation;
            // A zero offset is vertical, so the slope is left unchanged instead of dividing by
            // zero.
            if (this.m_Offset == 0)
                return true;
            this.m_Slope = this.m_VerticalAngleUnits.Convert(VerticalAngleType.Percent, this.m_Distance / this.m_Offset * 100.0, VerticalAngleType.Degree);
            return true;
        }

        /// <summary>
        /// Requires offset and elevation to be defined, then places X and Y at offset and distance
        /// from the previous point.
        /// </summary>
        private bool CalcLocationsFromOffsetDistance()
        {
            if (double.IsNaN(this.m_Offset) || double.IsNaN(this.m_Elevation))
                return false;
            this.m_Point.X = this.m_PreviousPoint.X + this.m_Offset;
            this.m_Point.Y = this.m_PreviousPoint.Y + this.m_Distance;
            return true;
        }
    }

		#endregion
    }
}

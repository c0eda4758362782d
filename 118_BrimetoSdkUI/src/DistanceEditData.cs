/*
 * Holds a distance value for an embeddable edit control, along with its allowed range, display
 * unit and presentation flags, and converts it to and from text through the project's linear
 * units. Text input goes through Parse, which runs TestMinMax before storing the value, while
 * Format and ToString turn the stored value back into text. SetValueByString wraps Parse and falls
 * back to zero on any error. The Clone overloads rebuild an instance through the private
 * constructor and then copy the remaining fields in an object initializer. State kept in the base
 * class, such as InvalidText, StatusMessage and ShowAlternativeText, decides what Format shows.
 */
namespace Brimeto.Sdk.UI
{
    public class DistanceEditData : EmbeddableControlEditDataBase, System.IComparable, ICanReceiveAString
    {
        public DistanceEditData()
        {
        }
        /// <summary>
        /// Called by the Clone overloads: it passes the text, status and visualizer state to the
        /// base and sets the range, unit and zero flag here. The other fields keep their defaults
        /// until the caller's initializer sets them.
        /// </summary>
        private DistanceEditData(double localDistance, Brimeto.Vce.Interfaces.Units.LinearType localDisplayType, double localMinDistance, double localMaxDistance, string localAlternativeText, bool localShowAlternativeText, bool localIsUnused, string localStatusMessage, StatusMessageType statusMessageType, string localInvalidText, bool localHasValue, Brimeto.Vce.Interfaces.SnapIn.IAddOverlayGraphics localVisualizer, string localVisualizerCode, bool localZeroValueAllowed) : base(localAlternativeText, localShowAlternativeText, localIsUnused, localStatusMessage, statusMessageType, localInvalidText, localHasValue, localVisualizer, localVisualizerCode)
        {
            this.localDistance = localDistance;
            this.localDisplayType = localDisplayType;
            this.localMinDistance = localMinDistance;
            this.localMaxDistance = localMaxDistance;
            this.localZeroValueAllowed = localZeroValueAllowed;
        }

        /// <summary>
        /// Marks the value as set, unlike the parameterless and alternative-text constructors,
        /// which leave IsValueSet to the base.
        /// </summary>
        public DistanceEditData(double Distance)
        {
            this.localDistance = Distance;
            this.IsValueSet = true;
        }

        public DistanceEditData(double Distance, Brimeto.Vce.Interfaces.Units.LinearType dispType, Brimeto.Vce.Interfaces.Client.IProject project)
        {
            this.localDistance = Distance;
            this.localDisplayType = dispType;
            this.IsValueSet = true;
        }

        public DistanceEditData(double Distance, Brimeto.Vce.Interfaces.Client.IProject project)
        {
            this.localDistance = Distance;
            this.IsValueSet = true;
        }

        /// <summary>
        /// Leaves Distance at 0 and does not touch IsValueSet; only the text shown in place of the
        /// number is set.
        /// </summary>
        public DistanceEditData(string AlternativeText, bool ShowAlternativeText)
        {
            this.AlternativeText = AlternativeText;
            this.ShowAlternativeText = ShowAlternativeText;
        }

        public DistanceEditData(bool IsUnusedEditor)
            : base(IsUnusedEditor)
        {
        }

        private double localDistance = 0;
        /// <summary>
        /// The default bounds of double.MinValue and double.MaxValue mean no range check can fail
        /// until a caller narrows them.
        /// </summary>
        private double localMinDistance = double.MinValue;
        private double localMaxDistance = double.MaxValue;
        private bool localZeroValueAllowed = true;
        private bool localShowControlIcon = true;
        private object localTag = null;
        /// <summary>
        /// Starts as an empty array rather than null, so readers can iterate it without a null
        /// check.
        /// </summary>
        private Brimeto.Vce.Interfaces.SnapIn.SnapMode[] localRunningSnapsOverride = new Brimeto.Vce.Interfaces.SnapIn.SnapMode[0];
        private Brimeto.Vce.Interfaces.Units.LinearType localDisplayType = Brimeto.Vce.Interfaces.Units.LinearType.Default;
        private bool localDistanceIsSheetUnit = false;
        private double localCustomScale = 0;

        public object Tag
        {
            get
            {
                return localTag;
            }
            set
            {
                localTag = value;
            }
        }

        public override object Data
        {
            get
            {
                return localDistance;
            }

            set
            {
                // Unboxes the object, so it must hold a boxed double: a boxed int throws
                // InvalidCastException and null throws NullReferenceException. Unlike the Distance
                // setter, this keeps the status and invalid text.
                localDistance = (double)value;
                IsValueSet = true;
            }
        }

        public double Distance
        {
            get
            {
                return localDistance;
            }

            set
            {
                localDistance = value;
                // Clearing StatusMessage and InvalidText matters because Format returns
                // InvalidText in place of the number whenever it is non-empty.
                StatusMessage = string.Empty;
                InvalidText = string.Empty;
                IsValueSet = true;
            }
        }

        public Brimeto.Vce.Interfaces.Units.LinearType DisplayType
        {
            get
            {
                return this.localDisplayType;
            }

            set
            {
                this.localDisplayType = value;
            }
        }

        public double MinDistance
        {
            get
            {
                return this.localMinDistance;
            }

            set
            {
                this.localMinDistance = value;
            }
        }

        public double MaxDistance
        {
            get
            {
                return this.localMaxDistance;
            }

            set
            {
                this.localMaxDistance = value;
            }
        }

        public bool ZeroValueAllowed
        {
            get
            {
                return this.localZeroValueAllowed;
            }

            set
            {
                this.localZeroValueAllowed = value;
            }
        }

        public bool ShowControlIcon
        {
            get
            {
                return this.localShowControlIcon;
            }

            set
            {
                this.localShowControlIcon = value;
            }
        }

        public Brimeto.Vce.Interfaces.SnapIn.SnapMode[] RunningSnapsOverride
        {
            get
            {
                return this.localRunningSnapsOverride;
            }

            set
            {
                this.localRunningSnapsOverride = value;
            }
        }

        public bool DistanceIsSheetUnit
        {
            get
            {
                return localDistanceIsSheetUnit;
            }

            set
            {
                localDistanceIsSheetUnit = value;
            }
        }

        public double CustomScale
        {
            get
            {
                return this.localCustomScale;
            }

            set
            {
                this.localCustomScale = value;
            }
        }

        public int CompareTo(object obj)
        {
            // Orders by Distance only; any argument that is not a DistanceEditData, including
            // null, throws InvalidOperationException.
            if (obj is DistanceEditData)
            {
                return Distance.CompareTo(((DistanceEditData)obj).Distance);
            }
            else
            {
                throw new System.InvalidOperationException();
            }
        }

        /// <summary>
        /// Copies each field the private constructor does not take, and is the only overload here
        /// that also copies IsReadOnly.
        /// </summary>
        public override object Clone()
        {
            // The snap override array is assigned by reference, so the copy and the source share
            // one array.
            return new DistanceEditData(Distance, DisplayType, MinDistance, MaxDistance, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, this.IsValueSet, VisualizeGeometry, VisualizeCode, ZeroValueAllowed)
            {
                Project = this.Project,
                RunningSnapsOverride = this.localRunningSnapsOverride,
                ShowControlIcon = this.localShowControlIcon,
                Tag = this.localTag,
                DistanceIsSheetUnit = this.localDistanceIsSheetUnit,
                CustomScale = this.localCustomScale,
                IsReadOnly = this.IsReadOnly,
            };
        }

        /// <summary>
        /// Same as Clone() but with the given distance and without IsReadOnly; the status, invalid
        /// text and IsValueSet still come from this instance.
        /// </summary>
        public object Clone(double Distance)
        {
            return new DistanceEditData(Distance, DisplayType, MinDistance, MaxDistance, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, this.IsValueSet, VisualizeGeometry, VisualizeCode, ZeroValueAllowed)
            {
                Project = this.Project,
                RunningSnapsOverride = this.localRunningSnapsOverride,
                ShowControlIcon = this.localShowControlIcon,
                Tag = this.localTag,
                DistanceIsSheetUnit = this.localDistanceIsSheetUnit,
                CustomScale = this.localCustomScale,
            };
        }

        public object Clone(double Distance, bool ShowAlternativeText)
        {
            return new DistanceEditData(Distance, DisplayType, MinDistance, MaxDistance, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, this.IsValueSet, VisualizeGeometry, VisualizeCode, ZeroValueAllowed)
            {
                Project = this.Project,
                RunningSnapsOverride = this.localRunningSnapsOverride,
                ShowControlIcon = this.localShowControlIcon,
                Tag = this.localTag,
                DistanceIsSheetUnit = this.localDistanceIsSheetUnit,
                CustomScale = this.localCustomScale,
            };
        }

        public object Clone(string AlternativeText, bool ShowAlternativeText)
        {
            return new DistanceEditData(Distance, DisplayType, MinDistance, MaxDistance, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, this.IsValueSet, VisualizeGeometry, VisualizeCode, ZeroValueAllowed)
            {
                Project = this.Project,
                RunningSnapsOverride = this.localRunningSnapsOverride,
                ShowControlIcon = this.localShowControlIcon,
                Tag = this.localTag,
                DistanceIsSheetUnit = this.localDistanceIsSheetUnit,
                CustomScale = this.localCustomScale,
            };
        }

        /// <summary>
        /// Copies the same extra fields as the other overloads except Project, which is not set on
        /// the copy.
        /// </summary>
        public object Clone(bool IsUnusedEditor)
        {
            return new DistanceEditData(Distance, DisplayType, MinDistance, MaxDistance, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, this.IsValueSet, VisualizeGeometry, VisualizeCode, ZeroValueAllowed)
            {
                RunningSnapsOverride = this.localRunningSnapsOverride,
                ShowControlIcon = this.localShowControlIcon,
                Tag = this.localTag,
                DistanceIsSheetUnit = this.localDistanceIsSheetUnit,
                CustomScale = this.localCustomScale,
            };
        }

        public override string ToString()
        {
            Brimeto.Vce.Interfaces.Client.IProject project = this.Project;
            if (project != null)
            {
                // Works on a copy of the project's linear format properties so that turning off
                // prefix and suffix does not change how the rest of the project formats distances.
                Brimeto.Vce.Units.LinearFormatProperties lfp = ((Brimeto.Vce.Units.LinearFormatProperties)project.Units.Linear.Properties).Copy();
                lfp.AddSuffix = false;
                lfp.AddPrefix = false;
                return project.Units.Linear.Format(localDistance, lfp);
            }

            // Without a project the raw double is printed with the current culture, so 1.5 may
            // show as 1.5 or 1,5.
            return localDistance.ToString();
        }

        public override bool IsEqualTo(IEmbeddableControlEditData EditData)
        {
            // Returns false for null or any other edit data type; otherwise the two distances are
            // compared with DoubleComparer's low precision rather than exact equality.
            DistanceEditData localEditData = EditData as DistanceEditData;

            if (localEditData == null)
                return false;

            double compareValue = localEditData.Distance;

            return Brimeto.Geodetic.Math.DoubleComparer.Equals(Distance, compareValue, Brimeto.Geodetic.Math.DoubleComparer.Precision.Low);
        }

        public string Format(Brimeto.Vce.Interfaces.Client.IProject project, Brimeto.Vce.Units.LinearFormatProperties lfp, Brimeto.Vce.Interfaces.Units.LinearType outunit)
        {
            // Display order: alternative text wins, then any rejected input held in InvalidText,
            // and only then the number.
            if (ShowAlternativeText) return AlternativeText;
            if (InvalidText.Length > 0) return InvalidText;
            // An out unit of 0 is replaced by LinearType.Default before formatting.
            if (outunit == 0) outunit = Brimeto.Vce.Interfaces.Units.LinearType.Default;

            // The stored distance is passed with Meters as its source unit, so localDistance is
            // treated as meters here whatever DisplayType says.
            return ((Brimeto.Vce.Units.Linear)project.Units.Linear).Format(Brimeto.Vce.Interfaces.Units.LinearType.Meters, localDistance, lfp, outunit);
        }

        public double Parse(Brimeto.Vce.Interfaces.Client.IProject project, string text, Brimeto.Vce.Interfaces.Units.LinearType defLinearType)
        {
            // Re-entering the shown alternative text unchanged returns the current distance
            // without parsing or changing any state.
            if (ShowAlternativeText && text == AlternativeText)
            {
                return Distance;
            }
            else
            {
                ShowAlternativeText = false;
                // InvalidText is set before parsing so that, if an exception escapes, Format keeps
                // showing what the user typed; it is cleared only on success.
                InvalidText = text;
                try
                {
                    localDistance = Distance;

                    // Empty text skips parsing and returns the current distance, clearing
                    // InvalidText.
                    if (text.Length > 0)
                    {
                        Brimeto.Vce.Interfaces.Units.LinearType linType;
                        double distance = ((Brimeto.Vce.Units.Linear)project.Units.Linear).Parse(text, defLinearType, localDisplayType, out linType, new Brimeto.Vce.Units.NumericParseProperties(true, false, true));
                        // The parsed value is range checked before it replaces localDistance, so a
                        // rejected value leaves the old distance in place.
                        TestMinMax(project, distance);
                        localDistance = distance;
                    }
                }
                catch (Brimeto.Vce.Interfaces.Units.UnitsException)
                {
                    // Only UnitsException sets this status message; the FormatException from
                    // TestMinMax passes through without changing StatusMessage, though InvalidText
                    // stays set in both cases.
                    StatusMessage = ControllerStrings.Brimeto_Vce_UI_Controls_ErrorProvider_ValueIsNotValid;
                    throw;
                }

                InvalidText = string.Empty;
                return localDistance;
            }
        }

        /// <summary>
        /// Checks zero first, then the lower and upper bounds, and throws FormatException whose
        /// message shows the bound formatted in project units. Example: with MinDistance 1 and
        /// distance 0.5 the less-than-min message is built from Format(1); with ZeroValueAllowed
        /// false, 0 is rejected as not valid even when 0 lies within range.
        /// </summary>
        internal void TestMinMax(Brimeto.Vce.Interfaces.Client.IProject project, double distance)
        {
            if (distance == 0 && !ZeroValueAllowed)
            {
                throw new System.FormatException(ControllerStrings.Brimeto_Vce_UI_Controls_ErrorProvider_ValueIsNotValid);
            }

            // The bounds are inclusive: a distance equal to MinDistance or MaxDistance passes.
            if (distance < MinDistance)
            {
                string minstr = project.Units.Linear.Format(MinDistance);
                throw new System.FormatException(string.Format(ControllerStrings.Brimeto_Vce_UI_Controls_ErrorProvider_ValueLessThanMin, minstr));
            }
            else if (distance > MaxDistance)
            {
                string maxstr = project.Units.Linear.Format(MaxDistance);
                throw new System.FormatException(string.Format(ControllerStrings.Brimeto_Vce_UI_Controls_ErrorProvider_ValueGreaterThanMax, maxstr));
            }
        }

        /// <summary>
        /// Parses with the current display type as the default unit. Returns this instance so the
        /// caller gets the edit data back.
        /// </summary>
        public object SetValueByString(Brimeto.Vce.Interfaces.Client.IProject project, string text)
        {
            try
            {
                this.localDistance = this.Parse(project, text, this.localDisplayType);
            }
            catch
            {
                // Any exception sets the distance to 0 instead of keeping the old value, while
                // InvalidText and ShowAlternativeText keep what Parse left. For example, typed
                // text that fails gives distance 0, and Format still shows the typed text.
                this.localDistance = 0;
            }
            return this;
        }
    }
}

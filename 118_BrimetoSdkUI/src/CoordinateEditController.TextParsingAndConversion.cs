/*
 * Handles the coordinate edit control's public coordinate properties, the parsing of typed text
 * into a coordinate, snap input, and the coordinate conversion helpers. Typed text reaches
 * ParseText, which picks a coordinate system definition and an optional UCS, then lets the
 * controller parse the text into m_CoordinateEditData; on success UpdateDisplay rewrites the text
 * box from that data and ValueChanged and PointSelected are raised. Snap events take a separate
 * path through SetCoordinate. m_CoordinateEditData is the shared state that the properties,
 * parsing and display all read and write. The conversion helpers go through the project's CSD
 * transformer and turn unit or bounds errors into null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Point;
using static Brimeto.Vce.Interfaces.Point.Helpers;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;
using UnitCoordinateType = Brimeto.Vce.Interfaces.Units.CoordinateType;

namespace Brimeto.Sdk.UI
{
    public partial class CoordinateEditController : ICustomControl, ICoordinateEditControl, IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput, IUseVisualSnaps, IEmbeddableAutoTabControl, IAllowMouseInput, ISupportAnchorPointInput, ISupportCoordinateMouseInput, ISupportTextBoxInput, ISupportMouseInput, IEmbeddableControl, IValueChangedBySnapFeedbackEventHandler, ICoordinateEditControlInternal
    {
        #region Свойства
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IViewSupportsCursor DefaultCursorSupportedView
        {
            get { return m_CursorViewInternal; }
            set { m_CursorViewInternal = value; }
        }
        /// <summary>
        /// The view from the input settings wins; the default cursor view is only the fallback, and
        /// both may be null.
        /// </summary>
        private IViewSupportsCursor ClickWindowCore => m_InputSettings.AssumedCursorSupportingView ?? m_CursorViewInternal;

        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Point3D Coordinate
        {
            get
            {
                // The text box is synchronized before every read, so this getter is not a pure
                // lookup of stored data.
                SynchronizeTextBox();
                // The UCS is considered only when output projection is on and a project exists;
                // with no stored or locked UCS, or with the transform off, the coordinate comes
                // from the project alone.
                if (
                    ProjectionPlaneTransform_Output &&
                    InputProject != null)
                {
                    return ResultUCS != null ?
                        m_CoordinateEditData.GetCoordinate(InputProject, ResultUCS, false) :
                        m_CoordinateEditData.GetCoordinate(InputProject);
                }
                else
                {
                    return m_CoordinateEditData.GetCoordinate(InputProject);
                }
            }
        }
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEmbeddableControlEditData EditData => m_CoordinateEditData;
        [CategoryAttribute("Appearance")]
        [DescriptionAttribute("The text contained in the control.")]
        [DefaultValueAttribute("")]
        [BrowsableAttribute(false)]
        public string Text
        {
            get { return m_CoordinateMouseInput.ClientAreaText; }
            set { m_CoordinateMouseInput.ClientAreaText = value; }
        }
        [CategoryAttribute("Data")]
        [DescriptionAttribute("Coordinate system of the control.")]
        [DefaultValueAttribute(CoordSystem.WGS84)]
        [BrowsableAttribute(true)]
        public CoordSystem CoordinateSystem
        {
            get => m_CoordinateEditData.CoordinateSystem;
            set => m_CoordinateEditData.CoordinateSystem = value;
        }
        [CategoryAttribute("Data")]
        [DescriptionAttribute("Coordinate type of the control.")]
        [BrowsableAttribute(true)]
        public CoordinateType[] CoordinateType
        {
            // A clone is returned, so changing the returned array never changes the control's
            // stored types.
            get { return (CoordinateType[])m_CoordinateEditData.CoordinateType.Clone(); }
            set
            {
                // Only null is rejected; empty or mixed arrays are normalized by
                // GetValidCoordinateTypes, and then the display and icon are refreshed.
                if (value == null)
                    throw new ArgumentNullException("value");
                m_CoordinateEditData.CoordinateType = GetValidCoordinateTypes(value);
                UpdateDisplay();
                SetIconImagePath();
            }
        }
        public ICoordinateSystemDefinition ResultCoordinateSystem
        {
            get
            {
                // A CoordinateDefinition result is reported as null; a null result falls back to
                // LockedCoordinateSystem, which may itself be null.
                if (m_CoordinateEditData.ResultCoordinateSystem is CoordinateDefinition)
                    return null;

                ICoordinateSystemDefinition res = m_CoordinateEditData.ResultCoordinateSystem;
                if (res == null)
                    res = LockedCoordinateSystem;
                return res;
            }
        }
        public Matrix4D ResultUCS
        {
            get
            {
                // A stored result UCS takes priority over LockedUCS.
                Matrix4D ucs = m_CoordinateEditData.ResultUCS;
                if (ucs == null)
                    ucs = LockedUCS;
                return ucs;
            }
        }
        #endregion

        private void OnSnapCoordinateProvided(object sender, EventArgs e)
        {
            // Ignored unless the sender is an ICmdUIBase and the arguments carry an
            // ExplicitSnapCoordinate with at least two dimensions.
            ExplicitSnapCoordinate snap = e as ExplicitSnapCoordinate;
            ICmdUIBase cmdUI = sender as ICmdUIBase;
            if (cmdUI != null && snap != null && snap.Coordinate.Dimensions >= 2)
            {
                // Order matters: listeners are told to prepare first, the snap's UCS is stored
                // before SetCoordinate applies the coordinate, and the final notification wraps
                // the already updated edit data.
                m_ValueChangedBySnapFeedbackImplementation.OnPrepareForValueChangedBySnapFeedback(new EventArgs());
                m_CoordinateEditData.ResultUCS = snap.ResultUCS;
                SetCoordinate(snap.Coordinate, snap.Project, InputMethod.Snap, snap.CoordinateSystem, cmdUI.ClickWindow);
                var args = new ValueChangedBySnapFeedbackEventArgs(m_CoordinateEditData);
                OnValueChangedBySnapFeedback(args);
            }
        }

        #region Логика данных
        public void UpdateDisplay()
        {
            // When the edit data reports an error against the text box, the display is left
            // untouched.
            if (m_CoordinateEditData.ProcessError(m_TextBox)) return;
            var text = m_TextBox.Text;
            // Without an input method the text is not rewritten and only the current status
            // message is applied again.
            if (InputMethod != InputMethod.None)
            {
                try
                {
                    if (InputProject != null)
                        text = GetFormattedValue();
                    // Status messages are cleared only when the text actually changes, so
                    // formatting that yields the same text keeps any existing message.
                    if (m_TextBox.Text != text)
                    {
                        StatusMessage = string.Empty;
                        m_CoordinateEditData.StatusMessage = string.Empty;
                        m_TextBox.Text = text;
                    }
                    TextNeedsParsing = false;
                }
                catch (UnitsException ex)
                {
                    SetStatusMessage(ex.Message);
                }
            }
            else
            {
                SetStatusMessage(StatusMessage);
            }
        }
        public void ParseText()
        {
            // While alternative text is shown, empty text or the alternative text itself counts as
            // no input: nothing is parsed and no event is raised.
            if (m_CoordinateEditData.ShowAlternativeText &&
                (m_TextBox.Text == string.Empty || m_TextBox.Text == m_CoordinateEditData.AlternativeText))
            {
                TextNeedsParsing = false;
                return;
            }
            TextNeedsParsing = false;
            try
            {
                // Installed once per units object, so the units parser can resolve a typed point
                // ID through FindPointStationCallback.
                if (((Brimeto.Vce.Units.Units)InputProject.Units).FindPointDelegate == null)
                    ((Brimeto.Vce.Units.Units)InputProject.Units).FindPointDelegate = new FindPoint(FindPointStationCallback);
                // The anchor position is the reference point passed to Parse, or Point3D.Undefined
                // when there is no anchor.
                Point3D featureCodeToPoint = AnchorPoint != null ? AnchorPoint.Position : Point3D.Undefined;
                ICoordinateSystemDefinition definition = null;
                // Definition priority is the locked system, then the anchor's system, then the
                // click view's container; for example, with nothing locked and an anchor lacking a
                // system, the view's definition is used.
                if (LockedCoordinateSystem != null)
                    definition = LockedCoordinateSystem;
                else if (AnchorPoint != null && AnchorPoint.CoordinateSystem != null)
                    definition = AnchorPoint.CoordinateSystem;
                else if (ClickWindowCore != null)
                {
                    ISpacialContainer viewContainer = ((IRenderedModel)ClickWindowCore).ViewContainer as ISpacialContainer;
                    if (viewContainer != null)
                    {
                        // A non-empty AllowedCStypes list that lacks the view's system type stops
                        // parsing with an error; an empty list accepts any type. ClickWindow is
                        // updated only when the view's definition is taken.
                        if (AllowedCStypes.Count > 0 && !AllowedCStypes.Contains(viewContainer.CoordinateSystemDefinition.CSType))
                        {
                            SetStatusMessage(ControllerStrings.Brimeto_Vce_UI_Controls_CoordinateEdit_CoordinateDefinitionNotSupported);
                            return;
                        }
                        definition = viewContainer.CoordinateSystemDefinition;
                        ClickWindow = ClickWindowCore;
                    }
                }

                if (definition == null)
                {
                    SetStatusMessage(ControllerStrings.Brimeto_Vce_UI_Controls_CoordinateEdit_CoordinateDefinitionNeeded);
                    return;
                }
                else
                {
                    ((ICoordinateEditControlInternal)this).Controller.CoordinateData = m_CoordinateEditData;
                    // Empty text resets the point serial number to zero before parsing.
                    if (string.IsNullOrEmpty(m_TextBox.Text))
                        m_CoordinateEditData.PointSerialNumber = 0U;
                    Matrix4D matrix = null;
                    // A UCS is used only when input projection is on; the first time, the click
                    // view's UCSToWorld is captured into LockedUCS, so later parses reuse it even
                    // if the view changes.
                    if (ProjectionPlaneTransform_Input)
                    {
                        if (LockedUCS != null)
                        {
                            matrix = LockedUCS;
                        }
                        else if (ClickWindowCore != null)
                        {
                            matrix = LockedUCS = ClickWindowCore.UCSToWorld;
                        }
                    }
                    // The controller parses into CoordinateData, which was pointed at
                    // m_CoordinateEditData just above, so the results are read back from there.
                    if (((ICoordinateEditControlInternal)this).Controller.Parse(m_TextBox.Text, m_CoordinateEditData.CoordinateType, definition, matrix, featureCodeToPoint, InputProject))
                    {
                        if (UseTypedInValueFunc != null)
                        {
                            // The callback receives the parsed point serial number; any non-empty
                            // message rejects the value, so the status is shown, no event fires
                            // and the text is not stored.
                            var errorMessage = UseTypedInValueFunc(m_CoordinateEditData.PointSerialNumber);

                            if (errorMessage != string.Empty)
                            {
                                SetStatusMessage(errorMessage);
                                return;
                            }
                        }
                        // Success stores the text and click location, marks a focal snap with no
                        // snapped entity, clears both messages, reformats the text, then raises
                        // ValueChanged before PointSelected.
                        m_CoordinateEditData.TextValueInput = m_TextBox.Text;
                        ClickLocation = m_CoordinateEditData.GetCoordinate(InputProject);
                        SnapUsed = SnapMode.Focal;
                        SnappedToEntity = 0U;
                        m_CoordinateEditData.StatusMessage = string.Empty;
                        StatusMessage = string.Empty;
                        UpdateDisplay();
                        OnValueChanged(new ValueChangedEventArgs(InputMethod));
                        OnPointSelected(m_CoordinateEditData.GetCoordinate(InputProject));
                        return;
                    }
                    else
                    {
                        // During mouse input a failed parse still commits the coordinate already
                        // in the edit data, as on success, but reports Mouse and resets
                        // InputMethod to None afterwards.
                        if (InputMethod == InputMethod.Mouse)
                        {
                            ClickLocation = m_CoordinateEditData.GetCoordinate(InputProject);
                            SnapUsed = SnapMode.Focal;
                            SnappedToEntity = 0U;
                            m_CoordinateEditData.StatusMessage = string.Empty;
                            StatusMessage = string.Empty;
                            UpdateDisplay();
                            OnValueChanged(new ValueChangedEventArgs(InputMethod.Mouse));
                            OnPointSelected(m_CoordinateEditData.GetCoordinate(InputProject));
                            InputMethod = InputMethod.None;
                            return;
                        }
                        else
                        {
                            // A plain parse failure keeps the existing CoordValues, unlike the
                            // exception paths below, and reports a Textbox value change.
                            SetStatusMessage(ControllerStrings.CoordEdit_ParseFailed);
                            OnValueChanged(new ValueChangedEventArgs(InputMethod.Textbox));
                        }
                    }
                }
            }
            catch (UnitsException ex)
            {
                SetStatusMessage(ex.Message);
                m_CoordinateEditData.CoordValues.Clear();
                OnValueChanged(new ValueChangedEventArgs(InputMethod.Textbox));
            }
            catch (FormatException ex)
            {
                SetStatusMessage(ex.Message);
                m_CoordinateEditData.CoordValues.Clear();
                OnValueChanged(new ValueChangedEventArgs(InputMethod.Textbox));
            }
        }
        protected void IndicateValidInput()
        {
            // Clears both the edit data's message and the control's own message, as the success
            // paths do.
            m_CoordinateEditData.StatusMessage = string.Empty;
            StatusMessage = string.Empty;
        }
        #endregion

        /// <summary>
        /// Convert a Coordinates.Coordinate from the source coordtype to the outType
        /// coordtype.
        /// </summary>
        /// <param name="source">The coordinate to convert</param>
        /// <param name="outType">The desired type of output coord</param>
        /// <param name="prj">project to use for default zone if not
        /// specified in 'source'</param>
        /// <returns>
        /// Returns the coordinate as the output TYPE or null if transformation fails. 
        /// </returns>
        public IResultCoordinate ConvertCoordinate(ICoordinate source, CoordType outType, IProject prj)
        {
            // An injected conversion function, when set, replaces the default transformer
            // completely.
            if (m_ConvertCoordinateFunc != null)
                return m_ConvertCoordinateFunc(source, outType, prj);

            return Convert_Coordinate(source, outType, prj);
        }

        private static IResultCoordinate Convert_Coordinate(ICoordinate source, CoordType outType, IProject project)
        {
            try
            {
                // UnitsException and OutOfBoundsException become a null result; any other
                // exception reaches the caller.
                return CSDContainer.ProvideCSDContainer(project).CSD.ITransformer.Transform(source, outType);
            }
            catch (UnitsException) { }
            catch (OutOfBoundsException) { }

            return null;
        }

        /// <summary>
        /// Converts WGS84 Cartesian XYZ to WGS84 latitude, longitude and height, mapping the same
        /// two exceptions to null.
        /// </summary>
        private static IResultCoordinate GetLLHFromXYZ(double[] xyz, IProject project)
        {
            try
            {
                return CSDContainer.ProvideCSDContainer(project).CSD.ITransformer.GetWGS84LLHFromWGS84XYZ(xyz);
            }
            catch (UnitsException) { }
            catch (OutOfBoundsException) { }

            return null;
        }

        /// <summary>
        /// This is the inverse of GetLLHFromXYZ and also returns null on unit or bounds errors.
        /// </summary>
        private static double[] GetWGS84XYZFromWGS84LLH(ICoordinate llh, IProject project)
        {
            try
            {
                return CSDContainer.ProvideCSDContainer(project).CSD.ITransformer.GetWGS84XYZFromWGS84LLH(llh);
            }
            catch (UnitsException) { }
            catch (OutOfBoundsException) { }

            return null;
        }

        private void RequestTextboxParsing()
        {
            // Only text box input marks parsing as pending and clears the messages; other input
            // methods leave everything as it is.
            if (InputMethod == InputMethod.Textbox)
            {
                TextNeedsParsing = true;
                StatusMessage = string.Empty;
                m_CoordinateEditData.StatusMessage = string.Empty;
            }
        }
        private void SelectTextboxInput()
        {
            InputMethod = InputMethod.Textbox;
        }
        private CoordinateType[] GetValidCoordinateTypes(CoordinateType[] types)
        {
            // Null or empty input yields a one-element array holding the enum's default value.
            if (types == null)
                return new CoordinateType[1];
            if (types.Length == 0)
                return new CoordinateType[1];

            var valid = new List<CoordinateType>();
            // The first element picks the family, and later entries outside it are dropped, with
            // order and duplicates kept; for example {Northing, Latitude, Elevation} becomes
            // {Northing, Elevation}.
            CoordinateType first = types[0];
            if (first == UnitCoordinateType.Northing || first == UnitCoordinateType.Easting)
            {
                foreach (CoordinateType type in types)
                {
                    if (type == UnitCoordinateType.Northing || type == UnitCoordinateType.Easting || type == UnitCoordinateType.Elevation)
                        valid.Add(type);
                }
            }
            else if (first == UnitCoordinateType.Latitude || first == UnitCoordinateType.Longitude)
            {
                foreach (CoordinateType type in types)
                {
                    if (type == UnitCoordinateType.Latitude || type == UnitCoordinateType.Longitude || type == UnitCoordinateType.Height)
                        valid.Add(type);
                }
            }
            else if (first == UnitCoordinateType.X || first == UnitCoordinateType.Y)
            {
                foreach (CoordinateType type in types)
                {
                    if (type == UnitCoordinateType.X || type == UnitCoordinateType.Y || type == UnitCoordinateType.Z)
                        valid.Add(type);
                }
            }
            else if (first == UnitCoordinateType.Station)
            {
                foreach (CoordinateType type in types)
                {
                    if (type == UnitCoordinateType.Station || type == UnitCoordinateType.Elevation || type == UnitCoordinateType.Offset || type == UnitCoordinateType.VerticalOffset)
                        valid.Add(type);
                }
            }
            else if (first == UnitCoordinateType.Distance)
            {
                foreach (CoordinateType type in types)
                {
                    if (type == UnitCoordinateType.Distance || type == UnitCoordinateType.Elevation)
                        valid.Add(type);
                }
            }
            else if (types.Length == 1)
            {
                valid.Add(first);
            }

            // The list is empty only in the multi-element no-family case, because a family's first
            // element always passes its own filter.
            if (valid.Count > 0)
                return valid.ToArray();
            return new CoordinateType[1];
        }
        private string GetPointIdText()
        {
            return m_ToolTip;
        }
        private ISnapIn[] FindPointStationCallback(IProject project, string pointID)
        {
            var result = new List<ISnapIn>();

            // Every point serial in the project's raw data is looked up through the concordance,
            // and entries that are not IPoint are skipped.
            IEnumerator<uint> enumerator = RawDataContainer.ProvideRawDataContainer(project).AllPoints.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    uint current = enumerator.Current;
                    if (((IProjectInternals)project).Concordance.Lookup(current) is IPoint point)
                    {
                        // IDs are matched without regard to case and all matches are returned, so
                        // "p1" finds both "P1" and "p1"; with no match the result is an empty
                        // array rather than null.
                        if (string.Compare(pointID, point.PointID, true) == 0) // case-insensitive compare
                            result.Add(point as ISnapIn);
                    }
                }
            }
            finally
            {
                // The enumerator is disposed even if a lookup throws.
                if (enumerator != null)
                    enumerator.Dispose();
            }
            if (result.Count > 0)
                return result.ToArray();
            return new ISnapIn[0];
        }
    }
}

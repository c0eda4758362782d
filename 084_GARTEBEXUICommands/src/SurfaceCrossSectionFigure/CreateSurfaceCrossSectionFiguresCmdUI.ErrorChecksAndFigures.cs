/*
 * Checks the cross-section dialog's inputs, copies its settings into a
 * SurfaceCrossSectionFigureBuilder and runs figure creation inside an undo transaction.
 * CreateFigures is the entry point: it calls HasError, which runs the checks for the chosen input
 * mode and then the common ones, and stops at the first failure. It then builds the builder and
 * pauses the target view's graphics cache while the builder draws. After a successful run it saves
 * settings and writes a suggested next name into the active name box, using GetNextName and
 * IncrementName. The builder is kept in _crossSectionFigureBuilder, which IncrementName reads back
 * when it is given an empty name.
 */
using Microsoft.VisualBasic;
using GARTEBEX.Reports.Enums;
using GARTEBEX.UI.Commands.TargetExtraction;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Calculation;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.DWG.DomainObjects;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.UI;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.UIManager.Commands;
using Brimeto.Vce.UI.UIManager.CommandUIs;
using Brimeto.Vce.UI.UIManager.SdkPropertyGrid;
using Brimeto.Vce.UI.Wpf;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    public partial class CreateSurfaceCrossSectionFiguresCmdUI : CommandUI
    {
        /// <summary>
        /// Clears the old error marker first, so a corrected value also clears its message. NaN
        /// gets a message and fails. Zero or a negative value also fails, but leaves the marker
        /// empty. For example, 0.0 fails with no message shown and 2.5 passes.
        /// </summary>
        private bool HasSelectPointsError()
        {
            statusProvider.SetError(distanceEdit1, "");
            double distance = distanceEdit1.Distance;
            if (double.IsNaN(distance))
            {
                statusProvider.SetError(distanceEdit1, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidValue);
                return true;
            }
            if (distance <= 0.0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the same rule as HasSelectPointsError, for the hatch size that the builder later
        /// receives as HatchSize.
        /// </summary>
        private bool HasHatchSizeError()
        {
            statusProvider.SetError(hatchSizeEdit, "");
            double distance = hatchSizeEdit.Distance;
            if (double.IsNaN(distance))
            {
                statusProvider.SetError(hatchSizeEdit, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidValue);
                return true;
            }
            if (distance <= 0.0)
            {
                return true;
            }
            return false;
        }

        private bool HasCreateObjectError()
        {
            // The || stops early. If the point distance fails, HasHatchSizeError is not called, so
            // its control keeps whatever marker it had from an earlier check.
            if (HasSelectPointsError() || HasHatchSizeError())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: the ruler pitch and interval values
        /// first, then the title and ruler layer and text-style choices. The figure layer and style
        /// are only required when createOnPlanViewCheckBox is checked, which is also the flag
        /// passed to the builder as CreateOnPlanView.
        /// </summary>
        private bool HasOutputError()
        {
            if (HasNumericValueError(verticalRulerPitchEdit) || HasIntervalError(verticalRulerIntervalEdit) || HasNumericValueError(horizontalRulerPitchEdit) || HasIntervalError(horizontalRulerIntervalEdit))
            {
                return true;
            }
            if (titleLayer.SelectedLayer() == null)
            {
                statusProvider.SetError(titleLayer, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidLayer);
                return true;
            }
            if (titleTextStyle.SelectedStyle() == null)
            {
                statusProvider.SetError(titleTextStyle, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidTextStyle);
                return true;
            }
            if (rulerLayer.SelectedLayer() == null)
            {
                statusProvider.SetError(rulerLayer, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidLayer);
                return true;
            }
            if (rulerTextStyle.SelectedStyle() == null)
            {
                statusProvider.SetError(rulerTextStyle, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidTextStyle);
                return true;
            }
            if (createOnPlanViewCheckBox.Checked)
            {
                if (figureLayer.SelectedLayer() == null)
                {
                    statusProvider.SetError(figureLayer, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidLayer);
                    return true;
                }
                if (figureTextStyle.SelectedStyle() == null)
                {
                    statusProvider.SetError(figureTextStyle, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidTextStyle);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The mode-specific checks run first. The 3D-line mode uses HasSurfaceProfileError, while
        /// the across-surfaces and two-points modes share the same pair of checks. If no mode
        /// button is checked, only the common checks from HasCreateObjectError onward run.
        /// </summary>
        private bool HasError()
        {
            if (line3DRadioButton.Checked)
            {
                if (HasSurfaceProfileError())
                {
                    return true;
                }
            }
            else if (lineAcrossSurfacesRadioButton.Checked)
            {
                if (HasSelectedDataError() || HasCrossSectionFiguresError())
                {
                    return true;
                }
            }
            else if (twoPointsRadioButton.Checked)
            {
                if (HasSelectedDataError() || HasCrossSectionFiguresError())
                {
                    return true;
                }
            }
            if (HasCreateObjectError())
            {
                return true;
            }
            if (HasNumericValueError(scaleEdit) || HasNumericValueError(verticalExaggerationEdit) || HasBottomCardinalPointError() || HasOutputError())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when validation fails or no view container can be found. The builder is
        /// created and stored before the container lookup, so the field is replaced even when the
        /// method then returns false.
        /// </summary>
        private bool CreateFigures()
        {
            if (HasError())
            {
                return false;
            }
            _crossSectionFigureBuilder = CreateCrossSectionFigureBuilder();
            // Prefers the container of the view in which the origin was clicked. If there is no
            // such view, it falls back to the active view, which is the same order
            // CreateCrossSectionFigureBuilder uses for MyContainer.
            IMemberManagement memberManagement = (originCoordinateEdit.ClickWindow != null) ? ViewHelper.GetContainerForView(originCoordinateEdit.ClickWindow) : null;
            if (memberManagement == null)
            {
                memberManagement = ViewHelper.GetContainerForActiveView(true);
            }
            if (memberManagement == null)
            {
                return false;
            }
            // The begin mark here and the end mark after the using block bracket the work as one
            // undoable step labelled with the command caption. The end mark is reached on normal
            // exit whether or not CreateFigure succeeded.
            _project.TransactionManager.AddBeginMark(default(CommandGranularity), base.Command.Caption);
            ITransactionControl transactionManager = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;
            // Commit is called only when CreateFigure returns true. Otherwise the call object is
            // disposed without Commit.
            using (TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector)transactionManager))
            {
                try
                {
                    // Graphics caching is paused only when the container is a ViewContainerBase.
                    // The finally block resumes it even if figure creation throws.
                    if (memberManagement is ViewContainerBase viewContainerBase2)
                    {
                        viewContainerBase2.PauseGraphicsCache(myPauseGraphics: true);
                    }
                    if (_crossSectionFigureBuilder.CreateFigure())
                    {
                        // Settings are saved and the name box is advanced only after a successful
                        // creation. A failed attempt leaves the name the user typed unchanged.
                        SetSettings();
                        UpdateNameTextBox(_crossSectionFigureBuilder.NameText);
                        transactMethodCall.Commit();
                    }
                }
                finally
                {
                    if (memberManagement is ViewContainerBase viewContainerBase3)
                    {
                        viewContainerBase3.PauseGraphicsCache(myPauseGraphics: false);
                    }
                }
            }
            _project.TransactionManager.AddEndMark(default(CommandGranularity));
            // True means a creation attempt ran, not that CreateFigure returned true.
            return true;
        }

        /// <summary>
        /// Copies the state of every control into a new builder and relies on HasError having
        /// already accepted those values. GetCrossSectionFigure supplies both the figure list and,
        /// through its out parameters, the base line and the vertical-polyseg flag.
        /// </summary>
        private SurfaceCrossSectionFigureBuilder CreateCrossSectionFigureBuilder()
        {
            PolySeg myBaseLine = default(PolySeg);
            SurfaceCrossSectionFigureBuilder surfaceCrossSectionFigureBuilder = new SurfaceCrossSectionFigureBuilder(_project, ((IManageLifetimeScope)Server.TheServer).ResolveService<IQueryTextMetrics>());
            bool myIsVerticalPolySeg = default(bool);
            surfaceCrossSectionFigureBuilder.CrossSectionFigures = GetCrossSectionFigure(out myBaseLine, out myIsVerticalPolySeg);
            surfaceCrossSectionFigureBuilder.BaseLine = myBaseLine;
            surfaceCrossSectionFigureBuilder.Origin = originCoordinateEdit.Coordinate;
            surfaceCrossSectionFigureBuilder.IsVerticalPolySeg = myIsVerticalPolySeg;
            surfaceCrossSectionFigureBuilder.VerticalRulerPitch = verticalRulerPitchEdit.Value;
            // An interval is only assigned when it passes HasIntervalError. Otherwise the builder
            // keeps the value its constructor gave it.
            if (!HasIntervalError(verticalRulerIntervalEdit))
            {
                surfaceCrossSectionFigureBuilder.VerticalRulerInterval = (int)verticalRulerIntervalEdit.Value;
            }
            surfaceCrossSectionFigureBuilder.HorizontalRulerPitch = horizontalRulerPitchEdit.Value;
            if (!HasIntervalError(horizontalRulerIntervalEdit))
            {
                surfaceCrossSectionFigureBuilder.HorizontalRulerInterval = (int)horizontalRulerIntervalEdit.Value;
            }
            surfaceCrossSectionFigureBuilder.CrossSectionTitleLayer = titleLayer.SelectedSerialNumber();
            surfaceCrossSectionFigureBuilder.CrossSectionTitleTextStyle = titleTextStyle.SelectedStyle();
            surfaceCrossSectionFigureBuilder.RulerLayer = rulerLayer.SelectedSerialNumber();
            surfaceCrossSectionFigureBuilder.RulerTextStyle = rulerTextStyle.SelectedStyle();
            surfaceCrossSectionFigureBuilder.NeedTraverse = twoPointsRadioButton.Checked;
            surfaceCrossSectionFigureBuilder.UseExistingName = existingNameRadioButton.Checked;
            // The name text comes from the both-ends box, from the line-name box, or, when neither
            // button is checked, from the picked entity's name.
            if (nameBothEndsRadioButton.Checked)
            {
                surfaceCrossSectionFigureBuilder.NameText = nameBothEndsTextBox.Text;
            }
            else if (lineNameRadioButton.Checked)
            {
                surfaceCrossSectionFigureBuilder.NameText = lineNameTextBox.Text;
            }
            else
            {
                surfaceCrossSectionFigureBuilder.NameText = GetNameByCrossSectionFigure();
            }
            surfaceCrossSectionFigureBuilder.CreateNameBoth = nameBothEndsRadioButton.Checked;
            surfaceCrossSectionFigureBuilder.Need3DArrow = line3DRadioButton.Checked;
            surfaceCrossSectionFigureBuilder.CrossSectionFigureLayer = figureLayer.SelectedSerialNumber();
            surfaceCrossSectionFigureBuilder.CrossSectionFigureTextStyle = figureTextStyle.SelectedStyle();
            surfaceCrossSectionFigureBuilder.CreateOnPlanView = createOnPlanViewCheckBox.Checked;
            // Repeats the container lookup from CreateFigures: the clicked view first, then the
            // active view.
            surfaceCrossSectionFigureBuilder.MyContainer = ((originCoordinateEdit.ClickWindow != null) ? ViewHelper.GetContainerForView(originCoordinateEdit.ClickWindow) : null);
            if (surfaceCrossSectionFigureBuilder.MyContainer == null)
            {
                surfaceCrossSectionFigureBuilder.MyContainer = ViewHelper.GetContainerForActiveView(true);
            }
            surfaceCrossSectionFigureBuilder.ShortenNoTextRuler = shortenNoTextRulerCheckBox.Checked;
            surfaceCrossSectionFigureBuilder.HatchSize = hatchSizeEdit.Distance;
            surfaceCrossSectionFigureBuilder.Scale = scaleEdit.Value;
            surfaceCrossSectionFigureBuilder.VerticalExaggeration = verticalExaggerationEdit.Value;
            surfaceCrossSectionFigureBuilder.ViewUCS = originCoordinateEdit.ResultUCS;
            // When the boundary checkbox is off, 0 is passed in place of the selected layer's
            // serial number.
            surfaceCrossSectionFigureBuilder.HatchBoundaryLayer = (uint)(hatchBoundaryLayerCheckBox.Checked ? hatchBoundaryLayer.SelectedSerialNumber() : 0);
            surfaceCrossSectionFigureBuilder.CreateHatchObject = hatchPointsRadioButton.Checked;
            surfaceCrossSectionFigureBuilder.GetColorsFromPointsTrueColor = trueColorCheckBox.Checked;
            return surfaceCrossSectionFigureBuilder;
        }

        private void UpdateNameTextBox(string name)
        {
            // Only the box for the checked naming mode is updated. An empty result, or the
            // existing-name mode, leaves both boxes unchanged.
            string value = GetNextName(name);
            if (!string.IsNullOrEmpty(value))
            {
                if (nameBothEndsRadioButton.Checked)
                {
                    nameBothEndsTextBox.Text = value;
                }
                else if (lineNameRadioButton.Checked)
                {
                    lineNameTextBox.Text = value;
                }
            }
        }

        /// <summary>
        /// Two pattern tests decide the suggestion. If the first match parses as an integer, the
        /// last match.Length characters are replaced by that number plus one. For example, "A9"
        /// with a match of "9" gives "A" + "10" = "A10". Otherwise, if the last character passes
        /// the second test, IncrementName steps it. Any other name yields an empty string.
        /// </summary>
        private string GetNextName(string name)
        {
            // An empty name gives an empty last character instead of calling Substring with a
            // negative index.
            string lastChar = (name.Length > 0) ? name.Substring(name.Length - 1, 1) : string.Empty;
            Match match = Regex.Match(name, "");
            if (match.Success && int.TryParse(match.Value, out int number))
            {
                number += 1;
                return name.Substring(0, name.Length - match.Length) + number.ToString();
            }
            if (Regex.IsMatch(lastChar, ""))
            {
                return IncrementName(name, false);
            }
            return string.Empty;
        }

        /// <summary>
        /// An empty input returns the builder's current NameText unless skip is set or that text is
        /// empty, and otherwise returns "A0". A non-empty input is split into a prefix (text) and
        /// the code of its last character, and only that last character is stepped.
        /// </summary>
        private string IncrementName(string p, bool skip = false)
        {
            string text = string.Empty;
            if (string.IsNullOrEmpty(p))
            {
                if (!skip && !string.IsNullOrEmpty(_crossSectionFigureBuilder?.NameText))
                {
                    return _crossSectionFigureBuilder.NameText;
                }
                return "A0";
            }
            // p.Last() is widened to int so the switch can compare codes and the default branch
            // can add one.
            int last = p.Last();
            if (p.Length > 1)
            {
                text = p.Substring(0, p.Length - 1);
            }
            switch (last)
            {
                // For this character code, the prefix is incremented recursively when its last
                // character passes the test; otherwise "0" is appended to it. A "0" is then
                // appended in both cases. For example, prefix "A" failing the test gives "A" + "0"
                // + "0" = "A00".
                case 92:
                    if (text.Length != 0 && Regex.IsMatch(text.Substring(text.Length - 1, 1), ""))
                    {
                        text = IncrementName(text, skip: true);
                    }
                    else
                    {
                        text += "0";
                    }
                    return text + "0";
                // Works like the previous case but with "Z". A prefix "A" failing the test gives
                // "AZZ".
                case 95:
                    if (text.Length != 0 && Regex.IsMatch(text.Substring(text.Length - 1, 1), ""))
                    {
                        text = IncrementName(text, skip: true);
                    }
                    else
                    {
                        text += "Z";
                    }
                    return text + "Z";
                default:
                    // Any other character is replaced by the next character code. For example,
                    // "B3" becomes "B4" and "AB" becomes "AC".
                    return text + (char)(last + 1);
            }
        }

        /// <summary>
        /// Sets _busy while pickers are cleared and restores the earlier value rather than false,
        /// so an outer busy state survives nested calls. The final branch covers every state in
        /// which neither of the first two mode buttons is checked.
        /// </summary>
        private void OnInputModeChanged()
        {
            bool flag = this._busy;
            this._busy = true;
            if (line3DRadioButton.Checked)
            {
                entityPicker0.Clear();
                entityPicker0.Focus();
            }
            else if (lineAcrossSurfacesRadioButton.Checked)
            {
                entityPicker2.Clear();
                entityPicker2.Focus();
            }
            else
            {
                coordinateEdit1.Clear();
                coordinateEdit2.Clear();
                ((Control)coordinateEdit1).Focus();
            }
            this._busy = flag;
            // BeginInvoke queues UpdateControlStates on the message loop, so it runs after the
            // current event handling has finished.
            BeginInvoke(new MethodInvoker(UpdateControlStates));
        }

        /// <summary>
        /// A ProfileView yields its vertical polyseg and sets isVertical to true. Any other entity
        /// is treated as a horizontal polyseg. Null, or an entity that is not IPolyseg, returns
        /// null through the ?. operator. An IPolyseg that is not IHorizontalPolyseg makes the
        /// explicit cast throw InvalidCastException.
        /// </summary>
        private PolySeg GetPolySeg(ISnapIn ent, out bool isVertical)
        {
            if (!(ent is ProfileView profileView))
            {
                isVertical = false;
                return ((IHorizontalPolyseg)(ent as IPolyseg))?.ComputePolySeg();
            }
            isVertical = true;
            return profileView.ComputeVerticalPolySeg();
        }

        /// <summary>
        /// Only the two entity-picking modes supply a name. The two-points mode, or an entity
        /// without IName, gives an empty string.
        /// </summary>
        private string GetNameByCrossSectionFigure()
        {
            IName name = null;
            if (line3DRadioButton.Checked)
            {
                name = entityPicker0.Entity as IName;
            }
            else if (lineAcrossSurfacesRadioButton.Checked)
            {
                name = entityPicker2.Entity as IName;
            }
            return name?.Name ?? string.Empty;
        }

        /// <summary>
        /// In the 3D-line mode the result holds at most one figure, and minBase is always set from
        /// ExtractPolySeg with false, even when a ProfileView returns early with its own vertical
        /// polyseg. The other two modes delegate entirely and set minBase themselves.
        /// </summary>
        private List<SurfaceCrossSectionFigureHelper.CrossSectionFigure> GetCrossSectionFigure(out PolySeg minBase, out bool isVerticalPolySeg)
        {
            isVerticalPolySeg = false;
            if (line3DRadioButton.Checked)
            {
                minBase = ExtractPolySeg(entityPicker0.Entity, false);
                if (entityPicker0.Entity is ProfileView profileView)
                {
                    isVerticalPolySeg = true;
                    return new List<SurfaceCrossSectionFigureHelper.CrossSectionFigure>
                    {
                        new SurfaceCrossSectionFigureHelper.CrossSectionFigure(ExtractPolySeg(profileView, true), profileView.Layer, profileView.Name)
                    };
                }
                // A missing base line, or any vertex whose Z is NaN, produces an empty list.
                // minBase may then still be null, and isVerticalPolySeg stays false.
                if (minBase == null || minBase.Point3Ds().Any((Point3D x) => double.IsNaN(x.Z)))
                {
                    return new List<SurfaceCrossSectionFigureHelper.CrossSectionFigure>();
                }
                // The layer falls back to 0 when the entity is not an IViewMember.
                uint myLayer = (entityPicker0.Entity as IViewMember)?.Layer ?? 0;
                IName entityName = entityPicker0.Entity as IName;
                string myName = (entityName != null) ? entityName.Name : string.Empty;
                PolySeg myPolySeg = default(PolySeg);
                // When the 3D line converts to a vertical polyseg, the figure uses the converted
                // shape. minBase is trimmed by reference and returned through the out parameter,
                // which is why trimming happens only in this branch. If the conversion fails, the
                // untouched base line serves as both the figure and the base.
                if (PolySegTransformHelper.Transform3DPolysegToVerticalPolyseg(minBase, ref myPolySeg))
                {
                    isVerticalPolySeg = true;
                    PolySegTransformHelper.TrimBaseLineIfNeeded(ref minBase);
                    return new List<SurfaceCrossSectionFigureHelper.CrossSectionFigure>
                    {
                        new SurfaceCrossSectionFigureHelper.CrossSectionFigure(myPolySeg, myLayer, myName)
                    };
                }
                return new List<SurfaceCrossSectionFigureHelper.CrossSectionFigure>
                {
                    new SurfaceCrossSectionFigureHelper.CrossSectionFigure(minBase, myLayer, myName)
                };
            }
            // The across-surfaces mode uses GetCrossSection. Any other mode that is not 3D-line
            // falls through to the two-point builder.
            if (lineAcrossSurfacesRadioButton.Checked)
            {
                return GetCrossSection(out minBase);
            }
            return GetCrossSectionFromPoints(out minBase);
        }
    }
}

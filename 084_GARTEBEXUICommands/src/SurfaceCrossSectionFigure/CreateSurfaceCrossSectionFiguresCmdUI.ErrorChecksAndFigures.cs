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

        private bool HasHatchSizeError()
        {
            statusProvider.SetError(distanceEdit2, "");
            double distance = distanceEdit2.Distance;
            if (double.IsNaN(distance))
            {
                statusProvider.SetError(distanceEdit2, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidValue);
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
            if (HasSelectPointsError() || HasHatchSizeError())
            {
                return true;
            }
            return false;
        }

        private bool HasOutputError()
        {
            if (HasNumericValueError(numericEdit3) || HasIntervalError(numericEdit4) || HasNumericValueError(numericEdit5) || HasIntervalError(numericEdit6))
            {
                return true;
            }
            if (layer1.SelectedLayer() == null)
            {
                statusProvider.SetError(layer1, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidLayer);
                return true;
            }
            if (textStyle1.SelectedStyle() == null)
            {
                statusProvider.SetError(textStyle1, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidTextStyle);
                return true;
            }
            if (layer2.SelectedLayer() == null)
            {
                statusProvider.SetError(layer2, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidLayer);
                return true;
            }
            if (textStyle2.SelectedStyle() == null)
            {
                statusProvider.SetError(textStyle2, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidTextStyle);
                return true;
            }
            if (checkBox2.Checked)
            {
                if (layer3.SelectedLayer() == null)
                {
                    statusProvider.SetError(layer3, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidLayer);
                    return true;
                }
                if (textStyle3.SelectedStyle() == null)
                {
                    statusProvider.SetError(textStyle3, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidTextStyle);
                    return true;
                }
            }
            return false;
        }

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
            if (HasNumericValueError(numericEdit1) || HasNumericValueError(numericEdit2) || HasBottomCardinalPointError() || HasOutputError())
            {
                return true;
            }
            return false;
        }

        private bool CreateFigures()
        {
            if (HasError())
            {
                return false;
            }
            _crossSectionFigureBuilder = CreateCrossSectionFigureBuilder();
            IMemberManagement memberManagement = (coordinateEdit3.ClickWindow != null) ? ViewHelper.GetContainerForView(coordinateEdit3.ClickWindow) : null;
            if (memberManagement == null)
            {
                memberManagement = ViewHelper.GetContainerForActiveView(true);
            }
            if (memberManagement == null)
            {
                return false;
            }
            _project.TransactionManager.AddBeginMark(default(CommandGranularity), base.Command.Caption);
            ITransactionControl transactionManager = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;
            using (TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector)transactionManager))
            {
                try
                {
                    if (memberManagement is ViewContainerBase viewContainerBase2)
                    {
                        viewContainerBase2.PauseGraphicsCache(myPauseGraphics: true);
                    }
                    if (_crossSectionFigureBuilder.CreateFigure())
                    {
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
            return true;
        }

        private SurfaceCrossSectionFigureBuilder CreateCrossSectionFigureBuilder()
        {
            PolySeg myBaseLine = default(PolySeg);
            SurfaceCrossSectionFigureBuilder surfaceCrossSectionFigureBuilder = new SurfaceCrossSectionFigureBuilder(_project, ((IManageLifetimeScope)Server.TheServer).ResolveService<IQueryTextMetrics>());
            bool myIsVerticalPolySeg = default(bool);
            surfaceCrossSectionFigureBuilder.CrossSectionFigures = GetCrossSectionFigure(out myBaseLine, out myIsVerticalPolySeg);
            surfaceCrossSectionFigureBuilder.BaseLine = myBaseLine;
            surfaceCrossSectionFigureBuilder.Origin = coordinateEdit3.Coordinate;
            surfaceCrossSectionFigureBuilder.IsVerticalPolySeg = myIsVerticalPolySeg;
            surfaceCrossSectionFigureBuilder.VerticalRulerPitch = numericEdit3.Value;
            if (!HasIntervalError(numericEdit4))
            {
                surfaceCrossSectionFigureBuilder.VerticalRulerInterval = (int)numericEdit4.Value;
            }
            surfaceCrossSectionFigureBuilder.HorizontalRulerPitch = numericEdit5.Value;
            if (!HasIntervalError(numericEdit6))
            {
                surfaceCrossSectionFigureBuilder.HorizontalRulerInterval = (int)numericEdit6.Value;
            }
            surfaceCrossSectionFigureBuilder.CrossSectionTitleLayer = layer1.SelectedSerialNumber();
            surfaceCrossSectionFigureBuilder.CrossSectionTitleTextStyle = textStyle1.SelectedStyle();
            surfaceCrossSectionFigureBuilder.RulerLayer = layer2.SelectedSerialNumber();
            surfaceCrossSectionFigureBuilder.RulerTextStyle = textStyle2.SelectedStyle();
            surfaceCrossSectionFigureBuilder.NeedTraverse = twoPointsRadioButton.Checked;
            surfaceCrossSectionFigureBuilder.UseExistingName = existingNameRadioButton.Checked;
            if (nameBothEndsRadioButton.Checked)
            {
                surfaceCrossSectionFigureBuilder.NameText = textBox2.Text;
            }
            else if (lineNameRadioButton.Checked)
            {
                surfaceCrossSectionFigureBuilder.NameText = textBox1.Text;
            }
            else
            {
                surfaceCrossSectionFigureBuilder.NameText = GetNameByCrossSectionFigure();
            }
            surfaceCrossSectionFigureBuilder.CreateNameBoth = nameBothEndsRadioButton.Checked;
            surfaceCrossSectionFigureBuilder.Need3DArrow = line3DRadioButton.Checked;
            surfaceCrossSectionFigureBuilder.CrossSectionFigureLayer = layer3.SelectedSerialNumber();
            surfaceCrossSectionFigureBuilder.CrossSectionFigureTextStyle = textStyle3.SelectedStyle();
            surfaceCrossSectionFigureBuilder.CreateOnPlanView = checkBox2.Checked;
            surfaceCrossSectionFigureBuilder.MyContainer = ((coordinateEdit3.ClickWindow != null) ? ViewHelper.GetContainerForView(coordinateEdit3.ClickWindow) : null);
            if (surfaceCrossSectionFigureBuilder.MyContainer == null)
            {
                surfaceCrossSectionFigureBuilder.MyContainer = ViewHelper.GetContainerForActiveView(true);
            }
            surfaceCrossSectionFigureBuilder.ShortenNoTextRuler = checkBox1.Checked;
            surfaceCrossSectionFigureBuilder.HatchSize = distanceEdit2.Distance;
            surfaceCrossSectionFigureBuilder.Scale = numericEdit1.Value;
            surfaceCrossSectionFigureBuilder.VerticalExaggeration = numericEdit2.Value;
            surfaceCrossSectionFigureBuilder.ViewUCS = coordinateEdit3.ResultUCS;
            surfaceCrossSectionFigureBuilder.HatchBoundaryLayer = (uint)(checkBox4.Checked ? layer4.SelectedSerialNumber() : 0);
            surfaceCrossSectionFigureBuilder.CreateHatchObject = hatchPointsRadioButton.Checked;
            surfaceCrossSectionFigureBuilder.GetColorsFromPointsTrueColor = checkBox3.Checked;
            return surfaceCrossSectionFigureBuilder;
        }

        private void UpdateNameTextBox(string name)
        {
            string value = GetNextName(name);
            if (!string.IsNullOrEmpty(value))
            {
                if (nameBothEndsRadioButton.Checked)
                {
                    textBox2.Text = value;
                }
                else if (lineNameRadioButton.Checked)
                {
                    textBox1.Text = value;
                }
            }
        }

        private string GetNextName(string name)
        {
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
            int last = p.Last();
            if (p.Length > 1)
            {
                text = p.Substring(0, p.Length - 1);
            }
            switch (last)
            {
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
                    return text + (char)(last + 1);
            }
        }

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
            BeginInvoke(new MethodInvoker(UpdateControlStates));
        }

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
                if (minBase == null || minBase.Point3Ds().Any((Point3D x) => double.IsNaN(x.Z)))
                {
                    return new List<SurfaceCrossSectionFigureHelper.CrossSectionFigure>();
                }
                uint myLayer = (entityPicker0.Entity as IViewMember)?.Layer ?? 0;
                IName entityName = entityPicker0.Entity as IName;
                string myName = (entityName != null) ? entityName.Name : string.Empty;
                PolySeg myPolySeg = default(PolySeg);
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
            if (lineAcrossSurfacesRadioButton.Checked)
            {
                return GetCrossSection(out minBase);
            }
            return GetCrossSectionFromPoints(out minBase);
        }
    }
}

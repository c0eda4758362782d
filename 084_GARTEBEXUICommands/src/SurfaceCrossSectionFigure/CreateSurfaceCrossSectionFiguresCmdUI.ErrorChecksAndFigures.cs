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
            g.SetError(nd, "");
            double distance = nd.Distance;
            if (double.IsNaN(distance))
            {
                g.SetError(nd, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidValue);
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
            g.SetError(bsv, "");
            double distance = bsv.Distance;
            if (double.IsNaN(distance))
            {
                g.SetError(bsv, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidValue);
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
            if (btz(bsg) || bua(bse) || btz(bsc) || bua(bsa))
            {
                return true;
            }
            if (bsk.SelectedLayer() == null)
            {
                g.SetError(bsk, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidLayer);
                return true;
            }
            if (bsm.SelectedStyle() == null)
            {
                g.SetError(bsm, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidTextStyle);
                return true;
            }
            if (bsi.SelectedLayer() == null)
            {
                g.SetError(bsi, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidLayer);
                return true;
            }
            if (bsn.SelectedStyle() == null)
            {
                g.SetError(bsn, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidTextStyle);
                return true;
            }
            if (brz.Checked)
            {
                if (brp.SelectedLayer() == null)
                {
                    g.SetError(brp, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidLayer);
                    return true;
                }
                if (bro.SelectedStyle() == null)
                {
                    g.SetError(bro, StrongTypedStringTable.CreateSurfaceCrossSectionFiguresCmd_InvalidTextStyle);
                    return true;
                }
            }
            return false;
        }

        private bool HasError()
        {
            if (brf.Checked)
            {
                if (buc())
                {
                    return true;
                }
            }
            else if (bre.Checked)
            {
                if (bue() || bud())
                {
                    return true;
                }
            }
            else if (brd.Checked)
            {
                if (bue() || bud())
                {
                    return true;
                }
            }
            if (HasCreateObjectError())
            {
                return true;
            }
            if (btz(brm) || btz(brl) || bty() || HasOutputError())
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
            bpx = CreateCrossSectionFigureBuilder();
            IMemberManagement memberManagement = (brk.ClickWindow != null) ? ViewHelper.GetContainerForView(brk.ClickWindow) : null;
            if (memberManagement == null)
            {
                memberManagement = ViewHelper.GetContainerForActiveView(true);
            }
            if (memberManagement == null)
            {
                return false;
            }
            an.TransactionManager.AddBeginMark(default(CommandGranularity), base.Command.Caption);
            ITransactionControl transactionManager = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;
            using (TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector)transactionManager))
            {
                try
                {
                    if (memberManagement is ViewContainerBase viewContainerBase2)
                    {
                        viewContainerBase2.PauseGraphicsCache(myPauseGraphics: true);
                    }
                    if (bpx.CreateFigure())
                    {
                        ck();
                        UpdateNameTextBox(bpx.NameText);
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
            an.TransactionManager.AddEndMark(default(CommandGranularity));
            return true;
        }

        private SurfaceCrossSectionFigureBuilder CreateCrossSectionFigureBuilder()
        {
            PolySeg myBaseLine = default(PolySeg);
            SurfaceCrossSectionFigureBuilder surfaceCrossSectionFigureBuilder = new SurfaceCrossSectionFigureBuilder(an, ((IManageLifetimeScope)Server.TheServer).ResolveService<IQueryTextMetrics>());
            bool myIsVerticalPolySeg = default(bool);
            surfaceCrossSectionFigureBuilder.CrossSectionFigures = GetCrossSectionFigure(out myBaseLine, out myIsVerticalPolySeg);
            surfaceCrossSectionFigureBuilder.BaseLine = myBaseLine;
            surfaceCrossSectionFigureBuilder.Origin = brk.Coordinate;
            surfaceCrossSectionFigureBuilder.IsVerticalPolySeg = myIsVerticalPolySeg;
            surfaceCrossSectionFigureBuilder.VerticalRulerPitch = bsg.Value;
            if (!bua(bse))
            {
                surfaceCrossSectionFigureBuilder.VerticalRulerInterval = (int)bse.Value;
            }
            surfaceCrossSectionFigureBuilder.HorizontalRulerPitch = bsc.Value;
            if (!bua(bsa))
            {
                surfaceCrossSectionFigureBuilder.HorizontalRulerInterval = (int)bsa.Value;
            }
            surfaceCrossSectionFigureBuilder.CrossSectionTitleLayer = bsk.SelectedSerialNumber();
            surfaceCrossSectionFigureBuilder.CrossSectionTitleTextStyle = bsm.SelectedStyle();
            surfaceCrossSectionFigureBuilder.RulerLayer = bsi.SelectedSerialNumber();
            surfaceCrossSectionFigureBuilder.RulerTextStyle = bsn.SelectedStyle();
            surfaceCrossSectionFigureBuilder.NeedTraverse = brd.Checked;
            surfaceCrossSectionFigureBuilder.UseExistingName = brt.Checked;
            if (brr.Checked)
            {
                surfaceCrossSectionFigureBuilder.NameText = brq.Text;
            }
            else if (brs.Checked)
            {
                surfaceCrossSectionFigureBuilder.NameText = brn.Text;
            }
            else
            {
                surfaceCrossSectionFigureBuilder.NameText = GetNameByCrossSectionFigure();
            }
            surfaceCrossSectionFigureBuilder.CreateNameBoth = brr.Checked;
            surfaceCrossSectionFigureBuilder.Need3DArrow = brf.Checked;
            surfaceCrossSectionFigureBuilder.CrossSectionFigureLayer = brp.SelectedSerialNumber();
            surfaceCrossSectionFigureBuilder.CrossSectionFigureTextStyle = bro.SelectedStyle();
            surfaceCrossSectionFigureBuilder.CreateOnPlanView = brz.Checked;
            surfaceCrossSectionFigureBuilder.MyContainer = ((brk.ClickWindow != null) ? ViewHelper.GetContainerForView(brk.ClickWindow) : null);
            if (surfaceCrossSectionFigureBuilder.MyContainer == null)
            {
                surfaceCrossSectionFigureBuilder.MyContainer = ViewHelper.GetContainerForActiveView(true);
            }
            surfaceCrossSectionFigureBuilder.ShortenNoTextRuler = bsq.Checked;
            surfaceCrossSectionFigureBuilder.HatchSize = bsv.Distance;
            surfaceCrossSectionFigureBuilder.Scale = brm.Value;
            surfaceCrossSectionFigureBuilder.VerticalExaggeration = brl.Value;
            surfaceCrossSectionFigureBuilder.ViewUCS = brk.ResultUCS;
            surfaceCrossSectionFigureBuilder.HatchBoundaryLayer = (uint)(bsu.Checked ? bst.SelectedSerialNumber() : 0);
            surfaceCrossSectionFigureBuilder.CreateHatchObject = bsy.Checked;
            surfaceCrossSectionFigureBuilder.GetColorsFromPointsTrueColor = bsx.Checked;
            return surfaceCrossSectionFigureBuilder;
        }

        private void UpdateNameTextBox(string name)
        {
            string value = GetNextName(name);
            if (!string.IsNullOrEmpty(value))
            {
                if (brr.Checked)
                {
                    brq.Text = value;
                }
                else if (brs.Checked)
                {
                    brn.Text = value;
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
                if (!skip && !string.IsNullOrEmpty(bpx?.NameText))
                {
                    return bpx.NameText;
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
            bool flag = this.ho;
            this.ho = true;
            if (brf.Checked)
            {
                brj.Clear();
                brj.Focus();
            }
            else if (bre.Checked)
            {
                bri.Clear();
                bri.Focus();
            }
            else
            {
                aou.Clear();
                brg.Clear();
                ((Control)aou).Focus();
            }
            this.ho = flag;
            BeginInvoke(new MethodInvoker(buy));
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
            if (brf.Checked)
            {
                name = brj.Entity as IName;
            }
            else if (bre.Checked)
            {
                name = bri.Entity as IName;
            }
            return name?.Name ?? string.Empty;
        }

        private List<SurfaceCrossSectionFigureHelper.CrossSectionFigure> GetCrossSectionFigure(out PolySeg minBase, out bool isVerticalPolySeg)
        {
            isVerticalPolySeg = false;
            if (brf.Checked)
            {
                minBase = but(brj.Entity, false);
                if (brj.Entity is ProfileView profileView)
                {
                    isVerticalPolySeg = true;
                    return new List<SurfaceCrossSectionFigureHelper.CrossSectionFigure>
                    {
                        new SurfaceCrossSectionFigureHelper.CrossSectionFigure(but(profileView, true), profileView.Layer, profileView.Name)
                    };
                }
                if (minBase == null || minBase.Point3Ds().Any((Point3D x) => double.IsNaN(x.Z)))
                {
                    return new List<SurfaceCrossSectionFigureHelper.CrossSectionFigure>();
                }
                uint myLayer = (brj.Entity as IViewMember)?.Layer ?? 0;
                IName entityName = brj.Entity as IName;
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
            if (bre.Checked)
            {
                return bur(out minBase);
            }
            return bus(out minBase);
        }
    }
}

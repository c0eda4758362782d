/*
 * Draws the selected rule set's polysegs and its batch-extraction results as transient graphics in
 * the world view, and turns clicks in that view into a choice of batch item.
 * AttachTransientGraphics registers two draw callbacks and a click handler on the project's
 * transient graphics and transient selection objects, and DetachTransientGraphics removes the same
 * three; both then request a redraw. DrawBatchExtraction rebuilds afz on every redraw.
 * OnClickPosition then calls SelectNearestBatchItem, which reads afz to set akk to the Id of the
 * nearest item, and later redraws and ApplyLimitBox use akk. The limit box helpers size a box
 * around the batch item that akk picks.
 */
namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
    using Brimeto.Sdk.UI;
    using Brimeto.Sdk.UI.ViewScheme;

    using Brimeto.Vce.Core;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Core.EntityClasses;
    using Brimeto.Vce.Core.TemporaryGraphics;
    using Brimeto.Vce.Data;
    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.Interfaces.Core;
    using Brimeto.Vce.Scanning;
    using Brimeto.Vce.Utils;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Drawing;
    using System.Windows.Forms;
    using Brimeto.Vce.DataInterface;
    using Brimeto.Vce.Geometry.PolySeg;
    using Brimeto.Vce.Geometry.PolySeg.Segment;
    using Brimeto.Vce.Graphics;
    using Brimeto.Vce.GraphicsEngineHoops;
    using Brimeto.Vce.Interfaces.GE;
    using Brimeto.Vce.Interfaces.GE.TemporaryGraphics;
    using Brimeto.Vce.UI.BaseCommands;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.UI.UIManager;
    using Brimeto.Vce.UI.HoopsControls;
    using Brimeto.Vce.Interfaces.SnapIn;

    public partial class ExtractPointCmdUI : CommandUI
    {
        /// <summary>
        /// Prefers the active view when it is an IHoopsView and otherwise falls back to the first
        /// IHoopsView among all views. Returns null when there is no such view or when its View is
        /// neither a Hoops3dView nor a HoopsPlanView.
        /// </summary>
        private static HoopsViewCache GetActiveViewCache()
        {
            var view = UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as IHoopsView
                       ?? UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views.OfType <IHoopsView>().FirstOrDefault();

            switch (view?.View)
            {
                case Hoops3dView v:
                    return v.ViewCache;

                case HoopsPlanView v2:
                    return v2.ViewCache;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Registers DrawRuleSetOverview on the general transient graphics, and DrawBatchExtraction
        /// and OnClickPosition on the transient selection, then requests a redraw. Does nothing
        /// when cv gives a null Project.
        /// </summary>
        private void AttachTransientGraphics()
        {
            Project project = cv;

            if (project == null)
            {
                return;
            }
            
            var g = WorldViewTransientGraphics.Instance(project);

            WorldViewTransientSelection s = WorldViewTransientSelection.Instance(project);

            // The selection object is also held as a WorldViewTransientGraphics, so its draw
            // callbacks and invalidation are reached the same way as those of g.
            WorldViewTransientGraphics selectionGraphics = s;

            g.EnsureAdded(new DirectRefresh(DrawRuleSetOverview));

            selectionGraphics.EnsureAdded(new DirectRefresh(DrawBatchExtraction));

            s.EnsureAdded(new ClickPosition(OnClickPosition));

            // Both Invalidate calls run between Pause and Unpause on g, and that pair must stay
            // balanced.
            g.Pause();

            g.Invalidate(false);

            selectionGraphics.Invalidate(false);

            g.Unpause();
        }

        /// <summary>
        /// Mirrors AttachTransientGraphics: it removes the same three callbacks from the same
        /// objects and then redraws with the same paused sequence, so the polysegs drawn by this
        /// command are no longer refreshed.
        /// </summary>
        private void DetachTransientGraphics()
        {
            Project project = cv;

            if (project == null)
            {
                return;
            }
            
            var g = WorldViewTransientGraphics.Instance(project);

            WorldViewTransientSelection s = WorldViewTransientSelection.Instance(project);

            WorldViewTransientGraphics selectionGraphics = s;

            g.EnsureRemoved(new DirectRefresh(DrawRuleSetOverview));

            selectionGraphics.EnsureRemoved(new DirectRefresh(DrawBatchExtraction));

            s.EnsureRemoved(new ClickPosition(OnClickPosition));

            g.Pause();

            g.Invalidate(false);

            selectionGraphics.Invalidate(false);

            g.Unpause();
        }

        /// <summary>
        /// Draws nothing unless aft is true and a rule set is selected. With aec checked, all
        /// polysegs and afn are drawn at weight 21 in purple. When BatchExtractionLength is also
        /// positive, the path (only if agb is true) and the batch polysegs are added in near-black.
        /// With aec unchecked, only the plain polysegs and afn are drawn, at weight 1 in
        /// near-black.
        /// </summary>
        private void DrawRuleSetOverview(IBagControl bag, IRenderingFilter filter, IBlockRenderingContext context)
        {
            int t = 0, v = 0;

            RuleSet s = SelectedRuleSet;

            if (aft)
            {
                if (s != null)
                {
                    // The three-argument Color.FromArgb gives full alpha, so ToArgb yields an
                    // opaque packed ARGB value for the bag.
                    var w = Color.FromArgb(128, 0, 128);

                    t = w.ToArgb();

                    w = Color.FromArgb(3, 3, 3);

                    v = w.ToArgb();

                    if (aec.Checked)
                    {
                        // This call passes false as the first argument, while the batch call
                        // further down passes true with the other arguments unchanged.
                        List <IPolyseg> allPolysegs = s.GetPolysegs(false, -1, false, RuleSet.StateType.All);

                        if (allPolysegs != null && allPolysegs.Count > 0)
                        {
                            DrawPolysegs((IList<IPolyseg>)allPolysegs, bag, 21, t);
                        }

                        if (afn.Count > 0)
                        {
                            DrawPolysegs((IList<a>)afn, bag, 21, t);
                        }

                        if (s.BatchExtractionLength > 0)
                        {
                            IPolyseg pathPolyseg = s.GetPathPolyseg();
                            
                            if (pathPolyseg != null)
                            {
                                if (agb)
                                {
                                    DrawPolyseg(pathPolyseg, bag, 3, v);
                                }
                            }
                            
                            // The batch polysegs are drawn at weight 1 after the weight-21 layer
                            // has been drawn.
                            List <IPolyseg> polysegs = s.GetPolysegs(true, -1, false, RuleSet.StateType.All);
                            
                            DrawPolysegs((IList<IPolyseg>)polysegs, bag, 1, v);
                        }
                    }
                    else
                    {
                        List <IPolyseg> polysegs2 = s.GetPolysegs(false, -1, false, RuleSet.StateType.All);

                        if (polysegs2 != null && polysegs2.Count > 0)
                        {
                            DrawPolysegs((IList<IPolyseg>)polysegs2, bag, 1, v);
                        }

                        if (afn.Count > 0)
                        {
                            DrawPolysegs((IList<a>)afn, bag, 1, v);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears afz first, so afz stays null whenever aft, aed.Checked, a selected rule set or a
        /// positive BatchExtractionLength is missing. In that case SelectNearestBatchItem does
        /// nothing.
        /// </summary>
        private void DrawBatchExtraction(IBagControl bag, IRenderingFilter filter, IBlockRenderingContext context)
        {
            int t, v, w, x, y, z, aa;
            afz = null;

            RuleSet s = SelectedRuleSet;

            if (aft)
            {
                if (aed.Checked)
                {
                    if (s != null && s.BatchExtractionLength > 0)
                    {
                        Color color = Color.FromArgb(255, 128, 255);

                        t = color.ToArgb();

                        color = Color.FromArgb(255, 0, 0);

                        v = color.ToArgb();

                        color = Color.FromArgb(128, 0, 0);

                        w = color.ToArgb();

                        color = Color.FromArgb(255, 255, 255);

                        x = color.ToArgb();

                        color = Color.FromArgb(128, 128, 128);

                        y = color.ToArgb();

                        color = Color.FromArgb(255, 0, 255);

                        z = color.ToArgb();

                        color = Color.FromArgb(128, 0, 128);

                        aa = color.ToArgb();

                        // The path polyseg is drawn at weight 3 in pink, and only when agb is
                        // true.
                        IPolyseg ac = s.GetPathPolyseg();

                        if (ac != null && agb)
                        {
                            DrawPolyseg(ac, bag, 3, t);
                        }

                        // Splits the batch polysegs by state into normal, not complete and failed
                        // groups, each filtered with akk and with false as the third argument.
                        List <IPolyseg> polysegs = s.GetPolysegs(true, akk, false, RuleSet.StateType.NormalExtraction);

                        List <IPolyseg> list = s.GetPolysegs(true, akk, false, RuleSet.StateType.NotCompleteExtraction);

                        List <IPolyseg> list2 = s.GetPolysegs(true, akk, false, RuleSet.StateType.FailedExtraction);

                        // With a negative akk, all three groups are drawn at weight 21, with
                        // normal in dark red (128,0,0) and the other two in purple (128,0,128).
                        if (akk < 0)
                        {
                            DrawPolysegs((IList <IPolyseg>)polysegs, bag, 21, w);
                            DrawPolysegs((IList <IPolyseg>)list, bag, 21, aa);
                            DrawPolysegs((IList <IPolyseg>)list2, bag, 21, aa);
                        }
                        else
                        {
                            // With akk set, each group is first drawn at weight 1 in its own
                            // colour: red for normal, white for not complete and magenta for
                            // failed. The same query with true as the third argument is then drawn
                            // at weight 3 in dark red, grey or purple and appended to its group,
                            // so afz holds it too.
                            DrawPolysegs((IList <IPolyseg>)polysegs, bag, 1, v);

                            List<IPolyseg> selected = s.GetPolysegs(true, akk, true, RuleSet.StateType.NormalExtraction);

                            DrawPolysegs((IList<IPolyseg>)selected, bag, 3, w);

                            polysegs.AddRange(selected);

                            DrawPolysegs((IList<IPolyseg>)list, bag, 1, x);

                            selected = s.GetPolysegs(true, akk, true, RuleSet.StateType.NotCompleteExtraction);

                            DrawPolysegs((IList<IPolyseg>)selected, bag, 3, y);

                            list.AddRange(selected);

                            DrawPolysegs((IList<IPolyseg>)list2, bag, 1, z);

                            selected = s.GetPolysegs(true, akk, true, RuleSet.StateType.FailedExtraction);

                            DrawPolysegs((IList<IPolyseg>)selected, bag, 3, aa);

                            list2.AddRange(selected);
                        }

                        // afz is the same List object as list2, so it holds the failed, then
                        // not-complete, then normal polysegs in that order. SelectNearestBatchItem
                        // keeps the first of equally close items, so this order decides ties.
                        afz = list2;
                        afz.AddRange(list);
                        afz.AddRange(polysegs);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the click in afx before SelectNearestBatchItem reads it. When afy is true, the
        /// serial number of the project's transient graphics is first removed from the global
        /// selection.
        /// </summary>
        private void OnClickPosition(Point3D position)
        {
            afx = position;

            if (afy)
            {
                Project project = cv;

                ISelectionOfEntities selection = GlobalSelection.Items(project);

                var g = WorldViewTransientGraphics.Instance(project);

                selection.Remove(((TemporaryGraphicsBase)g).SerialNumber);
            }

            SelectNearestBatchItem();
        }

        /// <summary>
        /// Runs only when the last redraw left a list, afy is true and the click is 3D. Each item
        /// with Id &gt;= 0 whose polyseg yields a point for afx is scored by the absolute value of
        /// its closeness output, and the lowest score wins. Example: Ids 4 and 7 with closeness
        /// -2.5 and 1.0 score 2.5 and 1.0, so akk becomes 7. If no item yields a point, akk keeps
        /// its value.
        /// </summary>
        private void SelectNearestBatchItem()
        {
            if (afz != null && afy && afx.Is3D)
            {
                int bestFoundId = -1;
                // Starting value for the search. The bestFoundId < 0 test also accepts the first
                // hit, even one whose closeness is above this value.
                double bestFoundCloseness = 1e16;

                foreach (a eachP in afz)
                {
                    if (eachP.Id >= 0)
                    {
                        if (eachP.ComputePolySeg().FindPointFromPoint(afx, null, null, out Point3D _, out Segment _, out double _, out double _, out double closeness))
                        {
                            closeness = Math.Abs(closeness);

                            if (closeness < bestFoundCloseness || bestFoundId < 0)
                            {
                                bestFoundCloseness = closeness;
                                bestFoundId = eachP.Id;
                            }
                        }
                    }
                }

                if (bestFoundId >= 0)
                {
                    akk = bestFoundId;
                }
            }
        }

        /// <summary>
        /// Overload for lists of a; each element is drawn through the same DrawPolyseg.
        /// </summary>
        private void DrawPolysegs(IList<a> polysegs, IBagControl bag, int weight, int color)
        {
            foreach (var polySeg in polysegs)
            {
                DrawPolyseg(polySeg, bag, weight, color);
            }
        }

        private void DrawPolysegs(IList<IPolyseg> polysegs, IBagControl bag, int weight, int color)
        {
            foreach (var polySeg in polysegs)
            {
                DrawPolyseg(polySeg, bag, weight, color);
            }
        }

        /// <summary>
        /// Casts to IHorizontalPolyseg, so a polyseg that does not implement it throws
        /// InvalidCastException. Polysegs with fewer than two nodes are skipped because a polyline
        /// needs two points. The rest are linearized with afu and sent as one polyline with the
        /// given weight and packed colour.
        /// </summary>
        private void DrawPolyseg(IPolyseg polyseg, IBagControl bag, int weight, int color)
        {
            var t = ((IHorizontalPolyseg)polyseg).ComputePolySeg();

            if (t.NumberOfNodes < 2)
            {
                return;
            }

            Point3D[] points = t.Linearize(afu).ToPoint3DArray();

            bag.Polyline(weight, color, points, points.Length, 2);
        }

        /// <summary>
        /// With no argument, flips the limit box state of the active view. Does nothing when the
        /// active view is not an IHoopsView or is a limit slicer view. Passing false while the box
        /// is active turns it off. Passing true calls ApplyLimitBox(false) whether or not the box
        /// is already active. Passing false while it is inactive does nothing.
        /// </summary>
        private void ToggleLimitBox(bool? activate = null)
        {
            var view = (UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as IHoopsView);

            if (view != null)
            {
                if (view.IsLimitSlicerView())
                {
                    return;
                }

                bool currentActiveStatus = view.LimitBoxActive();

                if (!activate.HasValue)
                {
                    activate = !currentActiveStatus;
                }

                if (!activate.Value && currentActiveStatus)
                {
                    view.ActivateLimitBox(false);

                    return;
                }
                        
                if (activate.Value)
                {
                    ApplyLimitBox(false);
                }
            }
        }

        /// <summary>
        /// Needs a selected rule set and akk &gt;= 0. The centre is raised by half the item's
        /// height and the footprint is enlarged by 20%. Example: position (10,20,5) and size
        /// (4,6,2) give centre (10,20,6) and a box of 4.8 by 7.2 by 2.0.
        /// </summary>
        private void ApplyLimitBox(bool allViews)
        {
            RuleSet ruleSet = SelectedRuleSet;

            if (ruleSet == null || akk < 0)
            {
                return;
            }

            Point3D position = ruleSet.GetBatchExtractedPosition(akk);

            Vector3D size = ruleSet.GetBatchExtractedSize(akk);

            // Sets the box on every IHoopsView, then creates the LimitBox command and executes it
            // with the same centre and true.
            if (allViews)
            {
                foreach (var view in UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views.OfType <IHoopsView>())
                {
                    EditLimitBoxCmdUI.SetLimitBox(view, false, null, new Point3D(position.X, position.Y, position.Z + 0.5 * size.Z), 1.2 * size.X, 1.2 * size.Y, 1.0 * size.Z);
                }

                System.Windows.Input.ICommand limitBoxCommand = UIManager.BrimetoOffice.TheOffice.CommandProcessor.CreateCommand(UI.CommandName.LimitBox.GetStringValue());

                limitBoxCommand.Execute(new object[] {new Point3D(position.X, position.Y, position.Z + 0.5 * size.Z), true});

                return;
            }
                    
            // Otherwise a single SetLimitBox call is made with a null view and true as its second
            // argument.
            EditLimitBoxCmdUI.SetLimitBox(null, true, null, new Point3D(position.X, position.Y, position.Z + 0.5 * size.Z), 1.2 * size.X, 1.2 * size.Y, 1.0 * size.Z, null, null, null, false, false, true, false);
        }
    }
}

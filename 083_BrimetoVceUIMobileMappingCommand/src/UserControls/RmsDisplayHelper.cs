/*
 * Fills Windows Forms list views with RMS entries and places one map marker at an RMS entry's
 * trajectory position. Each list item is built from the entry's formatted values and keeps the
 * entry in its Tag, while the column helpers set or rename the headers. CenterRmsPosition converts
 * the entry's timestamp with the mission's leap seconds, finds a trajectory location, draws a
 * marker there and centers the views on it. Every marker uses one overlay id, so each new marker
 * replaces the previous one and ClearRmsMarker removes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.MobileMappingCommands.Utils;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.UserControls
{

    public static class RmsDisplayHelper
    {

        public static void CreateListViewColumns(ListView listView)
        { 
            // Repainting stays suspended until EndUpdate, while items and columns are both cleared
            // and rebuilt.
            listView.BeginUpdate();
            listView.Items.Clear();
            listView.Columns.Clear();

            listView.Columns.AddRange(new ColumnHeader[]
            {
                new ColumnHeader { Text = StrongTable.RMS_Ortogonal },
                new ColumnHeader { Text = StrongTable.RMS_Timetsamp },
                new ColumnHeader { Text = StrongTable.RMS_Tangential },
                new ColumnHeader { Text = StrongTable.RMS_Vertical }

            });
            listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            listView.EndUpdate();
        }

        /// <summary>
        /// Items come out in the order the entries are enumerated and are not added to any list
        /// view here.
        /// </summary>
        public static ListViewItem[] ConvertToListItems(IEnumerable<RmsEntry> rmsEntries, ILinear linearUnits, bool includeSecondaryTimestamp) =>
            rmsEntries.Select(rmsEntry => CreateListViewItem(rmsEntry, includeSecondaryTimestamp, linearUnits)).ToArray();

        private static ListViewItem CreateListViewItem(RmsEntry rmsEntry, bool includeSecondaryTimestamp, ILinear linearUnits) =>
            new ListViewItem(items: rmsEntry.GetFormattedValues(linearUnits, includeSecondaryTimestamp)) { Tag = rmsEntry };

        public static void PopulateListView(ListView listView, IContainRmsEntries statistics, ILinear linearUnits, bool includeSecondaryTimestamp, bool createColumns = false)
        {
            // Recreating the columns also clears the items, which are refilled just below.
            if (createColumns)
            {
                CreateListViewColumns(listView);
            }

            
            listView.BeginUpdate();
            listView.Items.Clear();

            listView.Items.AddRange(
                statistics.StatisticValues.Select(rmsEntry => CreateListViewItem(rmsEntry, includeSecondaryTimestamp, linearUnits)).ToArray());
            
            listView.EndUpdate();
        }

        public static void PopulateListView(ListView listView, ListViewItem[] items, IEnumerable<string> headerNames = null)
        {
            listView.BeginUpdate();
            listView.Items.Clear();

            listView.Items.AddRange(items);

            // A null headerNames leaves the current column texts unchanged.
            if (headerNames != null)
            {
                RenameColumns(listView, headerNames);
            }

            // Sizing runs after any renaming, so the new header texts set the widths.
            listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);


            listView.EndUpdate();
        }


        public static void RenameColumns(ListView listView, IEnumerable<string> headerNames)
        {
            var columns = listView.Columns.GetEnumerator();

            using var headers = headerNames.GetEnumerator();

            // The loop stops at the shorter sequence; for example, 4 columns and 2 names rename
            // only the first two columns, and extra names are ignored.
            while (columns.MoveNext() && headers.MoveNext())
            {
                ((ColumnHeader)columns.Current).Text = headers.Current;
            }
        }

        /// <summary>
        /// One id is created per process, and AddRmsMarker and ClearRmsMarker both use it to find
        /// the same overlay.
        /// </summary>
        private static readonly Guid overlayId = Guid.NewGuid();

        public static void CenterRmsPosition(RmsEntry rmsEntry, TrajectoryVersion trajectoryVersion)
        {
            var containingMission = trajectoryVersion.ContainingMission;

            // The entry's DateTime becomes a mission TimeStamp, adjusted by the mission's POS leap
            // seconds.
            var rmsTimeStamp = Brimeto.Vce.Data.MobileMapping.Time.TimeStamp.FromDateTime(rmsEntry.Timestamp,
                                                                                          containingMission.POSLeapSeconds);

            // Only the first location returned around the converted time is used, and its Value is
            // the point to mark and center on.
            var rmsLocation = (from location in trajectoryVersion.Trajectory.TrajectoryTimeLine.ExtractAroundTime2P(rmsTimeStamp) select location).FirstOrDefault();

            var point = rmsLocation.Value;

            AddRmsMarker(point, rmsEntry.GetFormattedTimestamp());

            ViewHelper.CenterViews(point);
        }

        public static void ClearRmsMarker()
        {
            BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(overlayId);
        }


        private static void AddRmsMarker(Point3D position, string rmsTimeStamp = "")
        {
            // Removing the old overlay first keeps at most one RMS marker on screen.
            ClearRmsMarker();

            var color = InputSettings.CursorColor.ToArgb();

            var bag = new Brimeto.Vce.GraphicsEngine.OverlayBag(overlayId);
            

            // The cursor color is used for both the marker and its timestamp label.
            bag.AddMarker(position, Brimeto.Vce.Graphics.GraphicMarkerTypes.CircleBorder, color,
                rmsTimeStamp, color, 1, 10);

            BrimetoOffice.TheOffice.MainWindow.AppViewManager.AddOverlayGeometry(ViewHelper.ViewsForOverlay, bag);
        }
    }

}

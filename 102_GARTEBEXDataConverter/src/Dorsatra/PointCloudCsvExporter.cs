/*
 * Writes a tab-separated text file of 3D points and point-cloud points taken from a set of
 * snap-ins. Export first resolves the scanning adapter, point cloud database, world view and
 * segmentation manager. It then gathers 3D Point entities and merges the non-empty selected cloud
 * regions into one combined cloud. Graphics caching and segmentation are paused while rows are
 * written and resumed in a finally block. Each row holds coordinates, an optional intensity and
 * RGB colour, and progress goes to Progress subscribers and the global progress bar. The two flags
 * must be set before Export to take effect.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.ProgressAdapting;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.PointCloudExport.Import;

namespace GARTEBEX.Data.Converter.Dorsatra
{
    public class PointCloudCsvExporter
    {
        private readonly Project m_project;
        /// <summary>
        /// When true, X and Y are swapped so the first column holds Y; the constructor defaults it
        /// to true.
        /// </summary>
        private bool m_ExportGeodeticAxis;
        /// <summary>
        /// When true, each row carries an intensity column between Z and the colour values; the
        /// constructor defaults it to true.
        /// </summary>
        private bool m_ExportIntensity;
        /// <summary>
        /// Backing delegate for Progress, handed to the progress adapter as a target on every
        /// export.
        /// </summary>
        private ProgressEventHandler ExportProgress;

        public PointCloudCsvExporter(Project project)
        {
            m_ExportGeodeticAxis = true;
            m_ExportIntensity = true;
            this.m_project = project;
        }

        public bool ExportGeodeticAxis
        {
            get
            {
                return m_ExportGeodeticAxis;
            }
            set
            {
                m_ExportGeodeticAxis = value;
            }
        }

        public bool ExportIntensity
        {
            get
            {
                return m_ExportIntensity;
            }
            set
            {
                m_ExportIntensity = value;
            }
        }

        /// <summary>
        /// Add and remove retry a compare-exchange until the field still holds the delegate that
        /// was read, so concurrent subscriptions do not overwrite each other's changes.
        /// </summary>
        public event ProgressEventHandler Progress
        {
            add
            {
                var current = this.ExportProgress;
                ProgressEventHandler original;
                do
                {
                    original = current;
                    current = Interlocked.CompareExchange<ProgressEventHandler>(ref this.ExportProgress, (ProgressEventHandler)Delegate.Combine(original, value), current);
                }
                while (current != original);
            }
            remove
            {
                var current = this.ExportProgress;
                ProgressEventHandler original;
                do
                {
                    original = current;
                    current = Interlocked.CompareExchange<ProgressEventHandler>(ref this.ExportProgress, (ProgressEventHandler)Delegate.Remove(original, value), current);
                }
                while (current != original);
            }
        }

        /// <summary>
        /// Returns false without touching the file when a service or the database is missing, or
        /// when there is nothing to write; otherwise returns whether the file exists afterwards.
        /// Exceptions from writing propagate after the pauses are lifted.
        /// </summary>
        public bool Export(String fileName, IEnumerable<ISnapIn> targetEntities)
        {
            IScanningWorkflowsAdapter scanningSnapIn;
            if (!Server.TheServer.TryResolveService<IScanningWorkflowsAdapter>(out scanningSnapIn))
            {
                return false;
            }
            var pointCloudDatabase = scanningSnapIn.Provide(this.m_project);
            if (pointCloudDatabase == null)
            {
                return false;
            }

            var worldView = this.m_project.GetMemberContainer(MandatoryContainers.WorldView) as WorldView;
            var segmentationManager = m_project.ResolveService<ISegmentationManager>();
            if (worldView == null || segmentationManager == null)
            {
                return false;
            }

            // Points without a 3D position are skipped silently.
            var points = targetEntities.OfType<Point>().Where(p => p.Position.Is3D).ToList();

            // Regions whose selected cloud holds no points are dropped, so AddCloud is only called
            // with non-empty clouds; if none remain, cloudId stays Guid.Empty and pcCount stays 0.
            var regions = targetEntities.OfType<IPointCloudRegion>().Select(r => r.Integration.GetSelectedCloudId()).Where(a => pointCloudDatabase.Integration.GetPointCount(a) > 0).ToList();
            var cloudId = Guid.Empty;
            long pcCount = 0;
            if (regions.Count > 0)
            {
                cloudId = pointCloudDatabase.Integration.AddCloud(regions);
                pcCount = pointCloudDatabase.Integration.GetPointCount(cloudId);
            }

            // With nothing to export, no file is created or overwritten.
            if (points.Count == 0 && pcCount == 0)
            {
                return false;
            }

            try
            {
                using (var cyrarexProgressBarManager = new CYRAREX_ProgressBarManager(StrongTypeStringTable.ExportingPointCloudCsvFile, string.Empty))
                {
                    // Pause drawing graphic temporary.
                    worldView.PauseGraphicsCache(true);
                    segmentationManager.PauseOn();
                    using (var stream = File.Open(fileName, FileMode.Create))
                    using (var writer = new StreamWriter(stream))
                    {
                        string lineFormat;
                        // The shorter format leaves out placeholder {3} while index 3 is still
                        // passed, so both layouts share one argument list; a row then reads x, y,
                        // z, r, g, b.
                        if (m_ExportIntensity)
                            lineFormat = "{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}";
                        else
                            lineFormat = "{0}\t{1}\t{2}\t{4}\t{5}\t{6}";

                        Action<Point3D, int, int, int, int> writePoint;
                        if (m_ExportGeodeticAxis)
                        {
                            // Geodetic order writes Y, X, Z, while the other branch writes X, Y,
                            // Z.
                            writePoint = (p, r, g, b, i) => writer.WriteLine(string.Format(CultureInfo.InvariantCulture, lineFormat, p.Y, p.X, p.Z, i, r, g, b));
                        }
                        else
                        {
                            writePoint = (p, r, g, b, i) => writer.WriteLine(string.Format(CultureInfo.InvariantCulture, lineFormat, p.X, p.Y, p.Z, i, r, g, b));
                        }

                        using (var progressAdapter = new ProgressAdapter())
                        {
                            // The task is scaled to 100 so countUp can report whole percentages.
                            var progress = progressAdapter.AddExternallyUpdatedIntegralProgressTask(nameof(DorsatraStrings.ExportingSttings_ProgressTask_Name), 100.0, StrongTypeStringTable.ExportingPointCloudCsvFile);
                            progressAdapter.TryProvideTarget(this.ExportProgress);
                            progressAdapter.TryProvideTarget(CYRAREX_ProgressBar.ProgressBar);

                            // totalNum is never zero here because the earlier check returns when
                            // both counts are zero.
                            var totalNum = points.Count + pcCount;
                            var curNum = 0L;
                            var curPercent = 0;

                            Action countUp = () =>
                                {
                                    curNum++;
                                    // Truncation means a report happens only when the integer
                                    // percentage changes; with totalNum 400, curNum 3 gives 0 and
                                    // no report, while curNum 4 gives 1 and reports it.
                                    var percent = (int)Math.Truncate(Convert.ToDouble(curNum) * 100.0 / Convert.ToDouble(totalNum));

                                    if (percent != curPercent)
                                    {
                                        curPercent = percent;
                                        progress?.Invoke(curPercent);
                                    }
                                };

                            foreach (var p in points)
                            {
                                // Plain points have no luminance, so their intensity column is
                                // written as 0.
                                const int greyColor = 0;
                                writePoint(p.Position, p.Color.R, p.Color.G, p.Color.B, greyColor);
                                countUp();
                            }

                            if (pcCount > 0)
                            {
                                pointCloudDatabase.Integration.GetPointInfos(cloudId, a =>
                                {
                                    // Luminance is scaled by 255 and truncated, so 0.5 becomes
                                    // 127.
                                    var intensity = (int)Math.Truncate(a.Luminance * 255.0);
                                    writePoint(a.Coordinates, a.Color.R, a.Color.G, a.Color.B, intensity);
                                    countUp();
                                });
                            }
                        }
                    }
                }
            }
            finally
            {
                // Runs even when writing throws, so segmentation and graphics updates always
                // resume.
                segmentationManager.PauseOff();
                // Resume the update of graphic.
                worldView.PauseGraphicsCache(false);
            }

            // A true result only means the file is present, not that every row was written.
            return File.Exists(fileName);
        }
    }
}

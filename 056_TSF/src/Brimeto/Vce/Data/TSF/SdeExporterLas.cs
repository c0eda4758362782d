/*
 * Writes the selected point clouds of a project into a single LAS file by making two passes over
 * the selection. ValidateData only checks that something exportable is selected, and Export passes
 * the work to ExecuteLasExport. The first pass opens each source reader to add up point counts and
 * merge transformed bounding boxes into the shared scale, offset, min and max fields.
 * CreateLasHeader then writes those fields, so they must be filled before the header is written.
 * The second pass reopens each reader, reads the selected and visible points in buffers, and
 * appends one fixed-layout record per point after the header.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Data;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Client;
using System.IO;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Utilities;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.License;

namespace Brimeto.Vce.Data.TSF
{
  /// <summary>
  /// Gives the exporter type a fixed identifier through GuidAttribute, independent of its name.
  /// </summary>
  [Guid("CA301B6F-FACF-4B8C-ADEF-A9E32EDC6DB3")]
    public class SdeExporterLas : IExporter, ILicense
    {
        /// <summary>
        /// Used only to show an item's second-pass failure as a warning; the export then goes on
        /// with the next item.
        /// </summary>
        private readonly IMessageBoxService messageBoxService;
        /// <summary>
        /// Total point count from the first pass of ExecuteLasExport, which CreateLasHeader writes
        /// as the header's point count.
        /// </summary>
        private uint mWrittenPointCount;
        /// <summary>
        /// Divisors that turn offset-relative coordinates into the stored integers;
        /// ExecuteLasExport resets them to 0.1 on every export.
        /// </summary>
        private double mScaleX;
        private double mScaleY;
        private double mScaleZ;
        /// <summary>
        /// Subtracted from every point before scaling; set to the merged minimum point when one
        /// exists, otherwise left at zero.
        /// </summary>
        private double mOffsetX;
        private double mOffsetY;
        private double mOffsetZ;
        /// <summary>
        /// Merged bounds of all exported items; each component starts as NaN so the first reader's
        /// value is always taken.
        /// </summary>
        private Point3D mMinPoint;
        private Point3D mMaxPoint;
        /// <summary>
        /// One instance reused for every progress notification, so handlers see the same object
        /// with an updated percentage.
        /// </summary>
        private Data.Interfaces.ProgressEventArgs mProgressEventArgs = new Data.Interfaces.ProgressEventArgs();

        public SdeExporterLas(IMessageBoxService messageBoxService)
        {
            this.messageBoxService = messageBoxService;
        }
        //-----------------------------------------------------------------------------
        public string DefaultFileExtension
        {
            get
            {
                return ".las";
            }
        }
        //-----------------------------------------------------------------------------
        public string Description
        {
            get
            {
                return Brimeto.Vce.Data.TSF.Resources.LasExporterDescription;
            }
        }
        //-----------------------------------------------------------------------------
        public bool ExportsOnlyOneFile { get { return true; } }
        //-----------------------------------------------------------------------------
        public void Export(IProject iProject, IExportInputData inputData, string fileName)
        {
            // The cast needs the concrete Project type; any other IProject implementation makes
            // this throw InvalidCastException.
            ExecuteLasExport((Project)iProject, inputData, fileName);
        }
        //-----------------------------------------------------------------------------
        public FileType ExportType
        {
            get
            {
                return FileType.ft_PointCloud;
            }
        }
        //-----------------------------------------------------------------------------
        public ExporterGroup Group
        {
            get
            {
                return ExporterGroup.Group_1;
            }
        }
        //-----------------------------------------------------------------------------
        public string ProblemDescription
        {
            get
            {
                return null;
            }
        }
        //-----------------------------------------------------------------------------
        public event Data.Interfaces.ProgressEventHandler Progress;
        //-----------------------------------------------------------------------------
        public ValidationResult ValidateData(IProject iProject, IExportInputData inputData, out System.Collections.IDictionary errorList, out string confirmMessage)
        {
            // Both out values start null so the success path returns with no error list and no
            // confirmation text.
            confirmMessage = null;
            errorList = null;
            // Returns at the first point cloud or raw point-cloud block and ignores other selected
            // items, so a mixed selection passes.
            foreach (ISnapIn snapIn in inputData.Selection)
            {
                PointCloud point_cloud = snapIn as PointCloud;
                PointCloudDataBlock point_cloud_raw = snapIn as PointCloudDataBlock;
                if ((point_cloud != null) || (point_cloud_raw != null))
                {
                    return ValidationResult.VR_NoError;
                }
            }
            // Reached only when nothing exportable was found, including an empty selection; the
            // single error entry uses an empty key.
            errorList = new System.Collections.SortedList();
            errorList.Add("", Resources.NothingToExport);
            return ValidationResult.VR_Error;
        }
        //-----------------------------------------------------------------------------
        private void SendProgressEvent(int value)
        {
            // Updates the shared args and raises Progress only when a handler is attached.
            mProgressEventArgs.ProgressPercentage = value;
            if (Progress != null)
            {
                Progress(this, mProgressEventArgs);
            }
        }
        //-----------------------------------------------------------------------------
        private void CreateLasHeader( BinaryWriter output_writer )
        {
            // The offset to point data is the header size plus this variable-record size, so both
            // resource values must match the bytes actually written below.
            uint variable_records_size = (uint)ResourceLoader.GetIntValue(20);
            string project_id_guid = "";
            ushort creation_date_i = 0;
            byte[] version_i = new byte[2];
            version_i[0] = 4;
            version_i[1] = 0;
            uint reserved_i = 0;              // always 0
            ushort file_creation_day_of_year = 0;
            ushort file_creation_year = 0;
            char[] software_system = new char[8];
            for ( int i = 0; i < 8; i++ )
            {
                software_system[i] = (char)0;
            }
            byte las_major_version = 1;       // 1.2
            byte las_minor_version = 2;
            string software_name = "VCE-LAS-EXPORTER";
            string generating_software = "";
            // Only this day-of-year and year pair comes from the local clock; the other date
            // fields are written as zero.
            DateTime time_now = DateTime.Now;
            ushort creation_day_of_year = (ushort)(time_now.DayOfYear);
            time_now = DateTime.Now;
            ushort creation_year = (ushort)(time_now.Year);
            ushort header_size = (ushort)ResourceLoader.GetIntValue(21);
            uint valeinz_offset_to_point_data = header_size + variable_records_size;
            uint valeinz_number_of_variable_records = 1;
            // The per-point write sequence in ExecuteLasExport must keep the field order and
            // length this format and record length declare.
            byte valeinz_point_data_format = 2;
            ushort valeinz_point_data_record_length = (ushort)ResourceLoader.GetIntValue(22);
            // Valid only because ExecuteLasExport sets mWrittenPointCount before calling this
            // method.
            uint valeinz_number_of_point_records = mWrittenPointCount;
            // The per-return counts are all zero; the number of entries comes from ResourceLoader.
            uint[] valeinz_legacy_number_of_points_by_return = new uint[ResourceLoader.GetIntValue(23)];
            for (int r = 0; r < valeinz_legacy_number_of_points_by_return.Length; r++)
            {
                valeinz_legacy_number_of_points_by_return[r] = 0;
            }
            // BinaryWriter adds no padding between fields, so each field's width comes from its C#
            // type (ushort 2 bytes, uint 4, double 8), and char arrays are written through the
            // writer's encoding.
            output_writer.Write(project_id_guid.ToCharArray());
            output_writer.Write(creation_date_i);
            output_writer.Write(version_i);
            output_writer.Write(reserved_i);
            output_writer.Write(file_creation_day_of_year);
            output_writer.Write(file_creation_year);
            output_writer.Write(software_system);
            output_writer.Write(las_major_version);
            output_writer.Write(las_minor_version);
            output_writer.Write(software_name.ToCharArray());
            output_writer.Write(generating_software.ToCharArray());
            output_writer.Write(creation_day_of_year);
            output_writer.Write(creation_year);
            output_writer.Write(header_size);
            output_writer.Write(valeinz_offset_to_point_data);
            output_writer.Write(valeinz_number_of_variable_records);
            output_writer.Write(valeinz_point_data_format);
            output_writer.Write(valeinz_point_data_record_length);
            output_writer.Write(valeinz_number_of_point_records);
            for (int r = 0; r < valeinz_legacy_number_of_points_by_return.Length; r++)
            {
                output_writer.Write(valeinz_legacy_number_of_points_by_return[r]);
            }
            // Scale and offset triples come from the export state, followed by the bounds written
            // as a max/min pair for each axis in X, Y, Z order.
            output_writer.Write(mScaleX);
            output_writer.Write(mScaleY);
            output_writer.Write(mScaleZ);
            output_writer.Write(mOffsetX);
            output_writer.Write(mOffsetY);
            output_writer.Write(mOffsetZ);
            output_writer.Write(mMaxPoint.X);
            output_writer.Write(mMinPoint.X);
            output_writer.Write(mMaxPoint.Y);
            output_writer.Write(mMinPoint.Y);
            output_writer.Write(mMaxPoint.Z);
            output_writer.Write(mMinPoint.Z);

            // The single variable record matches the record count of 1 written above.
            ushort record_reserved = 0;
            string record_user_id = "";
            ushort record_id = (ushort)ResourceLoader.GetIntValue(24);
            // 8 is the byte size of the four ushort fields written after the description (4 × 2
            // bytes).
            ushort record_length_after_header = 8;
            string record_description = "";
            ushort key_directory_version = 1;
            ushort key_revision = 1;
            ushort minor_revision = 0;
            ushort number_of_keys = 0;
            output_writer.Write(record_reserved);
            output_writer.Write(record_user_id.ToCharArray());
            output_writer.Write(record_id);
            output_writer.Write(record_length_after_header);
            output_writer.Write(record_description.ToCharArray());
            output_writer.Write(key_directory_version);
            output_writer.Write(key_revision);
            output_writer.Write(minor_revision);
            output_writer.Write(number_of_keys);
            return;
        }
        //-----------------------------------------------------------------------------/           
        private void ExecuteLasExport(IProjectInternals ipi, IExportInputData pez_proj, string file_name)
        {
            // Sum over all exported items from the first pass; it becomes the header's point
            // count.
            long point_count = 0;

            IImportedFile import_file;
            IPointCloudReader point_reader;

            BinaryWriter lasOutputStream = null;

            import_file = null;
            point_reader = null;

            System.Collections.BitArray selectedVertices, visibleVertices;
            int pointDensity, density;
            // Passed by ref to the reader so it can supply or replace the arrays; they are shared
            // across items.
            float[] xyz = null, intensity = null, red = null, green = null, blue = null;

            try
            {
                // FileMode.Create truncates an existing file of the same name.
                lasOutputStream = new BinaryWriter(File.Open(file_name, FileMode.Create));

                // With scale 0.1, a point 5.37 units above the offset is stored as Truncate(5.37 /
                // 0.1) = 53 and reads back as offset + 5.3.
                mScaleX = 0.1;
                mScaleY = 0.1;
                mScaleZ = 0.1;
                mOffsetX = 0.0;
                mOffsetY = 0.0;
                mOffsetZ = 0.0;
                // NaN marks "no bound yet", which the merge checks below test for.
                mMinPoint.X = double.NaN;
                mMinPoint.Y = double.NaN;
                mMinPoint.Z = double.NaN;
                mMaxPoint.X = double.NaN;
                mMaxPoint.Y = double.NaN;
                mMaxPoint.Z = double.NaN;

                // First pass: only collects counts and bounds; no points are written yet.
                foreach (ISnapIn snapIn in pez_proj.Selection)
                {
                    PointCloud point_cloud1 = snapIn as PointCloud;
                    PointCloudDataBlock point_cloud_raw = snapIn as PointCloudDataBlock;
                    if ((point_cloud1 == null) && (point_cloud_raw == null))
                    {
                        continue;
                    }
                    if (point_cloud1 != null)
                    {
                        // A PointCloud counts only its selected entities, while a raw block below
                        // counts every entity of its linked cloud.
                        point_count += point_cloud1.GetSelectedGraphicEntitiesCount();

                        // The cloud's data block is resolved through the Concordance; the as-casts
                        // give null when the result lacks the interface, and such items are
                        // skipped below.
                        import_file = ipi.Concordance.Lookup(point_cloud1.PointCloudDataBlock) as IImportedFile;
                        point_reader = ipi.Concordance.Lookup(point_cloud1.PointCloudDataBlock) as IPointCloudReader;
                    }
                    else if (point_cloud_raw != null)
                    {
                        // A raw block serves as both the import file and the reader.
                        import_file = point_cloud_raw;
                        point_reader = point_cloud_raw;
                        // The first related PointCloudContainer supplies the cloud used for the
                        // count and for the transform below.
                        foreach (ISnapIn ship in ((Brimeto.Vce.Data.RawData.RawDataBlock)point_cloud_raw).RelatedObjects)
                        {
                            if (ship is PointCloudContainer)
                            {
                                point_cloud1 = ((PointCloudContainer)ship).PointCloud;
                                break;
                            }
                        }
                        if (point_cloud1 != null)
                        {
                            point_count += point_cloud1.GetGraphicEntitiesCount();
                        }
                    }
                    //	If no import file or point reader exists, ignore this object:
                    if (import_file == null)
                        continue;
                    if (point_reader == null)
                        continue;
                    // This cast sits outside the inner try, so a failure here leaves the whole
                    // export and only the outer finally runs.
                    String source_file_name = ((IHasFileProperties)import_file).FileProperties.FullName;
                    try
                    {
                        // A reader that fails to open skips the item, and the finally below still
                        // closes it.
                        if (point_reader.GetPointCloudReader(source_file_name, true) == false)
                            continue;
                        Point3D xyz_min = point_reader.MinPoint;
                        Point3D xyz_max = point_reader.MaxPoint;
                        // The corners are transformed by the cloud's matrix so the bounds match
                        // the world points written in the second pass.
                        if (point_cloud1 != null)
                        {
                            if (point_cloud1.TransformMatrix != null)
                            {
                                Brimeto.Vce.Geometry.Matrix4D.TransformPoint(point_cloud1.TransformMatrix, ref xyz_min);
                                Brimeto.Vce.Geometry.Matrix4D.TransformPoint(point_cloud1.TransformMatrix, ref xyz_max);
                            }
                        }
                        // Keeps the smallest minimum and largest maximum per axis; for example,
                        // min X values 10 then 4 give 4, and NaN is replaced by the first value.
                        if (double.IsNaN(mMinPoint.X) || (mMinPoint.X > xyz_min.X))
                        {
                            mMinPoint.X = xyz_min.X;
                        }
                        if (double.IsNaN(mMinPoint.Y) || (mMinPoint.Y > xyz_min.Y))
                        {
                            mMinPoint.Y = xyz_min.Y;
                        }
                        if (double.IsNaN(mMinPoint.Z) || (mMinPoint.Z > xyz_min.Z))
                        {
                            mMinPoint.Z = xyz_min.Z;
                        }
                        if (double.IsNaN(mMaxPoint.X) || (mMaxPoint.X < xyz_max.X))
                        {
                            mMaxPoint.X = xyz_max.X;
                        }
                        if (double.IsNaN(mMaxPoint.Y) || (mMaxPoint.Y < xyz_max.Y))
                        {
                            mMaxPoint.Y = xyz_max.Y;
                        }
                        if (double.IsNaN(mMaxPoint.Z) || (mMaxPoint.Z < xyz_max.Z))
                        {
                            mMaxPoint.Z = xyz_max.Z;
                        }
                    }
                    finally
                    {
                        // Each reader is closed after its bounds are read and is reopened in the
                        // second pass.
                        point_reader.Close();
                    }
                }
                // The long total is narrowed to the header's 32-bit count field.
                mWrittenPointCount = (uint)(point_count);
                // Using the minimum as offset makes the stored integers relative to the lower
                // corner of the merged bounds.
                if (!mMinPoint.IsUndefined)
                {
                    mOffsetX = mMinPoint.X;
                    mOffsetY = mMinPoint.Y;
                    mOffsetZ = mMinPoint.Z;
                }
                // OUTPUT HEADER :
                CreateLasHeader(lasOutputStream);

                // These record fields are written with the same zero value for every point.
                byte return_number = 0;
                byte classification = 0;
                byte scan_angle_rank = 0;
                byte user_data = 0;
                ushort point_source_id = 0;

                // Second pass: repeats the first pass's lookups, so the same items are skipped for
                // the same reasons.
                foreach (ISnapIn snapIn in pez_proj.Selection)
                {
                    PointCloud point_cloud1 = snapIn as PointCloud;
                    PointCloudDataBlock point_cloud_raw = snapIn as PointCloudDataBlock;
                    if ((point_cloud1 == null) && (point_cloud_raw == null))
                    {
                        continue;
                    }
                    if (point_cloud1 != null)
                    {
                        import_file = ipi.Concordance.Lookup(point_cloud1.PointCloudDataBlock) as IImportedFile;
                        point_reader = ipi.Concordance.Lookup(point_cloud1.PointCloudDataBlock) as IPointCloudReader;
                    }
                    else if (point_cloud_raw != null)
                    {
                        // The linked cloud of a raw block is looked up later, inside the try, so
                        // lookup failures are caught.
                        import_file = point_cloud_raw;
                        point_reader = point_cloud_raw;

                    }
                    if (import_file == null)
                        continue;
                    if (point_reader == null)
                        continue;
                    try
                    {
                        // Inside the try, so a failure here becomes a warning and only this item
                        // is skipped.
                        String source_file_name = ((IHasFileProperties)import_file).FileProperties.FullName;
                        if (point_reader.GetPointCloudReader(source_file_name, true) == false)
                            continue;

                        // The reader's offset is added back to each buffered coordinate before the
                        // transform.
                        Point3D offset = new Point3D(point_reader.Offset);
                        // Resets the shared static progress bar state before this item is read.
                        Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Cancelled = false;
                        Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Title = string.Format(Resources.ReadingPointCloud);
                        pointDensity = 13;
                        density = 0;
                        selectedVertices = null;
                        visibleVertices = null;
                        // A PointCloud exports its own selection, filtered by its visibility, and
                        // expects its selected-entity count as the target.
                        if (point_cloud1 != null)
                        {
                            pointDensity = point_cloud1.Density;
                            selectedVertices = point_cloud1.GetSelectedVertices();
                            visibleVertices = point_cloud1.GetVisibleVertices();
                            density = (int)point_cloud1.GetSelectedGraphicEntitiesCount();
                        }
                        else if (point_cloud_raw != null)
                        {
                            foreach (ISnapIn ship in ((Brimeto.Vce.Data.RawData.RawDataBlock)point_cloud_raw).RelatedObjects)
                            {
                                if (ship is PointCloudContainer)
                                {
                                    point_cloud1 = ((PointCloudContainer)ship).PointCloud;
                                    break;
                                }
                            }
                            if (point_cloud1 != null)
                            {
                                pointDensity = point_cloud1.Density;
                                // An all-true BitArray sized to the cloud's selected-vertex list
                                // marks every vertex selected, while the visibility filter is
                                // kept.
                                selectedVertices = new System.Collections.BitArray(point_cloud1.GetSelectedVertices().Count, true);
                                visibleVertices = point_cloud1.GetVisibleVertices();
                                density = (int)point_cloud1.GetGraphicEntitiesCount();
                            }
                        }
                        // Without both vertex sets, nothing is written for this item.
                        if (selectedVertices != null)
                        {
                            if (visibleVertices != null)
                            {
                                int n_Points = 0;
                                long point_writeout_count = 0;
                                // Maximum number of points asked for per read call.
                                int buffer_size = 25000;

                                Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Title = string.Format(Resources.WritingLASFile);
                                Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Cancelled = false;
                                // Reads buffers until a call returns no points and the written
                                // count has reached the target; any buffer with points always
                                // leads to another read.
                                do
                                {
                                    n_Points = point_reader.GetSelectedPointsWithIntensityColor(pointDensity, buffer_size,
                                        selectedVertices, visibleVertices, ref xyz, ref intensity, ref red, ref green, ref blue);
                                    // A negative result forces the count to the target so the loop
                                    // ends.
                                    if (n_Points < 0)
                                    {
                                        point_writeout_count = density;
                                    }
                                    else if (n_Points > 0)
                                    {
                                        Brimeto.Vce.Geometry.Point3D worldPoint = new Brimeto.Vce.Geometry.Point3D();
                                        for (int i = 0; i < n_Points; i++)
                                        {
                                            point_writeout_count++;
                                            // Coordinates arrive packed as x, y, z triplets, so
                                            // point i starts at index 3i.
                                            worldPoint.X = (double)xyz[i * 3];
                                            worldPoint.Y = (double)xyz[i * 3 + 1];
                                            worldPoint.Z = (double)xyz[i * 3 + 2];
                                            // Order matters: first the reader offset, then the
                                            // cloud's transform, the same transform applied to the
                                            // bounds in the first pass.
                                            if (!offset.IsUndefined)
                                            {
                                                worldPoint += offset;
                                            }
                                            if (point_cloud1.TransformMatrix != null)
                                            {
                                                Brimeto.Vce.Geometry.Matrix4D.TransformPoint(point_cloud1.TransformMatrix, ref worldPoint);
                                            }
                                            ushort IntensityX = 0;
                                            ushort redInt16 = 0;
                                            ushort greenInt16 = 0;
                                            ushort blueInt16 = 0;
                                            // Intensity is scaled from a float fraction to 16
                                            // bits; for example, 0.5 gives Truncate(32767.5) =
                                            // 32767, and NaN leaves 0.
                                            if (float.IsNaN(intensity[i]) == false)
                                            {
                                                IntensityX = (ushort)Math.Truncate((double)(intensity[i] * 65535.0f));
                                            }
                                            // Color is written only when all three channels are
                                            // defined; otherwise all three stay 0.
                                            if (float.IsNaN(red[i]) == false)
                                            {
                                                if (float.IsNaN(green[i]) == false)
                                                {
                                                    if (float.IsNaN(blue[i]) == false)
                                                    {
                                                        redInt16 = (ushort)Math.Truncate((double)(red[i] * 65535.0f));
                                                        greenInt16 = (ushort)Math.Truncate((double)(green[i] * 65535.0f));
                                                        blueInt16 = (ushort)Math.Truncate((double)(blue[i] * 65535.0f));
                                                    }
                                                }
                                            }
                                            // For example, a world X of 105.37 with offset 100
                                            // leaves 5.37, which scales to 53.
                                            worldPoint.X -= mOffsetX;
                                            worldPoint.Y -= mOffsetY;
                                            worldPoint.Z -= mOffsetZ;
                                            int X_Axis = (int)Math.Truncate(worldPoint.X / mScaleX);
                                            int Y_Axis = (int)Math.Truncate(worldPoint.Y / mScaleY);
                                            int Z_Axis = (int)Math.Truncate(worldPoint.Z / mScaleZ);
                                            // Write order of the point record: X, Y, Z ints,
                                            // intensity, four single-byte fields, source id, then
                                            // red, green and blue.
                                            lasOutputStream.Write(X_Axis);
                                            lasOutputStream.Write(Y_Axis);
                                            lasOutputStream.Write(Z_Axis);
                                            lasOutputStream.Write(IntensityX);
                                            lasOutputStream.Write(return_number);
                                            lasOutputStream.Write(classification);
                                            lasOutputStream.Write(scan_angle_rank);
                                            lasOutputStream.Write(user_data);
                                            lasOutputStream.Write(point_source_id);
                                            lasOutputStream.Write(redInt16);
                                            lasOutputStream.Write(greenInt16);
                                            lasOutputStream.Write(blueInt16);
                                            continue;
                                        }
                                    }
                                    else if (point_reader.GetCurrentPointCount == point_reader.GetNumberOfPoints)
                                    {
                                        point_writeout_count = density;
                                    }
                                }
                                while ((n_Points > 0) || (point_writeout_count < density));
                            }
                        }
                    }
                    catch (System.Exception error_description)
                    {
                        // The exception message is shown as a warning and the next selected item
                        // is processed.
                        messageBoxService.ShowWarning(error_description.Message, Resources.PTSExporterDescription);
                    }
                    finally
                    {
                        // Runs for both skipped and failed items: the reader is closed and the
                        // progress bar title is cleared.
                        point_reader.Close();
                        Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Cancelled = false;
                        Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Title = string.Empty;
                    }
                }
            }
            finally
            {
                // The output file is closed even when an exception escapes; whatever was already
                // written stays on disk.
                if (lasOutputStream != null)
                {
                    lasOutputStream.Close();
                }
            }
        }

        /// <summary>
        /// Features that license checks test for this exporter.
        /// </summary>
        public Feature[] LicenseCodes
                       => new Feature[]
                       {
                            Feature.ExportPointCloud,Feature.TSensePLUS
                       };

        /// <summary>
        /// Asks the global server whether every listed feature may be used; the cast requires the
        /// server to implement ILicenseServer.
        /// </summary>
        public bool IsLicenseValid()
        {
            return ((ILicenseServer)Brimeto.Vce.Core.Server.TheServer).CanUseFeature(LicenseCodes);
        }

        /// <summary>
        /// Has no settings: the getter returns null and assigned values are discarded.
        /// </summary>
        public IExporterSettings Settings { get => null; set { } }
    }
}

/*
 * Holds the details of one exported file, kept by its path: project name, processing state, export
 * date, description and the set of file types it contains. Setting State also fills StateName with
 * matching display text from the string table. The Type property builds a combined display label
 * from the types added through AddType, in a fixed order.
 */
using System;
using System.Collections.Generic;

namespace GARTEBEX.UI.Commands.Dorsatra
{
    internal class ExportedDorsatraData
    {
        /// <summary>
        /// Duplicates are kept, but Type only checks Contains, so adding the same type twice does
        /// not repeat its text.
        /// </summary>
        private List<FileType> m_Types;
        private String m_Path;

        private ProcessingState m_CurrentProcessingState;
        private String m_ProjectName;
        private String m_StateName;
        private String m_ExportedDate;
        private String m_Description;

        /// <summary>
        /// Only the path and an empty type list are set here; the other strings stay null until
        /// assigned.
        /// </summary>
        public ExportedDorsatraData(String path)
        {
            m_Path = path;
            m_Types = new List<FileType>();
        }

        public String GetPath()
        {
            return m_Path;
        }

        public String ProjectName
   {
            set { m_ProjectName = value; }
            get { return m_ProjectName; }
        }

        public String StateName
        {
            set { m_StateName = value; }
            get { return m_StateName; }
        }

        public ProcessingState State
        {
            // SetStateName runs first and overwrites StateName, so a StateName assigned earlier is
            // lost; assign StateName after State to keep a custom name.
            set
            {
                SetStateName(value);
                m_CurrentProcessingState = value;
            }
            get
            {
                return m_CurrentProcessingState;
            }
        }

        public String ExportedDate
        {
            set { m_ExportedDate = value; }
            get { return m_ExportedDate; }
        }

        public String Description
        {
            set { m_Description = value; }
            get { return m_Description; }
        }

        private void SetStateName(ProcessingState state)
        {
            // A state outside these three cases leaves StateName unchanged.
            switch (state)
            {
                case ProcessingState.NotProcessed: StateName = StrongTypedStringTable.ManageDorsatraFileDialog_ProcessingState_NotProcessed;
                    break;
                case ProcessingState.PartiallyProcessed: StateName = StrongTypedStringTable.ManageDorsatraFileDialog_ProcessingState_PartiallyProcessed;
                    break;
                case ProcessingState.Processed: StateName = StrongTypedStringTable.ManageDorsatraFileDialog_ProcessingState_Processed;
                    break;
            }
        }

        public String Type
        {
            // The assigned value is discarded; the label comes only from AddType calls.
            set
            {
            }

            get
            {
                // With no types added, the result is the empty string.
                String value = String.Empty;

                if (m_Types.Contains(FileType.CadModel))
                {
                    value = value + StrongTypedStringTable.ManageDorsatraFileDialog_CAD;
                }
                if (m_Types.Contains(FileType.RoadModel))
                {
                    // The first type found uses its plain text and later ones use the Plus text.
                    // For example, adding PointCloud then Road gives Road followed by
                    // PlusPointCloud, because the checks run in this fixed order and not in the
                    // order types were added.
                    value = value + (String.IsNullOrEmpty(value) ? StrongTypedStringTable.ManageDorsatraFileDialog_Road : StrongTypedStringTable.ManageDorsatraFileDialog_PlusRoad);
                }
                if (m_Types.Contains(FileType.SurfaceModel))
                {
                    value = value + (String.IsNullOrEmpty(value) ? StrongTypedStringTable.ManageDorsatraFileDialog_Surface : StrongTypedStringTable.ManageDorsatraFileDialog_PlusSurface);
                }
                if (m_Types.Contains(FileType.PointCollection))
                {
                    value = value + (String.IsNullOrEmpty(value) ? StrongTypedStringTable.ManageDorsatraFileDialog_Point : StrongTypedStringTable.ManageDorsatraFileDialog_PlusPoint);
                }
                if (m_Types.Contains(FileType.PointCloud))
                {
                    value = value + (String.IsNullOrEmpty(value) ? StrongTypedStringTable.ManageDorsatraFileDialog_PointCloud : StrongTypedStringTable.ManageDorsatraFileDialog_PlusPointCloud);
                }
                if (m_Types.Contains(FileType.CalFile))
                {
                    value = value + (String.IsNullOrEmpty(value) ? StrongTypedStringTable.ManageDorsatraFileDialog_Image : StrongTypedStringTable.ManageDorsatraFileDialog_PlusImage);
                }
                if (m_Types.Contains(FileType.Other))
                {
                    value = value + (String.IsNullOrEmpty(value) ? StrongTypedStringTable.ManageDorsatraFileDialog_CommonFile : StrongTypedStringTable.ManageDorsatraFileDialog_PlusCommonFile);
                }

                return value;
            }
        }

        public void AddType(FileType type)
        {
            m_Types.Add(type);
        }
    }
}

/*
 * Builds and caches the column definitions for a markup list view: one instance for markup columns
 * and one for reviewer comment columns. The constructor fills m_columnInfoList in a fixed
 * declaration order. Each column gets a localized header, a resource-configured width, and for the
 * four user columns an optional label from the controller's markup configuration.
 * CreateAllColumnsList must run after that, since it copies those same ColumnInfo objects into
 * m_allColumnsList, drops duplicate ids and sorts by ColumnId. GetColumnInfo and GetTotalColumns
 * index that sorted list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;

namespace Bentley.Markup
    {
    internal sealed class ColumnInfoManager
        {
        /// <summary>
        /// Supplies localized header text and, for user columns, the markup configuration; it is
        /// fixed when the instance is first built.
        /// </summary>
        private IMarkupManagerController m_controller;
        /// <summary>
        /// Shared by every instance and created on the first width lookup.
        /// </summary>
        private static ComponentResourceManager s_resourceManager;
        /// <summary>
        /// Cached instance for ColumnListType.Markup; GetInstance creates it on first request and
        /// Close clears it.
        /// </summary>
        private static ColumnInfoManager s_thisMarkup = null;
        private static ColumnInfoManager s_thisComment = null;
        /// <summary>
        /// Holds the same ColumnInfo objects as m_columnInfoList, one per ColumnId, sorted by id
        /// rather than in declaration order.
        /// </summary>
        private List<ColumnInfo> m_allColumnsList;  // keeps the master list of ALL columns possibly displayed
        public List<ColumnInfo> m_columnInfoList;  // keeps the list of a type of column list (all markup properties or reviewer comment properties)

        // ColumnInfoManager is a Singleton
        private ColumnInfoManager(ColumnListType colListType, IMarkupManagerController controller)
            {
            // Created before the column list is built so CreateAllColumnsList has an empty target
            // to fill.
            m_allColumnsList = new List<ColumnInfo>();
            m_controller = controller;
            if (colListType == ColumnListType.Markup)
                m_columnInfoList = GetMarkupColumnList();
            else
                m_columnInfoList = GetCommentColumnList();
            // Has to follow the assignment above, because it reads m_columnInfoList.
            CreateAllColumnsList();
            }

        /// <summary>
        /// Returns the cached instance for the requested list type. The controller is only used
        /// when that instance is first built; later calls with a different controller still get the
        /// old instance. Any type other than Markup or Comment returns null.
        /// </summary>
        public static ColumnInfoManager GetInstance(ColumnListType colListType, IMarkupManagerController controller)
            {
            if (colListType == ColumnListType.Markup)
                {
                if (ColumnInfoManager.s_thisMarkup == null)
                    ColumnInfoManager.s_thisMarkup = new ColumnInfoManager(colListType, controller);

                return s_thisMarkup;
                }
            else if (colListType == ColumnListType.Comment)
                {
                if (ColumnInfoManager.s_thisComment == null)
                    ColumnInfoManager.s_thisComment = new ColumnInfoManager(colListType, controller);

                return s_thisComment;
                }
            return null;
            }

        /// <summary>
        /// Clears both cached instances, not just this one, so the next GetInstance call for either
        /// type builds new column lists.
        /// </summary>
        public void Close()
            {
            s_thisMarkup = null;
            s_thisComment = null;
            }

        /// <summary>
        /// Reads a column width in pixels from the MarkupManagerCoreControl resources under key. If
        /// the text cannot be converted to an int, the exception is swallowed and the default of
        /// 120 is kept.
        /// </summary>
        internal static int GetColumnWidth(string key)
            {
            int iWidth = 120;

            if (s_resourceManager == null)
                s_resourceManager = new ComponentResourceManager(typeof(MarkupManagerCoreControl));

            if (s_resourceManager != null)
                {
                s_resourceManager.GetString(key);
                try
                    {
                    iWidth = System.Convert.ToInt32(s_resourceManager.GetString(key));
                    }
                catch
                    {
                    }
                }
            return iWidth;
            }

        /// <summary>
        /// Only the User1 to User4 columns are renamed; each maps to its extension property name,
        /// and every other id returns before the configuration is touched.
        /// </summary>
        private void OverrideColumnName(ColumnInfo column)
            {
            string outECName = null;
            switch (column.Id)
                {
                case ColumnId.User1:
                    outECName = MarkupECClassHelper.Property_Ext_User1;
                    break;
                case ColumnId.User2:
                    outECName = MarkupECClassHelper.Property_Ext_User2;
                    break;
                case ColumnId.User3:
                    outECName = MarkupECClassHelper.Property_Ext_User3;
                    break;
                case ColumnId.User4:
                    outECName = MarkupECClassHelper.Property_Ext_User4;
                    break;
                default:
                    break;
                }

            if (outECName == null)
                return;

            IMarkupConfiguration config = this.m_controller.MarkupConfiguration;
            // This throws only for a user column, so a controller with no configuration still
            // works as long as user columns are never built.
            if (config == null)
                throw new System.ApplicationException("The controller must provide an IMarkupConfiguration instance");

            string newLabel = config.GetDisplayLableForProperty(outECName);
            // An empty or missing configured label keeps the localized header that AddColumnToList
            // already set.
            if (!string.IsNullOrEmpty(newLabel))
                column.Name = newLabel;
            }

        /// <summary>
        /// Resolves the header text, first from the controller and then from the resource manager
        /// using the enum member's name as the key. It builds the column with its resource width
        /// and applies any configured user-column label. The column is then appended, so the list
        /// keeps call order.
        /// </summary>
        private void AddColumnToList(List<ColumnInfo> columnList, ColumnId id, MarkupManagerLocalizableStrings labelKey, string widthKey, HorizontalAlignment alignment, bool displayed)
            {
            string localizedString = this.m_controller.GetLocalizedString(labelKey);
            if (string.IsNullOrEmpty(localizedString))
                {
                localizedString = MarkupManagerCoreControl.GetLocalizedStringFromResourceManager(labelKey.ToString());
                }
            ColumnInfo column = new ColumnInfo(id, localizedString, ColumnInfoManager.GetColumnWidth(widthKey), alignment, displayed);
            // Runs after construction so a configured label replaces the localized name rather
            // than being replaced by it.
            OverrideColumnName(column);
            columnList.Add(column);
            }

        /// <summary>
        /// Declares the 19 markup columns in display order. Seven of them are shown by default
        /// (Name through AssignedTo, excluding ReviewModel); the rest start hidden.
        /// </summary>
        public List<ColumnInfo> GetMarkupColumnList()
            {
            List<ColumnInfo> list = new List<ColumnInfo>();

            AddColumnToList(list, ColumnId.Name, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderName, "WIDTH_ColumnHeaderName", HorizontalAlignment.Left, true);
            AddColumnToList(list, ColumnId.Description, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderDescription, "WIDTH_ColumnHeaderDescription", HorizontalAlignment.Left, true);
            AddColumnToList(list, ColumnId.ReviewModel, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderReviewModel, "WIDTH_ColumnHeaderReviewModel", HorizontalAlignment.Left, false);
            AddColumnToList(list, ColumnId.Creator, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderCreator, "WIDTH_ColumnHeaderCreator", 
                HorizontalAlignment.Left, true);
            AddColumnToList(list, ColumnId.CreateDate, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderCreateDate, "WIDTH_ColumnHeaderCreateDate", 
                HorizontalAlignment.Left, true);
            AddColumnToList(list, ColumnId.Priority, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderPriority, "WIDTH_ColumnHeaderPriority", 
                HorizontalAlignment.Left, true);
            AddColumnToList(list, ColumnId.Status, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderStatus, "WIDTH_ColumnHeaderStatus", 
                HorizontalAlignment.Left, true);
            AddColumnToList(list, ColumnId.AssignedTo, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderAssignedTo, "WIDTH_ColumnHeaderAssignedTo", 
                HorizontalAlignment.Left, true);
            AddColumnToList(list, ColumnId.DueDate, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderDueDate, "WIDTH_ColumnHeaderDueDate", 
                HorizontalAlignment.Left, false);
            AddColumnToList(list, ColumnId.ReviewedBy, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderReviewedBy, "WIDTH_ColumnHeaderReviewedBy", 
                HorizontalAlignment.Left, false);
            AddColumnToList(list, ColumnId.ApprovedBy, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderApprovedBy, "WIDTH_ColumnHeaderApprovedBy", 
                HorizontalAlignment.Left, false);
            AddColumnToList(list, ColumnId.FileName, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderFileName, "WIDTH_ColumnHeaderFileName", 
                HorizontalAlignment.Left, false);
            AddColumnToList(list, ColumnId.Template, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderTemplate, "WIDTH_ColumnHeaderTemplate", 
                HorizontalAlignment.Left, false);
            AddColumnToList(list, ColumnId.PlacemarkLocation, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderPlacemarkLocation, "WIDTH_ColumnHeaderPlacemarkLocation", 
                HorizontalAlignment.Left, false);
            AddColumnToList(list, ColumnId.User1, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderUser1, "WIDTH_ColumnHeaderUser1", 
                HorizontalAlignment.Left, false);
            AddColumnToList(list, ColumnId.User2, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderUser2, "WIDTH_ColumnHeaderUser2", 
                HorizontalAlignment.Left, false);
            AddColumnToList(list, ColumnId.User3, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderUser3, "WIDTH_ColumnHeaderUser3", 
                HorizontalAlignment.Left, false);
            AddColumnToList(list, ColumnId.User4, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderUser4, "WIDTH_ColumnHeaderUser4", 
                HorizontalAlignment.Left, false);
            // Centered, unlike every other column, and hidden by default.
            AddColumnToList(list, ColumnId.Display, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderDisplay, "WIDTH_ColumnHeaderDisplay", 
                HorizontalAlignment.Center, false);

            return list;
            }

        /// <summary>
        /// Declares the three comment columns, all shown by default.
        /// </summary>
        public List<ColumnInfo> GetCommentColumnList()
            {
            List<ColumnInfo> list = new List<ColumnInfo>();

            AddColumnToList(list, ColumnId.Comment, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderComment, "WIDTH_ColumnHeaderComment", 
                HorizontalAlignment.Left, true);
            AddColumnToList(list, ColumnId.Reviewer, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderReviewer, "WIDTH_ColumnHeaderReviewer", 
                HorizontalAlignment.Left, true);
            AddColumnToList(list, ColumnId.CommentDate, MarkupManagerLocalizableStrings.LABEL_ColumnHeaderDate, "WIDTH_ColumnHeaderDate", 
                HorizontalAlignment.Left, true);

            return list;
            }

        /// <summary>
        /// Inserts column before the first entry with a larger Id, so a list sorted by Id stays
        /// sorted. An entry with an equal Id keeps its place ahead of the new one. For ids [1, 3],
        /// inserting 2 stops at index 1 and gives [1, 2, 3]. Null arguments are ignored.
        /// </summary>
        private void InsertColumnInList(List<ColumnInfo> columnList, ColumnInfo column)
            {
            if (columnList == null || column == null)
                return;

            if (columnList.Count == 0)
                {
                columnList.Add(column);
                return;
                }

            // find the place to insert so that the column is in the order of its id
            bool foundPlace = false;
            // Stopping once foundPlace is set matters: Insert shifts the later entries, and
            // continuing the loop could insert the same column again.
            for (int iCol = 0; iCol < columnList.Count && !foundPlace; iCol++)
                {
                if (column.Id < columnList[iCol].Id)
                    {
                    columnList.Insert(iCol, column);
                    foundPlace = true;
                    }
                }

            // No larger Id was found, so the column belongs at the end.
            if (!foundPlace)
                columnList.Add(column);
            }

        /// <summary>
        /// Matches by Id only, so two different ColumnInfo objects with the same Id count as a
        /// duplicate.
        /// </summary>
        private bool IsColumnInList(List<ColumnInfo> columnList, ColumnInfo column)
            {
            if (columnList == null || column == null)
                return false;

            foreach (ColumnInfo col in columnList)
                {
                if (col.Id == column.Id)
                    return true;
                }
            return false;
            }

        /// <summary>
        /// Copies every column from m_columnInfoList into m_allColumnsList in Id order, skipping
        /// any Id already present so only the first column with each Id is kept.
        /// </summary>
        private void CreateAllColumnsList()
            {
            for (int iCol = 0; iCol < m_columnInfoList.Count; iCol++)
                {
                ColumnInfo col = m_columnInfoList[iCol];
                if (!IsColumnInList(m_allColumnsList, col))
                    InsertColumnInList(m_allColumnsList, col);
                }
            }

        /// <summary>
        /// The index refers to the Id-sorted list, not m_columnInfoList. An index outside 0 to
        /// Count - 1 returns null instead of throwing.
        /// </summary>
        public ColumnInfo GetColumnInfo(int index)
            {
            if (index >= 0 && index < m_allColumnsList.Count)
                return m_allColumnsList[index];
            return null;
            }

        public int GetTotalColumns()
            {
            return m_allColumnsList.Count;
            }
        }
    }

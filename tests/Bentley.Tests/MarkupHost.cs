using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bentley.DgnPlatform;
using Bentley.ECObjects;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;
using Bentley.Geometry;
using Bentley.Markup;

namespace Bentley.Tests
{
    /// <summary>
    /// The host's part of the markup manager: a controller over one design file's markups. "Active" lists the markups
    /// that aren't closed, "All" every markup; a new comment comes from the comment form the control hands over.
    /// </summary>
    public unsafe class MarkupHost : IFilterMarkupsController, ICommitMarkupsController, IMarkupCommentFormController, IMarkupConfiguration
    {
        /// <summary>
        /// These class definitions are shared by every host. MakeClass adds the date and point
        /// properties to each of them as well.
        /// </summary>
        private static readonly ECClass s_markupClass = MakeClass("MarkupData", "Name", "Description", "ReviewedModel", "FileName", "Status",
            "Priority", "CreatedBy", "AssignedTo", "ApprovedBy", "ReviewedBy", "Template", "User1", "User2", "User3", "User4");
        private static readonly ECClass s_commentClass = MakeClass("MarkupComment", "Comment", "Reviewer");
        /// <summary>
        /// The host only reads and writes through this pointer. Nothing here frees the file.
        /// </summary>
        private readonly DgnFile* m_file;

        public MarkupHost(DgnFile* file)
        {
            m_file = file;
        }

        public MarkupFilters Filter { get; set; }

        public NewCommentControl CommentForm { get; private set; }

        private static ECClass MakeClass(string name, params string[] stringProperties)
        {
            ECClass ecClass = new ECClass(name);
            foreach (string property in stringProperties)
                ecClass.Add(new ECProperty(property, ECObjects.ECObjects.StringType));
            ecClass.Add(new ECProperty("CreatedOn", ECObjects.ECObjects.DateTimeType));
            ecClass.Add(new ECProperty("DueDate", ECObjects.ECObjects.DateTimeType));
            ecClass.Add(new ECProperty("Date", ECObjects.ECObjects.DateTimeType));
            ecClass.Add(new ECProperty("PlacemarkLocation", ECObjects.ECObjects.PointType));
            return ecClass;
        }

        public static IECInstance NewMarkup(string name, string status)
        {
            IECInstance markup = s_markupClass.CreateInstance();
            markup["Name"].StringValue = name;
            markup["Status"].StringValue = status;
            // A fixed UTC creation time keeps every markup built here identical apart from name
            // and status.
            markup["CreatedOn"].NativeValue = new DateTime(2024, 5, 1, 8, 0, 0, DateTimeKind.Utc);
            return markup;
        }

        public string GetOverlayModelName(string markupModelName) { return markupModelName; }
        public Bitmap GetIconBitmapByName(MarkupManagerIconBitmapNames name, Size iconSize) { return new Bitmap(iconSize.Width, iconSize.Height); }
        public string GetLocalizedString(MarkupManagerLocalizableStrings key) { return key.ToString(); }
        public void ShowInfoMessage(string message, string details, bool showDialog) { }
        public void ShowErrorMessage(string message, string details, bool showDialog) { }
        public bool IsMarkupEditingAllowedOnActive() { return true; }
        public bool IsMarkupModelActive() { return false; }
        public bool IsMarkupOpeningAllowed() { return true; }
        public bool IsMarkupEditingAllowedOnFile(string fileName) { return true; }
        public bool IsMarkupEditable(string fileName, string markupName) { return true; }
        /// <summary>
        /// An empty name is invalid.
        /// </summary>
        public bool IsValidMarkupName(string markupName) { return markupName.Length > 0; }
        /// <summary>
        /// A name is unique when the lookup finds no markup with it. The fileName argument is not
        /// used.
        /// </summary>
        public bool IsUniqueMarkupName(string fileName, string markupName) { return null == GetMarkupData(fileName, markupName); }
        public bool IsMarkupAttached(string fileName, string markupName) { return false; }
        public bool IsDisplayMarkupAllowedOnActive() { return true; }
        public bool IsMarkupAttachmentAllowedOnActive() { return false; }
        public bool IsMarkupModelActive(string fileName, string markupName) { return false; }
        public string MasterFileName { get { return m_file->GetFileName(); } }
        public IMarkupConfiguration MarkupConfiguration { get { return this; } }
        public string GetDisplayLableForProperty(string propertyName) { return null; }
        public string[] GetValuesForProperty(string propertyName) { return new string[0]; }
        public bool IsPropertyValueConstrainedToValueList(string propertyName) { return false; }
        public MarkupFilters GetSelectedMarkupFilter() { return Filter; }

        /// <summary>
        /// Unless the filter is AllMarkups, markups whose Status is exactly "Closed" are left out.
        /// Any other status, or none, is listed.
        /// </summary>
        public ECInstanceList GetMarkupInstances()
        {
            ECInstanceList listed = new ECInstanceList();
            foreach (IECInstance markup in m_file->GetMarkups())
                if (MarkupFilters.AllMarkups == Filter || "Closed" != markup["Status"].StringValue)
                    listed.Add(markup);
            return listed;
        }

        public ECInstanceList GetCommentInstances(string fileName, string markupName) { return m_file->GetMarkupComments(markupName); }
        public IECInstance GetMarkupData(string fileName, string markupName) { return m_file->GetMarkups().Find(m => m["Name"].StringValue == markupName); }
        public bool UpdateData(string fileName, string markupName, IECInstance markupDataInstance) { return true; }
        public void RenameMarkup(string fileName, string oldMarkupName, string newMarkupName) { }
        public void DeleteMarkup(string fileName, string markupName) { DeleteMarkups(new[] { fileName }, new[] { markupName }); }

        /// <summary>
        /// Every named markup is deleted first, and then the event fires once with the same lists.
        /// Handlers therefore see the file without them.
        /// </summary>
        public void DeleteMarkups(IList<string> fileNames, IList<string> markupNames)
        {
            foreach (string markupName in markupNames)
                m_file->DeleteMarkup(markupName);
            MarkupsDeletedEvent?.Invoke(this, fileNames, markupNames);
        }

        public void DeleteSelectedMarkups() { DeleteMarkupsEvent?.Invoke(this, EventArgs.Empty); }
        public bool OpenMarkup(string fileName, string markupName) { return false; }
        public bool ApplyMarkupSavedView(string fileName, string markupName) { return false; }
        public bool AttachMarkup(string fileName, string markupName) { return false; }
        public bool DetachMarkup(string fileName, string markupName) { return false; }
        public void SwitchToReviewMode(string fileName, string markupName) { }
        public void SwitchToReviewMode() { }

        public bool AddNewComment(string fileName, string markupName, string comment, object sender)
        {
            IECInstance instance = s_commentClass.CreateInstance();
            // A new GUID per comment keeps two comments with the same text distinct.
            instance.InstanceId = Guid.NewGuid().ToString();
            instance["Comment"].StringValue = comment;
            instance["Reviewer"].StringValue = "reviewer";
            instance["Date"].NativeValue = DateTime.UtcNow;
            m_file->AddMarkupComment(markupName, instance);
            return true;
        }

        public string GetStringForPoint(DPoint3d point, string fileName, string markupName) { return string.Format("{0}, {1}, {2}", point.x, point.y, point.z); }
        public void NotifyMarkupSelectionChanged(IList<string> selectedMarkupFileNames, IList<string> selectedMarkupNames)
        {
            MarkupSelectionChangedEvent?.Invoke(this, selectedMarkupFileNames, selectedMarkupNames);
        }

        public void NotifyMarkupsDeleted(IList<string> markupFileNames, IList<string> markupNames) { }
        public void NotifyMarkupListChanged() { MarkupListChangedEvent?.Invoke(this, EventArgs.Empty); }
        public void GetActiveModel(out string fileName, out string modelName) { fileName = MasterFileName; modelName = "Default"; }
        /// <summary>
        /// Setting Filter alone does not refresh the list. This raises the list-changed event so
        /// the control reloads.
        /// </summary>
        public void OnSelectedFilterChanged() { NotifyMarkupListChanged(); }
        public void CommitUpdatedMarkups() { m_file->CommitChanges(); }
        public bool AreAnyUncommittedMarkups() { return m_file->HasUncommittedChanges(); }
        public bool IsMarkupCommitMode() { return true; }
        /// <summary>
        /// The control is only stored, so a test can pass it back as the sender of a new comment.
        /// </summary>
        public void ShowCommentForm(NewCommentControl commentControl, string fileName, string markupName) { CommentForm = commentControl; }
        public void OnAddMarkupComment(object sender, string comment, string fileName, string markupName) { AddMarkupCommentEvent?.Invoke(sender, comment, fileName, markupName); }

        public event MultipleMarkupsEventHandler MarkupSelectionChangedEvent;
        public event MarkupEventHandler OpenMarkupEvent;
        public event MarkupEventHandler MarkupOpenedEvent;
        public event MarkupEventHandler MarkupClosedEvent;
        public event MarkupEventHandler MarkupCreatedEvent;
        public event MarkupEventHandler MarkupUpdatedEvent;
        public event EventHandler DeleteMarkupsEvent;
        public event CancelableMultipleMarkupsEventHandler MarkupsBeforeDeleteEvent;
        public event MultipleMarkupsEventHandler MarkupsDeletedEvent;
        public event MarkupEventHandler SwitchedToReviewModeEvent;
        public event EventHandler MarkupListChangedEvent;
        public event AddMarkupCommentEventHandler AddMarkupCommentEvent;
    }
}

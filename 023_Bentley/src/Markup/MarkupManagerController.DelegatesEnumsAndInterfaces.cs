using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Bentley.DataAccess;
using Bentley.DgnPlatform;
using Bentley.DgnPlatform.Elements;
using Bentley.DgnPlatform.UI;
using BM = Bentley.DgnPlatform.Markup;
using Bentley.DgnPlatformNET.Elements;
using Bentley.ECObjects;
using Bentley.ECObjects.Instance;
using Bentley.Geometry;
using Bentley.MstnPlatformNET;
using StatusWindow = Bentley.Markup.AppStatusWindow;
using Interop;

namespace Bentley.Markup
    {
    #region Delegates
    /// <summary> Markup event handler. </summary>
    public delegate void MarkupEventHandler(object sender, string fileName, string markupName);

    /// <summary> Multiple markups event handler. </summary>
    public delegate void MultipleMarkupsEventHandler(object sender, IList<String> selectedMarkupFileNames, IList<String> selectedMarkupNames);

    /// <summary> Cancellable multiple markups event handler. </summary>
    public delegate void CancelableMultipleMarkupsEventHandler(object sender, IList<String> selectedMarkupFileNames, IList<String> selectedMarkupNames, ref bool cancel);

    /// <summary> Add markup comment event handler. </summary>
    public delegate void AddMarkupCommentEventHandler(object sender, string comment, string fileName, string markupName);

    /// <summary> Harvest cancelled event handler. </summary>
    public delegate void HarvestCancelledDelegate();

    /// <summary> List view sub item event handler. </summary>
    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);

    /// <summary> List view sub item end editing event handler. </summary>
    public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);
    #endregion

    #region Enums
    /// <summary> Identifies a list column. </summary>
    internal enum ColumnId
        {
        /// <summary>
        /// None is 0, so default(ColumnId) means no column.
        /// </summary>
        None = 0,
        /// <summary>
        /// Values rise in declaration order but are not a fixed step apart, so ordering by value
        /// matches declaration order.
        /// </summary>
        Name = 10,
        Description = 20,
        ReviewModel = 30,
        Creator = 40,
        CreateDate = 50,
        Priority = 60,
        Status = 70,
        AssignedTo = 80,
        /// <summary>
        /// DueDate (85) and ReviewedBy (87) sit between AssignedTo (80) and ApprovedBy (90) without
        /// shifting those values.
        /// </summary>
        DueDate = 85,
        ReviewedBy = 87,
        ApprovedBy = 90,
        FileName = 100,
        Comment = 110,
        Reviewer = 120,
        CommentDate = 130,
        Template = 140,
        PlacemarkLocation = 150,
        User1 = 160,
        User2 = 170,
        User3 = 180,
        User4 = 190,
        Display = 200
        }

    /// <summary> Kind of list a column belongs to. </summary>
    public enum ColumnListType
        {
        /// <summary>
        /// Markup is 0, so an unset ColumnListType means the markup list.
        /// </summary>
        Markup = 0,
        Comment = 1
        }

#if LISTVIEWEDITMODE_REPEAT // the same enum stands in ListViewEdit.cs, which is built
    /// <summary> How list view sub items enter edit mode. </summary>
    public enum ListViewEditMode
        {
        /// <summary>
        /// InstantClick is 0 and is therefore the default mode.
        /// </summary>
        InstantClick = 0,
        DelayedClick = 1,
        DoubleClick = 2
        }
#endif

    /// <summary> Markup list filters. </summary>
    public enum MarkupFilters
        {
        /// <summary>
        /// ActiveMarkups is 0 and is therefore the default filter.
        /// </summary>
        ActiveMarkups = 0,
        AllMarkups = 1,
        RelatedMarkups = 2
        }

    /// <summary> Names of the images used by the Markup Manager UI. </summary>
    public enum MarkupManagerIconBitmapNames
        {
        /// <summary>
        /// Values run from 0 to 17 with names in alphabetical order. Each is passed to
        /// GetIconBitmapByName together with a size.
        /// </summary>
        AttachRedline = 0,
        Check = 1,
        /// <summary>
        /// NewMarkupButton requests this image at 24x24.
        /// </summary>
        CreateMarkup = 2,
        CreateMarkupComment = 3,
        DesignModel = 4,
        DetachRedline = 5,
        Delete = 6,
        DisplaySettings = 7,
        GlobalDisplay = 8,
        LocalChanges = 9,
        MarkupDialog = 10,
        MarkupPlacemark = 11,
        MarkupPreview = 12,
        MarkupTemplate = 13,
        PanelHorizontal = 14,
        Properties = 15,
        Refresh = 16,
        /// <summary>
        /// ReviewModeButton requests this image at 24x24.
        /// </summary>
        ReviewMode = 17
        }

    /// <summary> Keys of the strings used by the Markup Manager UI. </summary>
    public enum MarkupManagerLocalizableStrings
        {
        /// <summary>
        /// Numbering differs from ColumnId: Name is 0 here and 10 there, so casting between the two
        /// enums gives the wrong member.
        /// </summary>
        LABEL_ColumnHeaderName = 0,
        LABEL_ColumnHeaderDescription = 1,
        LABEL_ColumnHeaderReviewModel = 2,
        LABEL_ColumnHeaderCreator = 3,
        LABEL_ColumnHeaderCreateDate = 4,
        LABEL_ColumnHeaderPriority = 5,
        LABEL_ColumnHeaderStatus = 6,
        LABEL_ColumnHeaderAssignedTo = 7,
        LABEL_ColumnHeaderDueDate = 8,
        LABEL_ColumnHeaderReviewedBy = 9,
        LABEL_ColumnHeaderApprovedBy = 10,
        LABEL_ColumnHeaderFileName = 11,
        LABEL_ColumnHeaderTemplate = 12,
        LABEL_ColumnHeaderPlacemarkLocation = 13,
        LABEL_ColumnHeaderUser1 = 14,
        LABEL_ColumnHeaderUser2 = 15,
        LABEL_ColumnHeaderUser3 = 16,
        LABEL_ColumnHeaderUser4 = 17,
        LABEL_ColumnHeaderDisplay = 18,
        LABEL_ColumnHeaderComment = 19,
        LABEL_ColumnHeaderReviewer = 20,
        /// <summary>
        /// Named Date, whereas the matching ColumnId member is CommentDate.
        /// </summary>
        LABEL_ColumnHeaderDate = 21,
        /// <summary>
        /// The filter labels follow the order of MarkupFilters offset by 22. For example,
        /// ActiveMarkups 0 maps to 22 and RelatedMarkups 2 maps to 24.
        /// </summary>
        LABEL_FilterActiveMarkups = 22,
        LABEL_FilterAllMarkups = 23,
        LABEL_FilterRelatedMarkups = 24,
        LABEL_HeaderContextMenuItemShowAll = 25,
        LABEL_HeaderContextMenuItemMore = 26,
        LABEL_ShowHideColumns = 27
        }
    #endregion

    #region IMarkupManagerController
    /// <summary>
    /// Common interface for Markup Manager controllers.
    /// </summary>
    public interface IMarkupManagerController
        {
        /// <summary> Given the markup model name return the corresponding overlay model name. </summary>
        string GetOverlayModelName(string markupModelName);

        /// <summary> Returns UI images based on the name supplied. </summary>
        Bitmap GetIconBitmapByName(MarkupManagerIconBitmapNames name, Size iconSize);

        /// <summary> Returns UI strings based on the key supplied. </summary>
        String GetLocalizedString(MarkupManagerLocalizableStrings key);

        /// <summary> Shows informational message to user. </summary>
        void ShowInfoMessage(String message, String details, bool showDialog);

        /// <summary> Shows error message to user. </summary>
        void ShowErrorMessage(String message, String details, bool showDialog);

        /// <summary> True if markup editing is allowed on active markup. </summary>
        bool IsMarkupEditingAllowedOnActive();

        /// <summary> True if markup model is currently active. </summary>
        bool IsMarkupModelActive();

        /// <summary> True if markup opening is allowed. </summary>
        bool IsMarkupOpeningAllowed();

        /// <summary> True if markup editing is allowed for the specified file. </summary>
        bool IsMarkupEditingAllowedOnFile(String fileName);

        /// <summary> True if markup editing is allowed for the specified markup. </summary>
        bool IsMarkupEditable(String fileName, String markupName);

        /// <summary> True if the specified string is a valid markup name (no invalid chars, etc).</summary>
        bool IsValidMarkupName(String markupName);

        /// <summary> True if the specified markup name is unique.</summary>
        bool IsUniqueMarkupName(String fileName, String markupName);

        /// <summary> True if the specified markup is attached. </summary>
        bool IsMarkupAttached(String fileName, String markupName);

        /// <summary> True if display markup is allowed. </summary>
        bool IsDisplayMarkupAllowedOnActive();

        /// <summary> True if markup attaching is allowed. </summary>
        bool IsMarkupAttachmentAllowedOnActive();

        /// <summary> True if the specified markup model is active. </summary>
        bool IsMarkupModelActive(String fileName, String markupName);

        /// <summary> Returns a list of markup instances found in all open files. </summary>
        ECInstanceList GetMarkupInstances();

        /// <summary> Returns a list of comment instances found in markup identified by filename and markup name. </summary>
        ECInstanceList GetCommentInstances(string fileName, string markupName);

        /// <summary> Returns markup data for the markup identified by filename and markup name. </summary>
        IECInstance GetMarkupData(string fileName, string markupName);

        /// <summary> Returns the currently selected list filter. </summary>
        MarkupFilters GetSelectedMarkupFilter();

        /// <summary> Returns the full path to the master file. </summary>
        String MasterFileName
            {
            // Get-only, so implementers expose no setter.
            get;
            }

        /// <summary> Returns markup configuration information. </summary>
        IMarkupConfiguration MarkupConfiguration
            {
            get;
            }

        /// <summary> Updates markup properties using data from an instance. </summary>
        bool UpdateData(string fileName, string markupName, IECInstance markupDataInstance);

        /// <summary> Renames the specified markup. </summary>
        void RenameMarkup(String fileName, String oldMarkupName, String newMarkupName);
        
        /// <summary> Deletes the specified markup. </summary>
        void DeleteMarkup(String fileName, String markupName);

        /// <summary> Deletes the specified list of markups. </summary>
        void DeleteMarkups(IList<String> fileNames, IList<String> markupNames);

        /// <summary> Deletes the currently selected markups. </summary>
        void DeleteSelectedMarkups();

        /// <summary> Opens the specified markup. </summary>
        bool OpenMarkup(String fileName, String markupName);

        /// <summary> ApplySavedView for the specified markup </summary>
        bool ApplyMarkupSavedView(String fileName, String markupName);

        /// <summary> Attaches the specified markup. </summary>
        bool AttachMarkup(String fileName, String markupName);

        /// <summary> detaches the specified markup. </summary>
        bool DetachMarkup(String fileName, String markupName);

        /// <summary> Switch the Markup Manager to Review mode for the specified markup. </summary>
        void SwitchToReviewMode(String fileName,String markupName);

        /// <summary> Switch the Markup Manager to Review mode. </summary>
        void SwitchToReviewMode();

        /// <summary> Adds a new comment to a markup </summary>
        bool AddNewComment(string fileName, string markupName, string comment, object sender);
 

        /// <summary> returns the string representation of the given point</summary>
        string GetStringForPoint(DPoint3d point, string fileName, string markupName);

        #region Events
        /// <summary> Multiple markups event handler. </summary>
        event MultipleMarkupsEventHandler MarkupSelectionChangedEvent;

        /// <summary> Markup event handler. </summary>
        event MarkupEventHandler OpenMarkupEvent;
        
        /// <summary> Markup event handler. </summary>
        event MarkupEventHandler MarkupOpenedEvent;
        
        /// <summary> Markup event handler. </summary>
        event MarkupEventHandler MarkupClosedEvent;
        
        /// <summary> Markup event handler. </summary>
        event MarkupEventHandler MarkupCreatedEvent;
        
        /// <summary> Markup event handler. </summary>
        event MarkupEventHandler MarkupUpdatedEvent;

        /// <summary> Event handler for delete markup event. </summary>
        event EventHandler DeleteMarkupsEvent;

        /// <summary> Cancellable multiple markup event handler. </summary>
        event CancelableMultipleMarkupsEventHandler MarkupsBeforeDeleteEvent;

        /// <summary> Multiple markups event handler. </summary>
        event MultipleMarkupsEventHandler MarkupsDeletedEvent;

        /// <summary> Switch to review mode event handler. </summary>
        event MarkupEventHandler SwitchedToReviewModeEvent;

        /// <summary> Generic event handler for when the markup list changes. </summary>
        event EventHandler MarkupListChangedEvent;

        /// <summary> Notify core that a new markup has been selected by the user. </summary>
        void NotifyMarkupSelectionChanged(IList<String> selectedMarkupFileNames, IList<String> selectedMarkupNames);

        /// <summary> Notify core that markups have been deleted by the user. </summary>
        void NotifyMarkupsDeleted(IList<String> markupFileNames, IList<String> markupNames);

        /// <summary> Notify core that the markup list changed. </summary>
        void NotifyMarkupListChanged();

        /// <summary> Returns the ACS dgn model name of the model currently active in AccuDraw. </summary>
        void GetActiveModel(out string fileName, out string modelName);

        #endregion
        }
    #endregion

    #region IReviewModeController
    /// <summary>
    /// Review mode controller interface.
    /// </summary>
    public interface IReviewModeController: IMarkupManagerController
        {
        /// <summary> Notifies controller that the active markup model has changed. </summary>
        void OnMarkupModeChanged(object sender);

        /// <summary> Generic event handler for when a markup model is activated or deactivated </summary>
        event EventHandler MarkupModeChanged;

        }
    #endregion

    #region IMarkupConfiguration
    /// <summary>
    /// Provides information about the Markup Manager's configuration as defined
    /// in the markup configuration file.
    /// </summary>
    public interface IMarkupConfiguration
        {
        /// <summary> Returns the display label for a property. </summary>
        String GetDisplayLableForProperty(String propertyName);

        /// <summary> Returns the value list for a property. </summary>
        String[] GetValuesForProperty(String propertyName);

        /// <summary> Indicates whether property values are constrained. </summary>
        bool IsPropertyValueConstrainedToValueList(String propertyName);
        }
    #endregion

    #region IFilterMarkupsController
    /// <summary>
    /// Filter markups controller interface.
    /// </summary>
    public interface IFilterMarkupsController : IMarkupManagerController
        {
        /// <summary> Notifies controller that a new list filter has been selected.  </summary>
        void OnSelectedFilterChanged();

        }
    #endregion

    #region ICommitMarkupsController
    /// <summary>
    /// Commit markups controller interface.
    /// </summary>
    public interface ICommitMarkupsController : IMarkupManagerController
        {
        /// <summary> Commits all updated markups files. </summary>
        void CommitUpdatedMarkups();

        /// <summary> True if there's any markup file that has been updated but not yet commited. </summary>
        bool AreAnyUncommittedMarkups();

        /// <summary> True if commit markup mode. </summary>
        bool IsMarkupCommitMode();

        }
    #endregion

    #region ICreateMarkupController
    /// <summary>
    /// Interface for create markup controllers.
    /// </summary>
    public interface ICreateMarkupController : IMarkupManagerController
        {
        /// <summary> Create markup based on user input. </summary>
        void CreateMarkup();

        /// <summary> Returns whether markup creation is currently allowed. </summary>
        bool IsMarkupCreationAllowed();

        /// <summary> Event indicating that whether or not markups can be created has changed.</summary>
        event EventHandler MarkupCreationPermissionChanged;
        }
    #endregion

    #region IMarkupEditFormController
    /// <summary>
    /// Interface for markup edit form controllers.
    /// </summary>
    public interface IMarkupEditFormController: IMarkupManagerController
        {
        /// <summary> Displays the markup edit form. </summary>
        void ShowMarkupEditForm(MarkupEditControl markupEditControl);

        /// <summary> Indicates the OK or Rename button of the markup edit form. </summary>
        void SetAcceptButton(IButtonControl button);
        
        /// <summary> Indicates the Cancel button of the markup edit form. </summary>
        void SetCancelButton(IButtonControl button);

        /// <summary> Closed the dialog form. </summary>
        void CloseDialog();

        /// <summary> Control calls this when the dialog form closes for some reason. </summary>
        void OnClosing();

        /// <summary> Event indicating that markup edit form has closed. </summary>
        event CancelEventHandler Closing;
        }
    #endregion

    #region IMarkupCommentFormController
    /// <summary>
    /// Interface for markup comment form controllers.
    /// </summary>
    public interface IMarkupCommentFormController : IMarkupManagerController
        {
        /// <summary> Show the Comment editor Form </summary>
        void ShowCommentForm(NewCommentControl commentControl, String fileName, String markupName);

        /// <summary> Called when comment is added to the markup.</summary>
        void OnAddMarkupComment(object sender, string comment, String fileName, String markupName);

        /// <summary> Event indicating that new comment has to be added. </summary>
        event AddMarkupCommentEventHandler AddMarkupCommentEvent;

        }
    #endregion

    #region ICustomColumnsController
    /// <summary>
    /// Interface for user-selectable columns dialog controllers.
    /// </summary>
    public interface ICustomColumnsController: IMarkupManagerController
        {
        /// <summary> Displays the user-selectable columns form. </summary>
        void ShowCustomColumnsForm(CustomColumnsControl customColumnsControl);

        /// <summary> Called when the custom columns form's OK button is clicked. </summary>
        void OnCustomColumnsFormOKButtonClicked(Object sender);

        /// <summary> Called when the custom columns form's Cancel button is clicked. </summary>
        void OnCustomColumnsFormCancelButtonClicked(Object sender);

        /// <summary> Event indicating that the OK button has been clicked. </summary>
        event EventHandler CustomColumnsFormOKButtonClickedEvent;
        
        /// <summary> Event indicating that the Cancel button has been clicked. </summary>
        event EventHandler CustomColumnsFormCancelButtonClickedEvent;

        }
    #endregion

    #region Harvest
    #region IHarvestProgressAndCancelFormContract
    /// <summary>
    /// OnHarvestCancelled uses HarvestCancelledDelegate, which passes neither a sender nor any
    /// arguments.
    /// </summary>
    internal interface IHarvestProgressAndCancelFormContract
        {
        event HarvestCancelledDelegate OnHarvestCancelled;
        void SetPercentComplete(double percentComplete);
        void CloseForm();
        }
    #endregion
    #endregion

    }

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Bentley.Markup
    {
    #region MarkupSettingsButton
    /// <summary>
    /// Specialized ToolStripButton control for toggling the visibility of visibility options dialog.
    /// </summary>
    internal class MarkupSettingsButton: ToolStripButton
        {
        #region Private Methods
        /// <summary> Initialize the control. </summary>
        private void Initialize()
            {
            // This method is never called from the shown code, so these settings apply only if
            // something invokes it.
            this.Name = "markupSettingsButton";
            this.Enabled = true;
            this.DisplayStyle = ToolStripItemDisplayStyle.Image;
            }
        #endregion
        }
    #endregion

    #region NewMarkupButton

    /// <summary>
    /// Specialized ToolStripButton control for initiating markup creation.
    /// </summary>
    public class NewMarkupButton : ToolStripButton
        {
        #region Private Member Vars
        /// <summary> Markup manager controller class. </summary>
        private ICreateMarkupController m_controller;
        #endregion

        #region Constructor
        /// <summary> Constructor. </summary>
        public NewMarkupButton(ICreateMarkupController controller)
            {
            if (null == controller)
                {
                throw new ArgumentNullException("controller");
                }

            m_controller = controller;
            Initialize();
            }
        #endregion

        #region Private Methods
        /// <summary> Initialize the control. </summary>
        private void Initialize()
            {
            this.Name = "newMarkupButton";

            // The initial enabled state comes from the controller.
            // HandleMarkupCreationPermissionChanged keeps it in step afterwards.
            this.Enabled =  m_controller.IsMarkupCreationAllowed();
            this.Visible = true;
            this.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // The icon is requested at 24x24. A null result keeps whatever image the resources
            // supply.
            Bitmap addMarkupIcon = m_controller.GetIconBitmapByName(MarkupManagerIconBitmapNames.CreateMarkup, 
                                                                    new Size(24, 24)); 
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MarkupManagerCoreControl));
            // Resources are applied before the controller icon is assigned, so a non-null icon
            // replaces any image set by the resources.
            resources.ApplyResources(this, "newMarkupButton");

            if (null != addMarkupIcon)
                {
                this.Image = addMarkupIcon;
                }
		    else
			    {
				// With no controller icon, black pixels in the resource image are drawn
				// transparent.
				this.ImageTransparentColor = System.Drawing.Color.Black;
			    }
			
			this.Click += new System.EventHandler(newMarkupButton_Click);

			//Causes running mkup manager to re-evaluate the enabled state of the Create button
			m_controller.MarkupCreationPermissionChanged += new EventHandler(HandleMarkupCreationPermissionChanged);
            }
        #endregion

        private void newMarkupButton_Click(object sender, EventArgs e)
            {
            m_controller.CreateMarkup();
            }

        public void HandleMarkupCreationPermissionChanged(object sender, EventArgs e)
            {
            // This re-queries the controller instead of tracking state, so repeated or
            // out-of-order notifications leave the button correct.
            this.Enabled = m_controller.IsMarkupCreationAllowed();
            }
        }
    #endregion

    #region RefreshMarkupsButton
    /// <summary>
    /// Specialized ToolStripButton control for refreshing the list of markups.
    /// </summary>
    internal class RefreshMarkupsButton: ToolStripButton
        {
        #region Private Methods
        /// <summary> Initialize the control. </summary>
        private void Initialize()
            {
            this.Name = "refreshMarkupsButton";
            this.Enabled = false;
            this.DisplayStyle = ToolStripItemDisplayStyle.Image;
            }
        #endregion
        }
    #endregion

    #region ReviewModeButton

    /// <summary>
    /// Specialized ToolStripButton control for toggling review mode.
    /// </summary>
    public class ReviewModeButton : ToolStripButton
        {
        #region Private Member Vars
        /// <summary> Markup manager controller. </summary>
        private IMarkupManagerController m_controller;
        #endregion

        #region Constructors
        /// <summary> Constructor. </summary>
        public ReviewModeButton(IMarkupManagerController controller)
            {
            if (null == controller)
                {
                throw new ArgumentNullException("controller");
                }

            m_controller = controller;
            
            // Initialize control
            Initialize();
            }
        #endregion

        #region Private Methods
        /// <summary> Initialize the control. </summary>
        private void Initialize()
            {
            this.Name = "reviewModeButton";
            // Enabled tracks whether a markup model is active. Visible hides the button entirely
            // when markups cannot be opened.
            this.Enabled = m_controller.IsMarkupModelActive();
            this.Visible = m_controller.IsMarkupOpeningAllowed();
            this.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.ForeColor = SystemColors.WindowText;
            // The icon is requested at 24x24. A null result falls back to the resource image.
            Bitmap reviewModeIcon = m_controller.GetIconBitmapByName(MarkupManagerIconBitmapNames.ReviewMode,
                                                                     new Size(24, 24));

            ComponentResourceManager resources = new ComponentResourceManager(typeof(MarkupManagerCoreControl));
            // Resources are applied before the controller icon, so a non-null icon overrides the
            // resource image.
            resources.ApplyResources(this, "reviewModeButton");
            
            if(null != reviewModeIcon)
                {
                this.Image = reviewModeIcon;
                }
		    else
			    {
				// With no controller icon, black pixels in the resource image are drawn
				// transparent.
				this.ImageTransparentColor = System.Drawing.Color.Black;
			    }
			this.Click += new System.EventHandler(reviewModeButton_Click);
            }

        // Method to enable/disable review mode button based on whether any of the markups models are active.
        private void HandleMarkupModeChanged(object sender, EventArgs e)
            {
            this.Enabled = m_controller.IsMarkupModelActive();
            }
  
		/// <summary>
		/// This method exposed to be called from out side to enable , disable review mode button.
		/// In some cases we don't want to enable review mode button even though markup is active.
		/// </summary>
		public void EnableReviewModeButton(bool enable)
			{
			// This sets Enabled directly without consulting IsMarkupModelActive, so a caller can
			// keep the button disabled while a markup model is active.
			this.Enabled = enable;
			}
		#endregion

		private void reviewModeButton_Click(object sender, EventArgs e)
            {
			// This uses the parameterless overload, so no file or markup name is passed.
			m_controller.SwitchToReviewMode();
            }


        }
    #endregion

    /// <summary>
    /// Application status window used for displaying programmary debugging info to user.
    /// </summary>
    internal sealed class AppStatusWindow
        {
        #region Private Member Vars
        /// <summary>
        /// Holds the most recently constructed instance. GetInstance returns null until a window
        /// has been constructed.
        /// </summary>
        private static AppStatusWindow s_this;
        private MarkupManagerCoreControl m_parentForm;
        private ListBox m_listBoxCtl;
        private Splitter m_splitter;
        #endregion //Private Member Vars

        #region Public Methods
        /// <summary> Constructor. </summary>
        public AppStatusWindow(MarkupManagerCoreControl parentForm, ListBox listBoxCtl, Splitter splitter)
            {
            // Each construction replaces the instance returned by GetInstance.
            s_this = this;

            m_parentForm = parentForm;
            m_listBoxCtl = listBoxCtl;
            m_splitter = splitter;

            // This must run after m_listBoxCtl is stored, because DeleteContents returns early
            // while it is null.
            DeleteContents();//to clear any system-generated messages
            m_parentForm.FormIsClosing += new EventHandler(FormIsClosingHandler);
            }

		/// <summary>
		/// Matches the signature of AddMessage so that it can be marshalled through BeginInvoke.
		/// </summary>
		private delegate void AddMessageDelegate ( string message );

        /// <summary> Return reference to self. </summary>
        public static AppStatusWindow GetInstance()
            {
            return s_this;
            }

        public void FormIsClosingHandler(object sender, EventArgs e)
            {
            }

        /// <summary> Initialize the control. </summary>
        public void Initialize()
            {
            if (null == m_listBoxCtl)
                {
                return;
                }
            }

        /// <summary> Append the specified message to the list. </summary>
        public void AddMessage(String message)
            {
            //state checking
            if (null == m_listBoxCtl)
                {
                // A null list box turns every message method into a no-op. Otherwise the newest
                // message is scrolled into view, and pending paint messages are processed before
                // returning.
                return;
                }
			// add message to listbox
            m_listBoxCtl.Items.Add(message);
            // scroll to bottom of list box
            m_listBoxCtl.TopIndex = m_listBoxCtl.Items.Count - 1;
			//permits processing of WM_PAINT messages for messages intermixed with messages sent by user actions
			Application.DoEvents();
            }

		/// <summary> Display the specified message on window. </summary>
		public void DisplayMessage( String message )
			{
            //state checking
            if (null == m_listBoxCtl)
                {
                return;
                }

			// AddMessage touches the list box, so calls from other threads are queued to its UI
			// thread. BeginInvoke does not wait, so the message can appear after DisplayMessage
			// returns.
			if (m_listBoxCtl.InvokeRequired)
				{
				m_listBoxCtl.BeginInvoke ( new AddMessageDelegate ( AddMessage ), message );
				}
			else
				{
				AddMessage( message );
				}
			}

        /// <summary> Clear all messages from list. </summary>
        public void DeleteContents()
            {
            //state checking
            if (null == m_listBoxCtl)
                {
                return;
                }
            m_listBoxCtl.Items.Clear();
            }
        #endregion //Public Methods
        }
}

using System;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;

namespace Bentley.Markup
    {
    //---------------------------------------------------------------------------------------------
    //! A simple form with a ProgressBar and a Cancel button.  Used while
    //! harvesting markups from a redline.
    //---------------------------------------------------------------------------------------------
    internal sealed class HarvestProgressAndCancelForm : Form, IHarvestProgressAndCancelFormContract
        {
        /// <summary>
        /// Set by OnLoad. CloseForm waits on this flag before it closes the form, so it must stay
        /// true once loading has finished.
        /// </summary>
        public volatile bool IsLoaded;

        /// <summary>
        /// The harvest operation has been cancelled.
        /// </summary>
        public event HarvestCancelledDelegate OnHarvestCancelled;

        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button   buttonCancelHarvest;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public HarvestProgressAndCancelForm()
            {
            InitializeComponent();
            // The bar starts empty. SetPercentComplete clamps every later value into 0..100.
            this.progressBar.Value = 0;
            }

        //---------------------------------------------------------------------------------------------
        //! End of form load.  Called when it's safe to access the form.  Coordinates with SetPercentComplete.
        //---------------------------------------------------------------------------------------------
        protected override void OnLoad(EventArgs e)
            {
            base.OnLoad (e);
            // Set only after base.OnLoad has run. This releases the wait loop in CloseForm.
            IsLoaded = true;
            }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
            {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose( disposing );
            }

        // Delegate used to set progress bar value on main thread from thread that harvest is running on.
        delegate void SetDoubleValueDelegate (double value);

        //---------------------------------------------------------------------------------------------
        // @bsimethod
        //---------------------------------------------------------------------------------------------
        public void SetPercentComplete (double percentComplete)
            {
            // Because this method is called while the harvest is running, which happens on a worker thread,
            // we are possibly being called on something other than the UI thread.  But because the
            // windows forms hide all calls with InvokeRequired, we must check its return value, and invoke
            // ourselves if necessary.

            if (true == this.InvokeRequired)
                {
                // BeginInvoke posts the call and does not block, so the worker thread keeps
                // running while the UI thread updates the bar.
                SetDoubleValueDelegate a = new SetDoubleValueDelegate (this.SetPercentComplete);
                object[] args = {percentComplete};
                this.BeginInvoke (a, args);
                }
            else
                {
                // Takes a fraction, not a percent, and rounds it: 0.456 gives (int)(45.6 + 0.5) =
                // 46. The clamps below matter because ProgressBar.Value throws for values outside
                // Minimum..Maximum.
                int value = (int) ((percentComplete * 100.0) + 0.5);
                if (value < 0)
                    value = 0;
                if (value > 100)
                    value = 100;
                this.progressBar.Value = value;
                }
            }

        // Delegate used to close form on main thread from thread that harvest is running on.
        delegate void CloseFormDelegate();

        //---------------------------------------------------------------------------------------------
        // @bsimethod
        //---------------------------------------------------------------------------------------------
        public void CloseForm()
            {
            // Because this method is called while the harvest is running, which happens on a worker thread,
            // we are possibly being called on something other than the UI thread.  But because the
            // windows forms hide all calls with InvokeRequired, we must check its return value, and invoke
            // ourselves if necessary.
            if (true == this.InvokeRequired)
                {
                // Posts the close back through the message queue and returns at once, so Close
                // only ever runs on the UI thread.
                this.BeginInvoke (new CloseFormDelegate (this.CloseForm));
                return;
                }
            // Even if this.InvokeRequired returns false, or maybe especially if it returns false, we can
            // apparently run into a situation where we're being called before OnLoad has been called.
            // Unfortunately, the consequences are severe -- our code doesn't recover, and neither does
            // the window manager.
            while (!this.IsLoaded)
                System.Threading.Thread.Sleep (100);
            if (true == this.InvokeRequired)
                {
                this.BeginInvoke (new CloseFormDelegate (this.CloseForm));
                return;
                }
            this.Close();
            }

        //---------------------------------------------------------------------------------------------
        //! Called only from the UI thread
        //---------------------------------------------------------------------------------------------
        private void ButtonCancelHarvest_Click(object sender, System.EventArgs e)
            {
            // Disabling the button first keeps a second click from raising the event again while
            // the harvest winds down. Since this is the form's CancelButton, Escape also arrives
            // here.
            buttonCancelHarvest.Enabled = false;
            // The event may have no subscribers.
            if (null != OnHarvestCancelled)
                OnHarvestCancelled ();
            }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HarvestProgressAndCancelForm));
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.buttonCancelHarvest = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // Initialize resources
            resources.ApplyResources(this.progressBar, "ProgressBar");
            this.progressBar.Name = "ProgressBar";
            this.progressBar.Step = 1;
            this.buttonCancelHarvest.Cursor = Cursors.Default;
            this.buttonCancelHarvest.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancelHarvest, "ButtonCancelHarvest");
            this.buttonCancelHarvest.Name = "ButtonCancelHarvest";
            this.buttonCancelHarvest.Click += new System.EventHandler(this.ButtonCancelHarvest_Click);
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonCancelHarvest;
            this.ControlBox = false;
            this.Controls.Add(this.buttonCancelHarvest);
            this.Controls.Add(this.progressBar);
            this.Cursor = Cursors.WaitCursor;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HarvestProgressAndCancelForm";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            }
        #endregion
        }
    }

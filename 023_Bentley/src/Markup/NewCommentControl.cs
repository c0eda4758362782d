/*
 * User control for entering a new markup comment: it shows the markup name read-only, records
 * typed text and tells subscribers after each key or mouse release in the comment box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace Bentley.Markup
    {
    public delegate void CommentTextChangedEventHandler(object sender, string changedText);

    public class NewCommentControl : UserControl
        {
        #region Public Member Vars
        public string m_comment;
        #endregion

        #region Private Member Vars
        private CommentTextChangedEventHandler m_commentTextChangedEvent;
        #endregion

        #region Public Properties

        public string CommentText 
            { 
            get { return m_comment; } 
            }
        #endregion

        public event CommentTextChangedEventHandler CommentTextChangedEvent
            {
            add { m_commentTextChangedEvent = (CommentTextChangedEventHandler)System.Delegate.Combine(m_commentTextChangedEvent, value); }
            remove { m_commentTextChangedEvent = (CommentTextChangedEventHandler)System.Delegate.Remove(m_commentTextChangedEvent, value); }
            }

        #region Constructor, Destructor
        /// <summary>
        /// InitializeComponent must run first because it creates the text boxes set below;
        /// CommentText stays empty until the user types.
        /// </summary>
        public NewCommentControl(string strName)
            {
            InitializeComponent();
            m_comment = "";
            this.markupTextBox.Text = strName;
            commentTextBox.ScrollBars = ScrollBars.Vertical;

            }
        #endregion

        #region Event Handlers


        /// <summary>
        /// Wired to both KeyUp and MouseUp, so it runs on every release, even when the text did not
        /// change.
        /// </summary>
        private void commentTextBox_MouseOrKeyUp(object sender, System.EventArgs e)
            {
            // An emptied box leaves m_comment, and so CommentText, at the last non-empty text,
            // while subscribers still receive the empty string.
            if (commentTextBox.Text.Length > 0)
                {
                m_comment = commentTextBox.Text;
                }
            // Copying the delegate first means a handler removed after the null check cannot make
            // the call hit null.
            CommentTextChangedEventHandler handler = m_commentTextChangedEvent;
            if (handler != null)
                {
                handler(this, commentTextBox.Text);
                }
            }


        #endregion

        #region Disposal and initialization
        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewCommentControl));
            this.commentLabel = new System.Windows.Forms.Label();
            this.commentTextBox = new System.Windows.Forms.TextBox();
            this.markupTextBox = new System.Windows.Forms.TextBox();
            this.markupLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // commentLabel
            // 
            resources.ApplyResources(this.commentLabel, "commentLabel");
            this.commentLabel.Name = "commentLabel";
            // 
            // commentTextBox
            // 
            this.commentTextBox.AcceptsReturn = true;
            this.commentTextBox.AcceptsTab = true;
            resources.ApplyResources(this.commentTextBox, "commentTextBox");
            this.commentTextBox.Name = "commentTextBox";
            this.commentTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.commentTextBox_MouseOrKeyUp);
            this.commentTextBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.commentTextBox_MouseOrKeyUp);
            // 
            // markupTextBox
            // 
            resources.ApplyResources(this.markupTextBox, "markupTextBox");
            this.markupTextBox.Name = "markupTextBox";
            this.markupTextBox.ReadOnly = true;
            this.markupTextBox.TabStop = false;
            // 
            // markupLabel
            // 
            resources.ApplyResources(this.markupLabel, "markupLabel");
            this.markupLabel.Name = "markupLabel";
            // 
            // NewCommentControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.markupTextBox);
            this.Controls.Add(this.markupLabel);
            this.Controls.Add(this.commentTextBox);
            this.Controls.Add(this.commentLabel);
            this.Name = "NewCommentForm";
            this.ResumeLayout(false);
            this.PerformLayout();

            }

        private Label commentLabel;
        private TextBox commentTextBox;
        private TextBox markupTextBox;
        private Label markupLabel;
        private IContainer components;
        #endregion
        }
    }

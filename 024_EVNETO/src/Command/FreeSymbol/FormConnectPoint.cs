/*
 * Dialog for choosing on which side of a symbol a connection point is inserted. Clicking any side
 * button enables Insert, which copies the button states into the Has properties and closes with
 * OK. The four sides are radio buttons in one container, so at most one of them ends up checked.
 */
using System;
using System.Windows.Forms;

namespace EVNETO.Command.FreeSymbol
{
    public partial class FormConnectPoint : GUI.FormBase
    {
        public FormConnectPoint()
        {
            InitializeComponent();
        }

        public bool HasTop { get; private set; }
        public bool HasBottom { get; private set; }
        public bool HasLeft { get; private set; }
        public bool HasRight { get; private set; }

        private void btnInsertPnt_Click(object sender, EventArgs e)
        {
            HasTop = chkTop.Checked;
            HasBottom = chkBottom.Checked;
            HasLeft = chkLeft.Checked;
            HasRight = chkRight.Checked;

            // With no side checked, the dialog stays open and DialogResult is left unchanged.
            if (!this.HasTop && !this.HasBottom && !this.HasLeft && !this.HasRight)
            {
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void chkDirection_Click(object sender, EventArgs e)
        {
            btnInsertPnt.Enabled = true;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}

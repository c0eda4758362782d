using System.Windows.Forms;

namespace EVNETO.GUI
{
    /// <summary>
    /// 簡易プロジェクト作成画面: project name and folder, the node (folder or page) to add and the
    /// drawing scale. The input checks move the focus to the box at fault.
    /// </summary>
    public class FormEvnetoSimpleProject : Form
    {
        /// <summary>The form adds a page to an existing project (not a new project).</summary>
        public bool _isAddPage;

        private readonly TextBox txtProjectName = new TextBox { Name = "txtProjectName" };
        private readonly TextBox txtProjectPath = new TextBox { Name = "txtProjectPath" };
        private readonly TextBox txtNodeName = new TextBox { Name = "txtNodeName" };
        private readonly TextBox txtNumerator = new TextBox { Name = "txtNumerator", Text = "1" };
        private readonly TextBox txtDenominator = new TextBox { Name = "txtDenominator", Text = "1" };

        public FormEvnetoSimpleProject()
        {
            Text = "簡易プロジェクト作成";
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            flow.Controls.AddRange(new System.Windows.Forms.Control[] { txtProjectName, txtProjectPath, txtNodeName, txtNumerator, txtDenominator });
            Controls.Add(flow);
        }

        public void ChangeFocusToProjectName() => Select(txtProjectName);
        public void ChangeFocusToProjectPath() => Select(txtProjectPath);
        public void ChangeFocusToNodeName() => Select(txtNodeName);
        public void ChangeFocusToNumerator() => Select(txtNumerator);
        public void ChangeFocusToDenominator() => Select(txtDenominator);

        private static void Select(TextBox box)
        {
            box.Focus();
            box.SelectAll();
        }
    }
}

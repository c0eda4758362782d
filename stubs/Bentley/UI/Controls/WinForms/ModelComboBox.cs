// Stand-in for Bentley.UI.Controls.WinForms.ModelComboBox of the design application's UI library (not available here):
// a combo box of the models of the root model's file, with the root model selected.
using System.Windows.Forms;
using Bentley.DgnPlatform;

namespace Bentley.UI.Controls.WinForms
{
    public unsafe class ModelComboBox : ComboBox
    {
        public ModelComboBox(DgnModel* rootModel, Control parent, ImageList images)
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Dock = DockStyle.Fill;
            SetRootModel(rootModel);
        }

        public void SetRootModel(DgnModel* rootModel)
        {
            Items.Clear();
            if (null == rootModel)
                return;
            foreach (DgnModel* model in rootModel->GetDgnFileP()->GetModels())
            {
                int index = Items.Add(model->GetModelName());
                if (model == rootModel)
                    SelectedIndex = index;
            }
        }
    }
}

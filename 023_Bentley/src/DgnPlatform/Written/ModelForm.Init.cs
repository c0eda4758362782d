// Written from its callers (the form's other half is in no file of the first commit): the form is titled with its
// model's name.
namespace Bentley.DgnPlatform
{
    public partial class ModelForm
    {
        unsafe private void InitializeComponent(DgnModel* model, bool monitorModel)
        {
            Text = model->GetModelName();
        }
    }
}

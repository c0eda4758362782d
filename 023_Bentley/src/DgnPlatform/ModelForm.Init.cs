// The form is titled with its model's name. The view explorer's opener hands the model itself, not its address.
namespace Bentley.DgnPlatform
{
    public partial class ModelForm
    {
        unsafe public ModelForm(DgnModel model)
            : this((DgnModel*)model)
        {
        }

        unsafe private void InitializeComponent(DgnModel* model, bool monitorModel)
        {
            Text = model->GetModelName();
        }
    }
}

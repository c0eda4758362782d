/*
 * Shows a model in a Windows Forms window and closes that window when the model reports cleanup
 * through the monitor callback.
 */
using System.Windows.Forms;

namespace Bentley.DgnPlatform
    {
    /// <hidden />
    public partial class ModelForm : Form, IDgnModelMonitor
        {
        unsafe public ModelForm(DgnModel* model)
            :
            base()
            {
            InitializeComponent (model, true);
            }

        unsafe public virtual void OnCleanup(DgnModel* model)
            {
            Close();
            }
        }
    }

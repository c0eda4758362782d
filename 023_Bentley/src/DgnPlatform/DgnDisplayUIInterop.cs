/*
 * Opens a view explorer panel for a viewport in a new model form of 250 by 600, only when the
 * viewport has a root model.
 */
using Bentley.DgnPlatform;
using System.Windows.Forms;
using System.Drawing;

namespace Bentley.DgnPlatform
{
	public class DgnDisplayUIInterop
	{

    public void OpenViewExplorer (IndexedViewport viewport)
        { 
        DgnModel dgnModel= viewport.GetRootModel();  
        if (null != dgnModel)
            {          
            DgnViewExplorePanel panel =DgnViewExplorePanelFactory.Instance.CreatePanel (viewport);
            ModelForm form = new ModelForm(dgnModel);
            // Layout stays suspended while the panel is added and the size set, then is done once
            // on resume.
            form.SuspendLayout();
            form.Controls.Add (panel);
            System.Drawing.Size size =  new System.Drawing.Size (250,600);  
            form.Size = size;  
            form.ResumeLayout();        
            form.Show();	
            }

        }
    }
  }

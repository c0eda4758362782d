using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.MobileMappingCommands.Utils
{
    public static class WinFormsHelper
    {
        /// <summary>
        ///     Enumerates a control hierarchy
        /// </summary>
        /// <param name="root">
        ///     The root
        /// </param>
        /// <returns>
        ///     A list of controls in hierarchical order
        /// </returns>
        public static IEnumerable<Control> GetControlHierarchy(Control root)
        {
            var queue = new Queue<Control>();
            queue.Enqueue(root);

            do
            {
                var control = queue.Dequeue();
                yield return control;

                var controls = control.Controls.OfType<Control>();
                foreach (var child in controls)
                {
                    queue.Enqueue(child);
                }
            } while (queue.Count > 0);
        }
    }
}

/*
 * Supplies a modal property editor for the EC property grid. When invoked, it shows a small
 * placeholder dialog holding one label and then hands back the value it was given, unchanged.
 * GetEditStyle reports Modal so that the grid routes edits through EditValue, and value painting
 * is switched off. The dialog text comes from Strings.SimpleTest.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Drawing.Design;

using Bentley.ECObjects.Instance;
using Bentley.ECObjects.UI;

namespace Bentley.EC.ClassEditor.Persistence
    {
    class ClassFlagsEditor : ECPropertyUITypeEditor
        {
        public ClassFlagsEditor ()
            {
            }

        public override UITypeEditorEditStyle GetEditStyle (System.ComponentModel.ITypeDescriptorContext context)
            {
            // Modal makes a Windows Forms property grid offer a button that opens EditValue,
            // rather than a drop-down or plain text entry.
            return UITypeEditorEditStyle.Modal;
            }

        public override bool GetPaintValueSupported (System.ComponentModel.ITypeDescriptorContext context,
                      IECPropertyValue propertyValue,
                      ECEnumerablePropertyDescriptor propertyDescriptor)
            {
            // Returning false tells the grid not to call PaintValue for a preview, so the empty
            // PaintValue body is never needed.
            return false;
            }

        public override void PaintValue (PaintValueEventArgs args,
                      IECPropertyValue propertyValue,
                      ECEnumerablePropertyDescriptor propertyDescriptor)
            {
            }

        public override Object EditValue (System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value,
                      IECPropertyValue propertyValue,
                      ECEnumerablePropertyDescriptor propertyDescriptor)
            {
            Form form = new Form ();
            Label label = new Label ();
            // The form starts at 50 by 50 pixels, and the label is sized to its preferred text
            // extent and docked to the left edge.
            form.Size = new Size (50, 50);
            label.Text = Strings.SimpleTest;
            label.Size = new Size (label.PreferredWidth, label.PreferredHeight);
            label.Dock = DockStyle.Left;
            form.Controls.Add (label);

            // The dialog only appears when the provider offers the Windows Forms editor service.
            // Without it the form is skipped and the value is still returned.
            IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)(provider.GetService (typeof (IWindowsFormsEditorService)));
            if (null != editorService)
                {
                editorService.ShowDialog (form);
                }
            // The incoming value is returned as received, so closing the dialog never changes the
            // property.
            return value;
            }
        }
    }

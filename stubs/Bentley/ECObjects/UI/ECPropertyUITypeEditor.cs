// Stand-in for Bentley.ECObjects.UI.ECPropertyUITypeEditor of the EC UI library (not available here): written from what the Bentley parts call.
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Bentley.ECObjects.Instance;

namespace Bentley.ECObjects.UI
{
    /// <summary>A grid editor that is handed the EC value being edited with each call.</summary>
    public abstract class ECPropertyUITypeEditor : UITypeEditor
    {
        public virtual bool GetPaintValueSupported(ITypeDescriptorContext context, IECPropertyValue propertyValue, ECEnumerablePropertyDescriptor propertyDescriptor)
        {
            return false;
        }

        public virtual void PaintValue(PaintValueEventArgs args, IECPropertyValue propertyValue, ECEnumerablePropertyDescriptor propertyDescriptor)
        {
        }

        public virtual object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value, IECPropertyValue propertyValue, ECEnumerablePropertyDescriptor propertyDescriptor)
        {
            return value;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            ECEnumerablePropertyDescriptor descriptor = context == null ? null : context.PropertyDescriptor as ECEnumerablePropertyDescriptor;
            return EditValue(context, provider, value, descriptor == null ? null : descriptor.PropertyValue, descriptor);
        }
    }
}

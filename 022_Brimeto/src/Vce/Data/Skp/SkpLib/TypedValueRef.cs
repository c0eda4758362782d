/*
 * Exposes a native typed value as a double through ITypedValueRef. Either constructor creates the
 * value, and its handle is kept both in the public Handle field and in the base m_Handle.
 */
using System;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
	class TypedValueRef : SKPObject, ITypedValueRef<double>
	{
        public System.IntPtr Handle;
		public TypedValueRef()
		{
            Handle = new System.IntPtr(0);
            ModelAPI.CreateTypedValue(out Handle);
			this.m_Handle = Handle;
		}
		public TypedValueRef(ref System.IntPtr pRef)
		{
			// Callers also receive the new handle through pRef.
			ModelAPI.CreateTypedValue(out pRef);
			m_Handle = pRef;
		}
		public override void Dispose()
		{
			Handle = System.IntPtr.Zero;
			m_Handle = System.IntPtr.Zero;
		}

		public bool GetValue(ref double outVal)
		{
			return (ModelAPI.GetTypedValueDouble(Handle, out outVal) == SkpLib.ResultCodes.SKP_SUCCESS) ? true : false;
		}

		public bool SetValue(double val)
		{
			return (ModelAPI.SetTypedValueDouble(Handle, val) == SkpLib.ResultCodes.SKP_SUCCESS) ? true : false;
		}
	}
}

/*
 * Base for wrappers around native handles: subclasses store the handle in m_Handle, where zero
 * marks an object that failed to create or was disposed, and GetString turns a native string
 * handle into managed text.
 */
using System;
using System.Text;
using System.Diagnostics.CodeAnalysis;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
	abstract class SKPObject : IDisposable
	{
		[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
		public abstract void Dispose();

		protected System.IntPtr m_Handle = System.IntPtr.Zero;
		public System.IntPtr Handle
		{
			get { return m_Handle; }
		}
		public bool IsValid
        {
			get {return (m_Handle != System.IntPtr.Zero); }
        }
        [SuppressMessage("Microsoft.Usage", "CA1811:AvoidUncalledPrivateCode")]
		protected SKPObject()
		{
		}
		[SuppressMessage("Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "<Pending>")]
		protected string GetString(System.IntPtr pElement)
		{
            StringBuilder lpUTF16String = null;
			uint nLength = 0;
			if (SkpLib.UtilAPI.StringGetUTF16Length(pElement, out nLength) == SkpLib.ResultCodes.SKP_SUCCESS && nLength > 0)
			{
				uint nSize;
				lpUTF16String = new System.Text.StringBuilder((int)nLength + 1);
                if (SkpLib.UtilAPI.StringGetUTF16(pElement, (uint)lpUTF16String.Capacity, lpUTF16String, out nSize) == SkpLib.ResultCodes.SKP_SUCCESS)
                {
                    return lpUTF16String.ToString();
                }
			}
			return string.Empty;
		}
	}
}

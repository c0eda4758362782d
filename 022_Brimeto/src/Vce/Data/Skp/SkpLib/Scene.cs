/*
 * Wraps a native scene handle, reading its name through a temporary native string that is released
 * in finally whatever the outcome, and handing out its camera.
 */
using System;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
	class Scene : SKPObject
	{
		public override void Dispose()
		{
			m_Handle = System.IntPtr.Zero;
		}
		internal Scene(System.IntPtr Handle)
		{
			m_Handle = Handle;
		}
		public Scene()
		{
			SkpLib.SceneAPI.Create(out m_Handle);
		}

		public string Name
		{
			get
			{
				System.IntPtr pString;
				if (SkpLib.UtilAPI.CreateString(out pString) == SkpLib.ResultCodes.SKP_SUCCESS)
				{
					try
					{
						if (SkpLib.SceneAPI.GetName(m_Handle, out pString) == SkpLib.ResultCodes.SKP_SUCCESS)
						{
							return GetString(pString);
						}
					}
					finally
					{
						SkpLib.UtilAPI.ReleaseString(ref pString);
					}
				}
				return string.Empty;
			}
			set
			{
				// Null or empty names are ignored, leaving the existing name.
				if (!string.IsNullOrEmpty(value))
				{
					SkpLib.SceneAPI.SetName(m_Handle, value);
				}
			}
		}
		public SkpLib.Camera Camera
		{
			get
			{
				System.IntPtr pCamera = System.IntPtr.Zero;
				if (SkpLib.SceneAPI.GetCamera(m_Handle, out pCamera) == SkpLib.ResultCodes.SKP_SUCCESS)
				{
					return new SkpLib.Camera(pCamera);
				}
				// On failure a camera with a zero handle is returned, so callers test IsValid
				// rather than null.
				return new SkpLib.Camera(System.IntPtr.Zero);
			}
		}
	}
}

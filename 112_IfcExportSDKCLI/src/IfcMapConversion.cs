/*
 * Holds a native record pointer and forwards six double values to it, one Module1 call per setter;
 * Freeze reads the record's entity id. Every setter and Freeze check the pointer first and skip
 * the native call when it is null. Values set before a record exists are therefore dropped without
 * any error.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IfcExportSDK;

namespace IfcExportSDK.CLI
{
public partial class IfcMapConversion : IDisposable
{
	private unsafe global::NativeLayouts.NativeRecord043* m_Instance;

	public IfcMapConversion()
	{
	}

	public uint Freeze()
	{
		unsafe
		{
			uint result;
			global::NativeLayouts.NativeRecord043* instance = this.m_Instance;
			if (instance != null)
			{
				result = Module1.GetEntityId(*(long*)instance);
			}
			else
			{
				result = 0U;
			}
			// Keeps this wrapper reachable until the native call has returned, so the finalizer
			// cannot run Dispose(false) while the raw pointer is still in use.
			GC.KeepAlive(this);
			return result;
		}
	}

	public void SetEastings(double eastings)
	{
		unsafe
		{
			global::NativeLayouts.NativeRecord043* instance = this.m_Instance;
			if (instance != null)
			{
				// The double is passed through unchanged; no range, sign or NaN check is made
				// here.
				Module1.agvj(*(long*)instance, eastings);
			}
			GC.KeepAlive(this);
		}
	}

	public void SetNorthings(double northings)
	{
		unsafe
		{
			global::NativeLayouts.NativeRecord043* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.agvi(*(long*)instance, northings);
			}
			GC.KeepAlive(this);
		}
	}

	public void SetOrthogonalHeight(double orthogonalHeight)
	{
		unsafe
		{
			global::NativeLayouts.NativeRecord043* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.agvh(*(long*)instance, orthogonalHeight);
			}
			GC.KeepAlive(this);
		}
	}

	public void SetXAxisAbscissa(double xAxisAbscissa)
	{
		unsafe
		{
			global::NativeLayouts.NativeRecord043* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.agvg(*(long*)instance, xAxisAbscissa);
			}
			GC.KeepAlive(this);
		}
	}

	public void SetXAxisOrdinate(double xAxisOrdinate)
	{
		unsafe
		{
			global::NativeLayouts.NativeRecord043* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.agvf(*(long*)instance, xAxisOrdinate);
			}
			GC.KeepAlive(this);
		}
	}

	public void SetScale(double scale)
	{
		unsafe
		{
			global::NativeLayouts.NativeRecord043* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.agve(*(long*)instance, scale);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe global::NativeLayouts.NativeRecord043* GetInstance()
	{
		return this.m_Instance;
	}

	~IfcMapConversion()
	{
		this.Dispose(false);
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ahme();
		}
		else
		{
			this.ahmf();
		}
	}

	public void Dispose()
	{
		// Dispose(true) runs first, then SuppressFinalize stops the finalizer from calling
		// Dispose(false) a second time.
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}
}

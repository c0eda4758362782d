/*
 * Holds a protected native record pointer that GetInstance hands out raw. The virtual Freeze
 * returns the record's entity id, or 0 when the pointer is null, and disposal goes through Dispose
 * and the finalizer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IfcExportSDK;

namespace IfcExportSDK.CLI
{
public partial class NativeUnitHandle : IDisposable
{
	protected unsafe global::NativeLayouts.NativeRecord013* m_Instance;

	public virtual uint Freeze()
	{
		unsafe
		{
			uint result;
			global::NativeLayouts.NativeRecord013* instance = this.m_Instance;
			if (instance != null)
			{
				// The record's first 8 bytes are read as a long and passed to GetEntityId.
				result = Module1.GetEntityId(*(long*)instance);
			}
			else
			{
				result = 0U;
			}
			GC.KeepAlive(this);
			return result;
		}
	}

	~NativeUnitHandle()
	{
		this.Dispose(false);
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ahlu();
		}
		else
		{
			this.ahlv();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}

	public unsafe global::NativeLayouts.NativeRecord013* GetInstance()
	{
		return this.m_Instance;
	}
}
}

/*
 * Base product wrapper for the waste terminal subclass with a protected native record pointer.
 * Freeze returns the entity id, or 0 without a record, and each disposal path has its own cleanup
 * call.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IfcExportSDK;

namespace IfcExportSDK.CLI
{
public partial class MepWasteWrapper : global::IfcExportSDK.CLI.IfcProduct, IDisposable
{
	protected unsafe global::NativeLayouts.LongBlock23* m_Instance;

	public MepWasteWrapper()
	{
	}

	public override uint Freeze()
	{
		unsafe
		{
			uint result;
			global::NativeLayouts.LongBlock23* instance = this.m_Instance;
			if (instance != null)
			{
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

	~MepWasteWrapper()
	{
		this.Dispose(false);
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Dispose() reaches ahkz through true; the finalizer reaches ahla through false.
		if (disposing)
		{
			this.ahkz();
		}
		else
		{
			this.ahla();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}
}

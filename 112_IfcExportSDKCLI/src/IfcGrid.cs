/*
 * Wraps a native record pointer as a product. Freeze turns the record into an entity id, and the
 * setters forward their values to native calls. Disposal uses the Dispose and finalizer pattern,
 * with a separate cleanup call for each path.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IfcExportSDK;
using IfcExportSDK.CLI.IfcUnit;

namespace IfcExportSDK.CLI
{
public partial class IfcGrid : global::IfcExportSDK.CLI.IfcProduct, IDisposable
{
	private unsafe global::NativeLayouts.NativeRecord037* m_Instance;

	/// <summary>
	/// Starts with no native record, so Freeze returns 0 and SetPredefinedType makes no native call
	/// until m_Instance is set.
	/// </summary>
	public unsafe IfcGrid()
	{
		this.m_Instance = null;
	}

	public override uint Freeze()
	{
		unsafe
		{
			uint result;
			global::NativeLayouts.NativeRecord037* instance = this.m_Instance;
			if (instance != null)
			{
				// The first 8 bytes of the record are read as a long, and that value is passed to
				// GetEntityId.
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

	public void SetAxes(List<IfcGridAxis> Uaxis, List<IfcGridAxis> Vaxis)
	{
		// Forwards to the three-argument overload, with null as the third argument.
		this.SetAxes(Uaxis, Vaxis, null);
	}

	public void SetPredefinedType(global::IfcExportSDK.CLI.IfcGridTypeEnum type)
	{
		unsafe
		{
			global::NativeLayouts.NativeRecord037* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.agva(*(long*)instance, (global::IfcExportSDK.IfcGridTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}

	public unsafe global::NativeLayouts.NativeRecord037* GetInstance()
	{
		return this.m_Instance;
	}

	~IfcGrid()
	{
		this.Dispose(false);
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ahlq();
		}
		else
		{
			this.ahlr();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}
}

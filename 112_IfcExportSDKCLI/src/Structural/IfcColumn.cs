/*
 * Sets a column's predefined type through ProductTerminal's native handle, skipping the call when
 * no record is attached.
 */
using System;

namespace IfcExportSDK.CLI.Structural
{
	public class IfcColumn : ProductTerminal
	{
		public unsafe void SetPredefinedType(IfcColumnTypeEnum type)
		{
			NativeLayouts.LongBlock54* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.SetColumnType(*(long*)instance, (IfcExportSDK.Structural.IfcColumnTypeEnum)type);
			}
			GC.KeepAlive(this);
		}
	}
}

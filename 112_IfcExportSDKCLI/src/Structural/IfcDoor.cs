/*
 * Exposes four door setters, for type, height, width and operation type. Each forwards its value
 * through ProductSocket's record handle and does nothing when that pointer is null.
 */
using System;

namespace IfcExportSDK.CLI.Structural
{
	public class IfcDoor : ProductSocket
	{
		public unsafe void SetPredefinedType(IfcDoorTypeEnum type)
		{
			NativeLayouts.LongBlock56* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.SetDoorType(*(long*)instance, (IfcExportSDK.Structural.IfcDoorTypeEnum)type);
			}
			GC.KeepAlive(this);
		}

		public unsafe void SetOverallHeight(double overallHeight)
		{
			NativeLayouts.LongBlock56* instance = this.m_Instance;
			if (instance != null)
			{
				// The double goes to native code unchanged; no range or sign check is made here,
				// so 0 or a negative height is passed as given.
				Module1.SetDoorHeight(*(long*)instance, overallHeight);
			}
			GC.KeepAlive(this);
		}

		public unsafe void SetOverallWidth(double overallWidth)
		{
			NativeLayouts.LongBlock56* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.SetDoorWidth(*(long*)instance, overallWidth);
			}
			GC.KeepAlive(this);
		}

		public unsafe void SetOperationType(IfcDoorTypeOperationEnum operationType)
		{
			NativeLayouts.LongBlock56* instance = this.m_Instance;
			if (instance != null)
			{
				Module1.SetDoorOperationType(*(long*)instance, (IfcExportSDK.Structural.IfcDoorTypeOperationEnum)operationType);
			}
			GC.KeepAlive(this);
		}
	}
}

/*
 * Builds a native exponents block from seven integer exponents and keeps the pointer returned by
 * Module1.SetDimensionalExponents. GetReference hands out that raw pointer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IfcExportSDK;

namespace IfcExportSDK.CLI.IfcUnit
{
public partial class DimensionalExponents : IDisposable
{
	private unsafe global::IfcExportSDK.IfcUnit.DimensionalExponents* m_pPtr;

	public unsafe DimensionalExponents(int LengthExponent, int MassExponent, int TimeExponent, int ElectricCurrentExponent, int ThermodynamicTemperatureExponent, int AmountOfSubstanceExponent, int LuminousIntensityExponent)
	{
		this.m_pPtr = null;
		// The block is 40 bytes, and the same size is passed to Module1.delete below so that
		// allocation and release match.
		global::IfcExportSDK.IfcUnit.DimensionalExponents* memory = (global::IfcExportSDK.IfcUnit.DimensionalExponents*)Module1.AllocateMemory(40UL);
		bool completed = false;
		global::IfcExportSDK.IfcUnit.DimensionalExponents* exponents;
		try
		{
			if (memory != null)
			{
				exponents = Module1.SetDimensionalExponents(memory, LengthExponent, MassExponent, TimeExponent, ElectricCurrentExponent, ThermodynamicTemperatureExponent, AmountOfSubstanceExponent, LuminousIntensityExponent);
				completed = true;
			}
			else
			{
				// If allocation returned null, the stored pointer stays null and nothing is freed.
				exponents = null;
				completed = true;
			}
		}
		finally
		{
			// completed is still false only if SetDimensionalExponents threw, so the 40 bytes are
			// released before the exception leaves the constructor.
			if (!completed)
			{
				Module1.delete(memory, 40UL);
			}
		}
		this.m_pPtr = exponents;
		GC.KeepAlive(this);
	}

	public unsafe global::IfcExportSDK.IfcUnit.DimensionalExponents* GetReference()
	{
		return this.m_pPtr;
	}

	~DimensionalExponents()
	{
		this.Dispose(false);
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ahls();
		}
		else
		{
			this.ahlt();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}
}

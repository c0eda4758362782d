/*
 * Wraps a named attribute dictionary of a model entity so that double values can be read and
 * written by string key. The constructor looks up the dictionary and stores its handle. The
 * indexer routes through GetValue and SetValue, which convert each value through a TypedValueRef.
 */
using System;

namespace Brimeto.Vce.Data.Skp.SkpLib;
internal class AttributeDictionary : SKPObject, IAttributeDictionary<double>
{
	public double this[string key]
	{
		get
		{
			// Stays 0.0 when the dictionary lookup fails, because GetValue returns before writing
			// it.
			double value = 0.0;
			GetValue(key, ref value);
			return value;
		}
		set
		{
			SetValue(key, value);
		}
	}

	private string m_entityDictionaryName;

	public AttributeDictionary(IntPtr entity, string entityDictionaryName)
	{
		m_entityDictionaryName = entityDictionaryName;
		// If the lookup fails, the handle is reset to zero.
		if (!GetAttributeDictionary(entityDictionaryName, entity))
		{
			m_Handle = new IntPtr(0);
		}
	}

	public override void Dispose()
	{
		m_Handle = IntPtr.Zero;
	}

	public bool GetAttributeDictionary(string name, IntPtr entity)
	{
		return ModelAPI.GetAttributeDictionary(entity, name, out m_Handle) == SkpResult.SU_ERROR_NONE;
	}

	public bool GetValue(string key, ref double value)
	{
		TypedValueRef intermediateValue = new TypedValueRef();
		if (ModelAPI.GetValueAttributeDictionary(m_Handle, key, out intermediateValue.Handle) == SkpResult.SU_ERROR_NONE)
		{
			return intermediateValue.GetValue(ref value);
		}
		return false;
	}

	public bool SetValue(string key, double value)
	{
		TypedValueRef intermediateValue = new TypedValueRef();
		if (intermediateValue.SetValue(value))
		{
			return ModelAPI.SetValueAttributeDictionary(m_Handle, key, intermediateValue.Handle) == SkpResult.SU_ERROR_NONE;
		}
		return false;
	}
}

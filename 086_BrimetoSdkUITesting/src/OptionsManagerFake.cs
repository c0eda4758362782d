/*
 * Options store for tests that keeps values in a dictionary in memory, keyed by option name, with
 * no file behind it. Bool, string and object values can be written and read back; a read of a
 * missing key returns the given default. Writes overwrite earlier values under the same key, and
 * the other typed getters and setters throw NotImplementedException. The store lives only as long
 * as the instance, so each test starts empty.
 */
using System;
using System.Collections.Generic;
using Brimeto.DiskIO;
using Brimeto.DiskIO.Interfaces;
using Brimeto.Sdk.ForeignCad;

namespace Brimeto.Sdk.UI.Testing
{
  public class OptionsManagerFake : IOptionsManagerAdapter
  {

    /// <summary>
    /// Holds every stored value boxed as object, whatever setter wrote it, so the typed getters
    /// must cast or convert on the way out.
    /// </summary>
    private Dictionary<string, object> m_Dictionary = new Dictionary<string, object>();

    public ProjectOptionsManager.LoadOptionsFeedback LoadOptions()
    {
      throw new NotImplementedException();
    }

    public ProjectOptionsManager.LoadOptionsFeedback LoadOptions(string customFilePath)
    {
      throw new NotImplementedException();
    }

    public ProjectOptionsManager.LoadOptionsFeedback LoadOptions(string customFilePath, bool sandbox)
    {
      throw new NotImplementedException();
    }

    public void SaveOptions()
    {
      throw new NotImplementedException();
    }

    public void SaveOptions(string customFilePath)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Removing before adding gives last-write-wins; a plain Add on an existing key would throw. A
    /// null key throws from the dictionary.
    /// </summary>
    public void SetValue(string Key, bool Value)
    {
      if (m_Dictionary.ContainsKey(Key))
      {
        m_Dictionary.Remove(Key);
      }
      m_Dictionary.Add(Key, Value);
    }

    public void SetValue(string Key, int Value)
    {
      throw new NotImplementedException();
    }

    public void SetValue(string Key, uint Value)
    {
      throw new NotImplementedException();
    }

    public void SetValue(string Key, double Value)
    {
      throw new NotImplementedException();
    }

    public void SetValue(string Key, long Value)
    {
      throw new NotImplementedException();
    }

    public void SetValue(string Key, string Value)
    {
      // The cast picks the object overload rather than this method, so strings are stored as
      // given.
      SetValue(Key, (object)Value);
    }

    public void SetValue(string Key, object Value)
    {
      if (m_Dictionary.ContainsKey(Key))
      {
        m_Dictionary.Remove(Key);
      }
      m_Dictionary.Add(Key, Value);
    }

    /// <summary>
    /// A missing key reads as false.
    /// </summary>
    public bool GetBool(string Key)
    {
      return GetBool(Key, false);
    }

    public bool GetBool(string Key, bool DefaultValue)
    {
      if (m_Dictionary.ContainsKey(Key))
      {
        // Unboxes the stored value, so a key written as a string, for example "true", throws
        // InvalidCastException here rather than being converted.
        return (bool)m_Dictionary[Key];
      }
      else
      {
        return DefaultValue;
      }
    }

    public int GetInt(string Key)
    {
      throw new NotImplementedException();
    }

    public int GetInt(string Key, int DefaultValue)
    {
      throw new NotImplementedException();
    }

    public uint GetUint(string Key)
    {
      throw new NotImplementedException();
    }

    public uint GetUint(string Key, uint DefaultValue)
    {
      throw new NotImplementedException();
    }

    public double GetDoule(string Key)
    {
      throw new NotImplementedException();
    }

    public double GetDouble(string Key)
    {
      throw new NotImplementedException();
    }

    public double GetDoule(string Key, double DefaultValue)
    {
      throw new NotImplementedException();
    }

    public double GetDouble(string Key, double DefaultValue)
    {
      throw new NotImplementedException();
    }

    public string GetString(string Key)
    {
      return GetString(Key, (string)null);
    }

    /// <summary>
    /// Returns the stored value's ToString result, so a value stored by the bool setter as true
    /// reads back as "True".
    /// </summary>
    public string GetString(string Key, string DefaultValue)
    {
      if (!m_Dictionary.ContainsKey(Key))
      {
        return DefaultValue;
      }
      else
      {
        return m_Dictionary[Key].ToString();
      }
    }

    public object GetObject(string Key)
    {
      return GetObject(Key, (object)null);
    }

    /// <summary>
    /// Returns the stored reference unchanged; the default, null unless one is given, is used only
    /// when the key is absent.
    /// </summary>
    public object GetObject(string Key, object DefaultValue)
    {
      if (!m_Dictionary.ContainsKey(Key))
      {
        return DefaultValue;
      }
      else
      {
        return m_Dictionary[Key];
      }
    }

    public object GetObject(string Key, Type expectedType, object DefaultValue)
    {
      throw new NotImplementedException();
    }

    public object GetAnyObject(string Key)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Both properties have no setter or initializer, so they always read as null.
    /// </summary>
    public string OptionsFile { get; }

    public IList<IOptionsPage> OptionsPages { get; }

    public event OptionsEventHandler OptionValueChanged;

    /// <summary>
    /// Raises OptionValueChanged for current subscribers; the setters above do not call it, so
    /// storing a value raises no event.
    /// </summary>
    protected virtual void OnOptionValueChanged(OptionValueChangeArgs e)
    {
      OptionValueChanged?.Invoke(e);
    }
  }
}

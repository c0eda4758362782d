/*
 * Typed settings sit on top of an ISettingsStore, and every value is kept in one in-memory cache
 * keyed by setting name and guarded by a single lock. Bool, int and string values go straight
 * through the store's typed Load and Save overloads. Dates, doubles, enums and Guids are stored as
 * invariant text and parsed on first read. JSON and XML objects are serialized to strings, and the
 * deserialized object is what gets cached. Each getter reads the store only when its name is not
 * yet cached, so later reads return the cached value and never see changes made to the store by
 * others.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Brimeto.MGISSDK.Security;

namespace Brimeto.MGISSDK.Utilities
{
	/// <summary>
	/// One dictionary holds every kind of value, so a name must be read and written with a single
	/// type throughout; reading a name cached as another type fails at the cast in the get helpers.
	/// </summary>
	public class SettingsManagerBase : ISettingsManager
	{
		private readonly ISettingsStore _store;
		private readonly object _cacheLock = new object();
		private readonly Dictionary<string, Object> _valueCache = new Dictionary<string, object>();
		/// <summary>
		/// Sentinel for a missing or unreadable date. It is a public field, so callers can change
		/// it, and that also changes the default text GetDateValue uses when none is given.
		/// </summary>
		public DateTime DateTimeNull = DateTime.MinValue;

		public event EventHandler<SettingsChangedEventArgs> SettingsChanged;

		public SettingsManagerBase(ISettingsStore store)
		{
			_store = store;
		}

		#region Bool
		public bool GetBoolValue(string name, bool defaultValue = false)
		{
			return GetValue(name, _store.Load, defaultValue);
		}

		public void SetBoolValue(string name, bool value)
		{
			SetValue(name, value, _store.Save);
		}
		#endregion

		#region DateTime
		public DateTime GetDateValue(string name, DateTime? defaultValue = null)
		{
			// With no default given, the text of DateTimeNull is the fallback, so an unset date
			// reads back as that sentinel.
			var defaultValueString = defaultValue.HasValue ? ConvertDateToString(defaultValue.Value) : ConvertDateToString(DateTimeNull);
			return GetValueFromString(name, ConvertStringToDate, defaultValueString);
		}

		public void SetDateValue(string name, DateTime value)
		{
			// The cache keeps the full DateTime passed in, but the stored text has only the date
			// part, so a time of day lasts only until a new manager loads the value.
			SetValueAsString(name, value, () => ConvertDateToString(value));
		}

		/// <summary>
		/// The encrypted text is cached as a string through GetStringValue, not as a date. An empty
		/// setting, a decryption failure or unparsable text all end in DateTimeNull.
		/// </summary>
		public DateTime GetEncryptedDateValue(string name)
		{
			try
			{
				var dateValue = GetEncryptedStringValue(name);
				return ConvertStringToDate(dateValue);
			}
			catch
			{
				return DateTimeNull;
			}
		}

		public void SetEncryptedDateValue(string name, DateTime value)
		{
			SetEncryptedStringValue(name, ConvertDateToString(value));
		}

		private string ConvertDateToString(DateTime value)
		{
			// The invariant "d" pattern writes month/day/year with a four-digit year, which
			// ConvertStringToDate reads back with the same culture.
			return value.ToString("d", CultureInfo.InvariantCulture);
		}

		private DateTime ConvertStringToDate(string value)
		{
			// Text starting with a digit is parsed as invariant; any other text falls back to the
			// current culture. The time of day is dropped either way.
			if (!String.IsNullOrEmpty(value) && Char.IsDigit(value[0]))
				return DateTime.Parse(value, CultureInfo.InvariantCulture).Date;
			else
				return DateTime.Parse(value).Date;
		}
		#endregion

		#region Double
		public double GetDoubleValue(string name, double defaultValue = 0)
		{
			// NumberStyles.Number allows a sign, a decimal point and thousands separators but not
			// an exponent.
			return GetValueFromString(name, (text) => double.Parse(text, NumberStyles.Number, CultureInfo.InvariantCulture), defaultValue.ToString(CultureInfo.InvariantCulture));
		}

		public void SetDoubleValue(string name, double value)
		{
			SetValueAsString(name, value, () => value.ToString(CultureInfo.InvariantCulture));
		}
		#endregion

		#region Enum
		public T GetEnumValue<T>(string name, T defaultValue = default(T)) where T : struct
		{
			// ParseEnum never throws, so unreadable stored text gives default(T) rather than the
			// defaultValue passed here.
			return GetValueFromString(name, text => ParseEnum<T>(text), defaultValue.ToString());
		}

		public void SetEnumValue<T>(string name, T value) where T : struct
		{
			SetValueAsString(name, value, () => value.ToString());
		}
		#endregion

		#region Guid
		public Guid GetGuidValue(string name, Guid? defaultValue = null)
		{
			var defaultValueString = defaultValue.HasValue ? defaultValue.ToString() : Guid.Empty.ToString();
			// new Guid throws on malformed text, which GetValueFromString catches and replaces
			// with the parsed default.
			return GetValueFromString(name, (stringValue) => new Guid(stringValue), defaultValueString);
		}

		public void SetGuidValue(string name, Guid value)
		{
			SetValueAsString(name, value, () => value.ToString());
		}
		#endregion

		#region Int
		public int GetIntValue(string name, int defaultValue = 0)
		{
			return GetValue(name, _store.Load, defaultValue);
		}

		public void SetIntValue(string name, int value)
		{
			SetValue(name, value, _store.Save);
		}
		#endregion

		#region JSON serialization
		/// <summary>
		/// The object returned is the cached instance: changing it alters what later gets return,
		/// but nothing is saved until SetJsonSerializedValue is called with it.
		/// </summary>
		public T GetJsonSerializedValue<T>(string name, T defaultValue = null) where T : class, new()
		{
			return GetJsonSerializedValue(name, () => defaultValue ?? new T());
		}

		public void SetJsonSerializedValue<T>(string name, T value) where T : class
		{
			lock (_cacheLock)
			{
				_valueCache[name] = value;
				// Unlike the typed setters, this always saves and raises SettingsChanged, even for
				// the same object. Null is stored as empty text, so after a reload the getter
				// falls back to its default, while this instance keeps returning the cached null.
				SaveString(name, value == null ? "" : JsonConvert.SerializeObject(value));
			}
		}

		/// <summary>
		/// Unlike the public getter, a missing value stays as the given default, which may be null,
		/// instead of becoming new T().
		/// </summary>
		protected T GetJsonNullableSerializedValue<T>(string name, T defaultValue = null) where T : class, new()
		{
			return GetJsonSerializedValue(name, () => defaultValue);
		}

		protected void SetJsonNullableSerializedValue<T>(string name, T value) where T : class, new()
		{
			SetJsonSerializedValue(name, value);
		}

		private T GetJsonSerializedValue<T>(string name, Func<T> getDefault) where T : class, new()
		{
			lock (_cacheLock)
			{
				if (!_valueCache.ContainsKey(name))
				{
					// The default is built before the store is read, so new T() runs even when
					// stored text replaces it.
					var result = getDefault();
					var stringValue = GetStringValue(name);
					if (!string.IsNullOrEmpty(stringValue))
					{
						using (var reader = new StringReader(stringValue))
						{
							// Deserialization errors are not caught, so bad stored JSON throws to
							// the caller and nothing is cached; the next call tries again.
							result = JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
						}
					}
					_valueCache[name] = result;
				}
				return (T)_valueCache[name];
			}
		}
		#endregion

		#region XML serialization
		public T GetXmlSerializedValue<T>(string name, T defaultValue = null) where T : class, new()
		{
			var serializer = new XmlSerializer(typeof(T));
			return GetXmlSerializedValue(name, serializer, () => defaultValue ?? new T());
		}

		public void SetXmlSerializedValue<T>(string name, T value) where T : class
		{
			var serializer = new XmlSerializer(typeof(T));
			SetXmlSerializedValue(name, serializer, value);
		}

		public T GetXmlSerializedValue<T>(string name, string rootElementName, T defaultValue = null) where T : class, new()
		{
			var serializer = GetRootSerializer(typeof(T), rootElementName);
			return GetXmlSerializedValue(name, serializer, () => defaultValue ?? new T());
		}

		public void SetXmlSerializedValue<T>(string name, string rootElementName, T value) where T : class
		{
			var serializer = GetRootSerializer(typeof(T), rootElementName);
			SetXmlSerializedValue(name, serializer, value);
		}

		/// <summary>
		/// The framework does not reuse serializers built with a custom root, so one is kept per
		/// type and root name for the life of the process. The key joins the assembly-qualified
		/// type name and the root name with '|'.
		/// </summary>
		private static readonly Dictionary<string, XmlSerializer> _rootSerializers = new Dictionary<string, XmlSerializer>();

		private static XmlSerializer GetRootSerializer(Type type, string rootElementName)
		{
			var key = type.AssemblyQualifiedName + "|" + rootElementName;
			lock (_rootSerializers)
			{
				XmlSerializer serializer;
				if (!_rootSerializers.TryGetValue(key, out serializer))
				{
					serializer = new XmlSerializer(type, new XmlRootAttribute(rootElementName));
					_rootSerializers[key] = serializer;
				}
				return serializer;
			}
		}

		private T GetXmlSerializedValue<T>(string name, XmlSerializer serializer, Func<T> getDefault) where T : class, new()
		{
			lock (_cacheLock)
			{
				if (!_valueCache.ContainsKey(name))
				{
					var result = getDefault();
					var stringValue = GetStringValue(name);
					if (!string.IsNullOrEmpty(stringValue))
					{
						using (var reader = new StringReader(stringValue))
						{
							result = (T)serializer.Deserialize(reader);
						}
					}
					_valueCache[name] = result;
				}
				return (T)_valueCache[name];
			}
		}

		private void SetXmlSerializedValue<T>(string name, XmlSerializer serializer, T value) where T : class
		{
			lock (_cacheLock)
			{
				_valueCache[name] = value;
				if (value == null)
				{
					SaveString(name, "");
					return;
				}

				var xmlText = new StringBuilder();
				// Disposing the writer flushes it into the builder before the text is saved.
				using (var writer = XmlWriter.Create(xmlText))
				{
					serializer.Serialize(writer, value);
				}
				SaveString(name, xmlText.ToString());
			}
		}

		public T GetXmlNullableSerializedValue<T>(string name, string rootElementName, T defaultValue = null) where T : class, new()
		{
			var serializer = GetRootSerializer(typeof(T), rootElementName);
			return GetXmlSerializedValue(name, serializer, () => defaultValue);
		}

		public void SetXmlNullableSerializedValue<T>(string name, string rootElementName, T value) where T : class
		{
			var serializer = GetRootSerializer(typeof(T), rootElementName);
			SetXmlSerializedValue(name, serializer, value);
		}
		#endregion

		#region String
		public string GetStringValue(string name, string defaultValue = "")
		{
			return GetValue(name, _store.Load, defaultValue);
		}

		public void SetStringValue(string name, string value)
		{
			SetValue(name, value, _store.Save);
		}

		public string GetEncryptedStringValue(string name)
		{
			var encryptedValue = GetStringValue(name);
			// The cache holds the encrypted text, so decryption runs on every call.
			if (!string.IsNullOrEmpty(encryptedValue))
				return StringEncryptor.DecryptString(encryptedValue);
			return string.Empty;
		}

		public void SetEncryptedStringValue(string name, string value)
		{
			// Null or empty input is stored as empty text, which GetEncryptedStringValue reads
			// back as string.Empty.
			var encryptedValue = string.IsNullOrEmpty(value) ? string.Empty : StringEncryptor.EncryptString(value);
			SetStringValue(name, encryptedValue);
		}
		#endregion
		#region Helpers
		private void SaveString(string name, string value)
		{
			// This runs while _cacheLock is held, so SettingsChanged handlers run inside the lock.
			// A handler reading settings on the same thread can re-enter it, but other threads
			// wait until the handler returns.
			_store.Save(name, value);
			RaiseSettingsChanged(name);
		}

		/// <summary>
		/// Get the value, always returning the cached value
		/// If the value is not cached, it is loaded from the value store and cached
		/// </summary>
		/// <typeparam name="T">Value type</typeparam>
		/// <param name="name">Setting name</param>
		/// <param name="loadValue">Function to load the setting value</param>
		/// <param name="defaultValue">Default value</param>
		/// <returns>Value</returns>
		private T GetValue<T>(string name, Func<string, T, T> loadValue, T defaultValue)
		{
			lock (_cacheLock)
			{
				if (!_valueCache.ContainsKey(name))
				{
					// The default is consulted only on the first read; once the name is cached,
					// later calls with another default get the cached value.
					_valueCache[name] = loadValue(name, defaultValue);
				}
				return (T)_valueCache[name];
			}
		}

		/// <summary>
		/// Set the value, always updating the cached value and saving it to the store
		/// The settings changed event is raised if the value is different than the cached value
		/// </summary>
		/// <typeparam name="T">Value type</typeparam>
		/// <param name="name">Setting name</param>
		/// <param name="value">Value</param>
		/// <param name="saveValue">Function to save the setting value</param>
		private void SetValue<T>(string name, T value, Action<string, T> saveValue)
		{
			lock (_cacheLock)
			{
				// Change is judged before the cache is overwritten. The store is saved on every
				// call, but the event fires only for a new name or a different value: calling
				// SetBoolValue("x", true) twice saves twice and raises once.
				var saveValueToStore = (!_valueCache.ContainsKey(name) || !Equals(_valueCache[name], value));
				_valueCache[name] = value;
				saveValue(name, value);
				if (saveValueToStore)
				{
					RaiseSettingsChanged(name);
				}
			}
		}

		private T GetValueFromString<T>(string name, Func<string, T> parse, string defaultValue)
		{
			lock (_cacheLock)
			{
				if (!_valueCache.ContainsKey(name))
				{
					var stringValue = _store.Load(name, defaultValue);
					// Empty text, whether stored or returned by the store, is replaced by the
					// parsed default text.
					if (string.IsNullOrEmpty(stringValue))
					{
						// The default text is parsed and the parsed value is cached.
						_valueCache[name] = parse(defaultValue);
					}
					else
					{
						try
						{
							_valueCache[name] = parse(stringValue);
						}
						catch
						{
							// Unparsable stored text is replaced only in the cache, not in the
							// store. If the default text itself does not parse, that exception
							// reaches the caller.
							_valueCache[name] = parse(defaultValue);
						}
					}
				}
				return (T)_valueCache[name];
			}
		}

		private void SetValueAsString<T>(string name, T value, Func<string> valueAsString)
		{
			lock (_cacheLock)
			{
				// Nothing is saved and no event is raised when the cached value already equals the
				// new one. The comparison uses the boxed value's Equals, so dates are compared
				// with their time of day.
				if (!_valueCache.ContainsKey(name) || !_valueCache[name].Equals(value))
				{
					_valueCache[name] = value;
					SaveString(name, valueAsString());
				}
			}
		}

		protected static T ParseEnum<T>(string value) where T : struct
		{
			try
			{
				// Matching ignores case; a failure is logged and gives default(T).
				return (T)Enum.Parse(typeof(T), value, ignoreCase: true);
			}
			catch
			{
				Log.Instance.ErrorFormat("Failed to parse enum value: {0}, {1}", typeof(T), value);
				return default(T);
			}
		}

		private void RaiseSettingsChanged(string name)
		{
			SettingsChanged.Raise(this, new SettingsChangedEventArgs(name));
		}
		#endregion
	}

	/// <summary>
	/// Carries only the setting name; handlers read the new value back through the manager.
	/// </summary>
	public class SettingsChangedEventArgs : EventArgs
	{
		public string ChangedKey { get; private set; }

		public SettingsChangedEventArgs(string changedKey)
		{
			this.ChangedKey = changedKey;
		}
	}
}

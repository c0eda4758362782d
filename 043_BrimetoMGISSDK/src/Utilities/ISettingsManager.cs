/*
 * Typed settings contract keyed by name: each value kind pairs a Get with a Set, and there are
 * plain, encrypted, JSON and XML variants. Most getters take an optional default; the encrypted
 * getters take none.
 */
using System;

namespace Brimeto.MGISSDK.Utilities
{
    public interface ISettingsManager
    {
        bool GetBoolValue(string name, bool defaultValue = false);

        void SetBoolValue(string name, bool value);

        /// <summary>
        /// The default is DateTime? because an optional parameter needs a compile-time constant,
        /// and a DateTime value is not one.
        /// </summary>
        DateTime GetDateValue(string name, DateTime? defaultValue = null);

        void SetDateValue(string name, DateTime value);

        DateTime GetEncryptedDateValue(string name);

        void SetEncryptedDateValue(string name, DateTime value);

        double GetDoubleValue(string name, double defaultValue = 0.0);

        void SetDoubleValue(string name, double value);

        /// <summary>
        /// The struct constraint admits enums; the default(T) fallback of an enum is its zero
        /// value.
        /// </summary>
        T GetEnumValue<T>(string name, T defaultValue = default(T))
            where T : struct;

        void SetEnumValue<T>(string name, T value)
            where T : struct;

        /// <summary>
        /// Guid? follows the same rule as the date getter, since a Guid cannot be a constant
        /// default.
        /// </summary>
        Guid GetGuidValue(string name, Guid? defaultValue = null);

        void SetGuidValue(string name, Guid value);

        /// <summary>
        /// In this getter, the parameter named value is the default.
        /// </summary>
        int GetIntValue(string name, int value = 0);

        void SetIntValue(string name, int value);

        /// <summary>
        /// The class, new() constraint lets an implementation construct a T; the setter needs only
        /// class.
        /// </summary>
        T GetJsonSerializedValue<T>(string name, T defaultValue = null)
            where T : class, new();

        void SetJsonSerializedValue<T>(string name, T value)
            where T : class;

        string GetStringValue(string name, string defaultValue = "");

        void SetStringValue(string name, string value);

        string GetEncryptedStringValue(string name);

        void SetEncryptedStringValue(string name, string value);

        T GetXmlSerializedValue<T>(string name, T defaultValue = null)
            where T : class, new();

        void SetXmlSerializedValue<T>(string name, T value)
            where T : class;

        /// <summary>
        /// This overload adds an explicit XML root element name.
        /// </summary>
        T GetXmlSerializedValue<T>(string name, string rootElementName, T defaultValue = null)
            where T : class, new();

        void SetXmlSerializedValue<T>(string name, string rootElementName, T value)
            where T : class;

        T GetXmlNullableSerializedValue<T>(string name, string rootElementName, T defaultValue = null)
            where T : class, new();

        void SetXmlNullableSerializedValue<T>(string name, string rootElementName, T value)
            where T : class;
    }
}

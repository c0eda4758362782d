// Stand-in for the host application's loading and saving of a view model's [RememberThisSetting] properties: each such property is read from and written to the command settings under its key.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Brimeto.Vce.Interfaces;

namespace Brimeto.Vce.ViewModel
{
    public static class CommandSettingsExtensions
    {
        private static (PropertyInfo Property, string Key)[] Remembered(object viewModel)
            => viewModel.GetType()
                .GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Select(p => (Property: p, Attribute: p.GetCustomAttribute<RememberThisSettingAttribute>()))
                .Where(x => x.Attribute != null && x.Property.CanRead && x.Property.CanWrite)
                .Select(x => (x.Property, x.Attribute.Key))
                .ToArray();

        public static void LoadCommandSettings(this IProvideCommandSettings viewModel) => LoadCommandSettings(viewModel, viewModel.CommandSettings);

        public static void SaveCommandSettings(this IProvideCommandSettings viewModel) => SaveCommandSettings(viewModel, viewModel.CommandSettings);

        public static void LoadCommandSettings(object viewModel, ICommandSettings settings)
        {
            if (settings == null) return;
            foreach (var (property, key) in Remembered(viewModel))
            {
                var text = settings.GetString(key, null);
                if (text == null) continue;
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                object value = type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
                property.SetValue(viewModel, value);
            }
        }

        public static void SaveCommandSettings(object viewModel, ICommandSettings settings)
        {
            if (settings == null) return;
            foreach (var (property, key) in Remembered(viewModel))
            {
                var value = property.GetValue(viewModel);
                settings.SetString(key, value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture));
            }
        }
    }
}

/*
 * Abstract base for ISettingsStore that pairs Save and Load for int, string and bool values; each
 * Load takes a default value of the same type.
 */
namespace Brimeto.MGISSDK.Utilities
{
    public abstract class SettingsStoreBase: ISettingsStore
    {
        public abstract void Save(string name, int value);
        public abstract void Save(string name, string value);
        public abstract void Save(string name, bool value);
        public abstract int Load(string name, int defaultValue);
        public abstract string Load(string name, string defaultValue);
        public abstract bool Load(string name, bool defaultValue);
    }
}

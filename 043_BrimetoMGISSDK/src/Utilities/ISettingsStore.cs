/*
 * Stores int, string and bool by name; the C# compiler picks the Load overload from the default's
 * type, so Load(name, 0) selects the int overload.
 */
namespace Brimeto.MGISSDK.Utilities
{
    public interface ISettingsStore
    {
        void Save(string name, int value);

        void Save(string name, string value);

        void Save(string name, bool value);

        int Load(string name, int defaultValue);

        string Load(string name, string defaultValue);

        bool Load(string name, bool defaultValue);
    }
}

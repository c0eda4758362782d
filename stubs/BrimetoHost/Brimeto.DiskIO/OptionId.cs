// Stand-in for the entries of the host application's option table (Option): the key an option is stored under.
namespace Brimeto.DiskIO
{
    public sealed class OptionId
    {
        public OptionId(string key) { Key = key; }

        public string Key { get; }
    }
}

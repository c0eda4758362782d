/*
 * Plain named list entry; the checklist controller uses one, marked as a value, as its extra
 * create-new entry.
 */
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    public class ListItem : IName
    {
        private string _name;
        private readonly bool _isValue;

        public ListItem(string name, bool isValue = false)
        {
            Name = name;
            _isValue = isValue;
        }

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        public bool IsValue => _isValue;

        /// <summary>
        /// Always returns an empty string, whatever the name.
        /// </summary>
        public override string ToString()
        {
            return string.Empty;
        }
    }
}

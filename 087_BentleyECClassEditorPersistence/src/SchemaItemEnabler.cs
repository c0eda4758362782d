/*
 * SchemaItemEnabler is an ECExtension-marked IECNamed object that holds a name and a display
 * label, and both can be changed after construction.
 */
using Bentley.ECSystem.Extensibility;
using Bentley.ECObjects;

namespace Bentley.EC.ClassEditor.Persistence
    {
    [ECExtension]
    public class SchemaItemEnabler : IECNamed
        {
        string _name;
        string _label;
        public SchemaItemEnabler(string name)
            {
            _name = name;
            }

        /// <summary>
        /// Chains to the one-argument constructor to set the name first. When that constructor is
        /// used alone, the label remains null.
        /// </summary>
        public SchemaItemEnabler(string name, string label) : this(name)
            {
            _label = label;
            }

        public string Name
            {
            get
                {
                return _name;
                }

            set
                {
                _name = value;
                }
            }

        /// <summary>
        /// Returns null unless a label was supplied to the constructor or assigned here.
        /// </summary>
        public string DisplayLabel
            {
            get
                {
                return _label;
                }

            set
                {
                _label = value;
                }
            }
        }
    }

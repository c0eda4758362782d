// Stand-in for Brimeto.Vce.UI.Controls.CommonPropertyGridCollection of the host application's SDK: the properties the
// property grid shows for the selected entities (their serial numbers, class names and property descriptors).
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Brimeto.Vce.UI.Controls
{
    public class CommonPropertyGridCollection
    {
        public List<uint> EntitySerialNumbers { get; } = new List<uint>();
        public List<KeyValuePair<string, Type>> ClassNames { get; } = new List<KeyValuePair<string, Type>>();
        public List<PropertyDescriptor> Properties { get; } = new List<PropertyDescriptor>();

        public void AddEntitySerialNumber(uint serialNumber) => EntitySerialNumbers.Add(serialNumber);

        public void AddClassName(string name, Type type) => ClassNames.Add(new KeyValuePair<string, Type>(name, type));

        public void Add(PropertyDescriptor descriptor) => Properties.Add(descriptor);
    }
}

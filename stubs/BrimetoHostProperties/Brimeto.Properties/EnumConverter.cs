// Stand-in for Brimeto.Properties.EnumConverter of the host application's SDK: converts an enum's values to and from their names, as the framework's enum converter does.
using System;

namespace Brimeto.Properties
{
    public class EnumConverter : System.ComponentModel.EnumConverter
    {
        public EnumConverter(Type type) : base(type) { }

        /// <summary>The values a derived converter offers, once made.</summary>
        protected StandardValuesCollection m_Collection;
    }
}

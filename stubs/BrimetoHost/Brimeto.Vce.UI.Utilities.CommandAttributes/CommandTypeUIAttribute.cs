// Stand-in for Brimeto.Vce.UI.Utilities.CommandAttributes.CommandTypeUIAttribute of the host application's SDK: names the panel
// type the host shows for the command it marks.
using System;

namespace Brimeto.Vce.UI.Utilities.CommandAttributes
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class CommandTypeUIAttribute : Attribute
    {
        public CommandTypeUIAttribute(Type commandUIType)
        {
            CommandUIType = commandUIType;
        }

        public Type CommandUIType { get; }
    }
}

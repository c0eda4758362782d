// Stand-in for Brimeto.Vce.ViewModel.RememberThisSettingAttribute of the host application's SDK: marks a view-model property whose value is kept between sessions under the given key.
using System;

namespace Brimeto.Vce.ViewModel
{
    [AttributeUsage(AttributeTargets.Property)]
    public class RememberThisSettingAttribute : Attribute
    {
        public RememberThisSettingAttribute(string key)
        {
            Key = key;
        }

        public string Key { get; }
    }
}

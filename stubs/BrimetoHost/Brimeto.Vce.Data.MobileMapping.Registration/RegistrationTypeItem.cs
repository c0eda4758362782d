// Stand-in for Brimeto.Vce.Data.MobileMapping.Registration.RegistrationTypeItem of the host application's SDK: a kind of registration as the registration panels offer it (one item for each kind, shown by its name).
using System;
using System.Linq;

namespace Brimeto.Vce.Data.MobileMapping.Registration
{
    public class RegistrationTypeItem
    {
        public RegistrationTypeItem(RegistrationType registrationType)
        {
            RegistrationType = registrationType;
        }

        public RegistrationType RegistrationType { get; }

        /// <summary>The kinds a panel offers.</summary>
        public static RegistrationTypeItem[] RegistrationTypeItemList
            => Enum.GetValues(typeof(RegistrationType)).Cast<RegistrationType>().Select(t => new RegistrationTypeItem(t)).ToArray();

        public override string ToString() => RegistrationType.ToString();
    }
}

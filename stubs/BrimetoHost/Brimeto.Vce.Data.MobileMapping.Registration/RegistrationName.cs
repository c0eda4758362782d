// Stand-in for Brimeto.Vce.Data.MobileMapping.Registration.RegistrationName of the host application's SDK: the name a new registration of a run gets: the run's name and the kind, numbered past the names its mission's registrations hold.
using System.Linq;
using Brimeto.Vce.Data.MobileMapping.Traceability;

namespace Brimeto.Vce.Data.MobileMapping.Registration
{
    public class RegistrationName
    {
        private readonly MobileMappingRun2 run;
        private readonly RegistrationType type;

        public RegistrationName(MobileMappingRun2 run, RegistrationType type)
        {
            this.run = run;
            this.type = type;
        }

        public string DefaultRegistrationName
        {
            get
            {
                var taken = run.ContainingMission?.OfType<RegistrationBase>().Select(r => r.Name).ToList() ?? new System.Collections.Generic.List<string>();
                string name;
                int number = 1;
                do
                {
                    name = run.Name + "_" + type + "_" + number++;
                }
                while (taken.Contains(name));
                return name;
            }
        }
    }
}

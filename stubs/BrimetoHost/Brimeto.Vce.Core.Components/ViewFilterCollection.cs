// Stand-in for Brimeto.Vce.Core.Components.ViewFilterCollection of the host application's SDK: the project's view filters; the
// default one is made the first time it is asked for.
namespace Brimeto.Vce.Core.Components
{
    public class ViewFilterCollection : EntityContainerBase
    {
        private uint defaultSerial;

        public ViewFilterCollection(uint serialNumber) : base(serialNumber) { }

        /// <summary>The serial number of the filter views use unless told otherwise.</summary>
        public uint DefaultViewFilterSerial
        {
            get
            {
                if (defaultSerial == 0 || Lookup(defaultSerial) == null) defaultSerial = Add<ViewFilter>().SerialNumber;
                return defaultSerial;
            }
        }
        /// <summary>The filter of the given name; null when there is none.</summary>
        public Brimeto.Vce.Interfaces.SnapIn.ISnapIn Lookup(string name)
            => System.Linq.Enumerable.FirstOrDefault(this, m => (m as EntityBase)?.Name == name);
    
    
        /// <summary>The filter views use unless told otherwise.</summary>
        public Brimeto.Vce.Interfaces.SnapIn.IViewFilter DefaultViewFilter
        {
            get => Lookup(DefaultViewFilterSerial) as Brimeto.Vce.Interfaces.SnapIn.IViewFilter;
            set => defaultSerial = ((Brimeto.Vce.Interfaces.SnapIn.ISnapIn)value).SerialNumber;
        }
    }
}

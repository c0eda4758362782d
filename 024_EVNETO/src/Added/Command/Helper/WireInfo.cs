using System.Collections.Generic;
using System.Linq;
using EVNETO.PageObject;
using Itjp.Ijcad.DatabaseServices;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// A wire with the wires on other pages it continues into through transfer symbols. It
    /// remembers which segment carries the wire number, so that choice survives renumbering.
    /// </summary>
    public class WireInfo
    {
        private Segment _primary;

        public WireInfo(WireUnit mainWire)
        {
            MainWire = mainWire;
        }

        public WireUnit MainWire { get; }
        public List<WireUnit> SubWires { get; } = new List<WireUnit>();

        private IEnumerable<WireElement> AllElements => MainWire.Wire.Concat(SubWires.SelectMany(w => w.Wire));

        /// <summary>The segment marked as carrying the wire number (remembered), or null.</summary>
        public Segment GetPrimarySegment()
        {
            _primary = AllElements.OfType<Segment>().FirstOrDefault(s => s.IsWireNoPrimary);
            return _primary;
        }

        /// <summary>Marks the remembered segment again as the one carrying the number and saves it.</summary>
        public bool SetPrimarySegment(Transaction tran, Database db)
        {
            if (_primary == null)
            {
                return false;
            }
            foreach (var segment in AllElements.OfType<Segment>())
            {
                bool isPrimary = segment.Handle == _primary.Handle;
                if (segment.IsWireNoPrimary != isPrimary)
                {
                    segment.IsWireNoPrimary = isPrimary;
                    segment.AppSave(tran, db);
                }
            }
            return true;
        }
    }
}

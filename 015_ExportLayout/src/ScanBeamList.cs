/*
 * Holds distinct sweep levels in ascending order. Add skips a level IsEqualTo an existing one,
 * First yields the lowest, and Remove deletes every level IsEqualTo the given one.
 */
using System.Collections.Generic;
using System.Linq;

namespace ExportLayout
{
    public class ScanBeamList
    {
        private SortedSet<double> _levels = new SortedSet<double>();

        public void Add(double level)
        {
            if (_levels.Any(o => o.IsEqualTo(level)) == false)
            {
                _levels.Add(level);
            }
        }

        public int Count
        {
            get { return _levels.Count; }
        }

        public double First
        {
            get { return _levels.First(); }
        }

        public void Remove(double level)
        {
            _levels.RemoveWhere(o => o.IsEqualTo(level));
        }
    }

}

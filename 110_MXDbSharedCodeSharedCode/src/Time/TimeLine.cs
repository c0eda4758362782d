/*
 * Stores values against TimeStamps in two parallel lists that Add keeps in step. Entries stay in
 * the order they were added and are never sorted, so TimeRange, which takes the first and last
 * stamps, and the neighbour searches rely on entries being added in time order. The searches
 * return small new timelines, and an empty one when no neighbours fit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MXDbSharedCode.SharedCode.Time
{
	public class TimeLine<T> : IEnumerable<KeyValuePair<TimeStamp, T>>
	{
		private List<TimeStamp> timeStampList;
		private List<T> valueList;

		public TimeLine()
		{
			timeStampList = new List<TimeStamp>();
			valueList = new List<T>();
		}

		public int Count
		{
			get { return timeStampList.Count; }
		}

		public TimeRange TimeRange
		{
			get
			{
				if (Count == 0)
					return new TimeRange();

				return new TimeRange(timeStampList.First(), timeStampList.Last());
			}
		}

		public void Add(TimeStamp ts, T val)
		{
			timeStampList.Add(ts);
			valueList.Add(val);
		}

		public KeyValuePair<TimeStamp, T> At(int index)
		{
			return new KeyValuePair<TimeStamp, T>(
				timeStampList[index],
				valueList[index]);
		}

		public TimeLine<T> ExtractAroundTime2P(TimeStamp needle)
		{
			if (!TimeRange.Contains(needle))
				return new TimeLine<T>();

			// FindIndex gives the first stamp strictly later than needle, or -1 when there is
			// none, as for a needle equal to the last stamp.
			var index = timeStampList.FindIndex(current => needle < current);

			// Example with stamps t0 to t4: a needle between t1 and t2 gives index 2 and returns
			// t1 and t2, while index 0, -1 or 4 returns empty, so the last interval yields
			// nothing.
			if (index < 1 || Count - 1 <= index)
				return new TimeLine<T>();

			// The collection-initializer syntax compiles because the class is IEnumerable and has
			// a two-argument Add.
			return new TimeLine<T>
			{
				{timeStampList[index - 1], valueList[index - 1]},
				{timeStampList[index], valueList[index]}
			};
		}

		public TimeLine<T> ExtractAroundTime4P(TimeStamp needle)
		{
			if (!TimeRange.Contains(needle))
				return new TimeLine<T>();

			var index = timeStampList.FindIndex(current => needle < current);

			// Needs two stamps before index and one after it: with t0 to t4, a needle before t1 or
			// from t3 onward returns empty, and a needle between t2 and t3 returns t1 to t4.
			if (index < 2 || Count - 1 <= index)
				return new TimeLine<T>();

			return new TimeLine<T>
			{
				{timeStampList[index - 2], valueList[index - 2]},
				{timeStampList[index - 1],valueList[index - 1]},
				{timeStampList[index],valueList[index]},
				{timeStampList[index + 1],valueList[index + 1]}
			};
		}

		public IEnumerator<KeyValuePair<TimeStamp, T>> GetEnumerator()
		{
			return new TimeLineEnumerator(timeStampList,valueList);
		}
        
		IEnumerator IEnumerable.GetEnumerator()
		{
			return new TimeLineEnumerator(timeStampList, valueList);
		}

		/// <summary>
		/// Walks the timeline's own lists by position, starting before the first entry, so MoveNext
		/// must be called before Current.
		/// </summary>
		public class TimeLineEnumerator : IEnumerator<KeyValuePair<TimeStamp,T>>
		{
		   private List<TimeStamp> _tl;
		   private List<T> _vl;
		   private int _pos = -1;

		   public TimeLineEnumerator(List<TimeStamp> tl,List<T> vl)
		   {
		      _tl = tl;
		      _vl = vl;
		   }

		    public void Dispose()
		    {
		    }

		    public KeyValuePair<TimeStamp,T> Current => new KeyValuePair<TimeStamp, T>(_tl[_pos], _vl[_pos]);

		    object IEnumerator.Current => new KeyValuePair<TimeStamp,T>(_tl[_pos],_vl[_pos]);


		    public void Reset()
			{
			    _pos = -1;
			}

		    public bool MoveNext()
		    {
			    _pos++;
			    return (_pos < _tl.Count);
		    }

		}
	}
}

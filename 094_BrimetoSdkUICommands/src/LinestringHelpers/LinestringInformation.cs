/*
 * Holds the per-linestring drawing state: the linestring, an active flag, the last input mode, the
 * coordinate system, the UCS matrix and the target view. The copy constructor carries those
 * settings over from a previous instance when a new linestring replaces the old one.
 * EndOfLinestring takes the last node of the linestring's computed polyseg and maps it through the
 * UCS to give the point where the next element starts.
 */
using System.Linq;
using System.Reactive;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.SnapIn;
using Node = Brimeto.Vce.Geometry.PolySeg.Node;

namespace Brimeto.Sdk.UI.Commands.LinestringHelpers
{
	public class LinestringInformation
	{
		private Linestring _linestring;

		private bool _isActive;

		private string _lastInputMode;

		private ICoordinateSystemDefinition _cs;

		private Matrix4D _ucs;

		private IViewSupportsCursor _view;

		private readonly uint _serialNumber;

		/// <summary>
		/// False for a null linestring, because the lifted comparison with null is false.
		/// </summary>
		public bool CanClose => _linestring?.ElementCount > 0;

		public LinestringInformation()
		{
			_isActive = false;
			// Zero marks an instance with no linestring behind it.
			_serialNumber = 0;
		}

		public LinestringInformation(Linestring linestring, LinestringInformation oldInfo)
		{
			_isActive = false;
			_linestring = linestring;

			// When linestring is non-null, oldInfo is dereferenced without a check, so it must not
			// be null then. When linestring is null, the settings are not copied and the serial
			// number stays 0.
			if (linestring != null)
			{
				_serialNumber = linestring.SerialNumber;
				CoordinateSystem = oldInfo.CoordinateSystem;
				TargetView = oldInfo.TargetView;
				UCS = oldInfo.UCS;
				LastInputMode = oldInfo.LastInputMode;
			}
		}

		public bool IsActive
		{
			get => _isActive;
			set => _isActive = value;
		}

		public string LastInputMode
		{
			get => _lastInputMode;
			set => _lastInputMode = value;
		}

		public ICoordinateSystemDefinition CoordinateSystem
		{
			get => _cs;
			set => _cs = value;
		}

		public Matrix4D UCS
		{
			get => _ucs;
			set => _ucs = value;
		}

		public IViewSupportsCursor TargetView
		{
			get => _view;
			set => _view = value;
		}

		public Linestring Linestring => _linestring;

		public uint SerialNumber => _serialNumber;

		/// <summary>
		/// Returns null unless there are at least two elements, so a linestring with exactly one
		/// element reports no last element.
		/// </summary>
		public IElement LastElement => _linestring?.ElementCount > 1 ? _linestring.ElementAt(_linestring.ElementCount - 1) : null;

		public Point3D EndOfLinestring
		{
			get
			{
				var ret = Point3D.Undefined;

				var startpolySeg = _linestring?.ComputePolySeg();
				var temp = startpolySeg?.LastNode;
				if (temp != null)
				{
					//match the current behavior, linestring can't with wrong node as LastNode
					if (!_linestring.Closed && _linestring.ElementCount > 3 && temp.Previous != null)
					{
						// Applies only to open linestrings with more than three elements: the
						// previous node's point is used unless the last node is itself a
						// Node.Point.
						if (!(temp is Node.Point))
							ret = temp.Previous.Point;
						else
							ret = temp.Point;
					}
					else
						ret = temp.EndPoint;

                    if (!ret.IsUndefined && UCS != null)
                    {
                        // The Z flip and offset are skipped when Z is NaN. For example, Z 5 with a
                        // planar offset of 2 becomes -3 before the transform.
                        if (!double.IsNaN(ret.Z))
                            ret.Z = -ret.Z + UCSHelper.PlanarOffset(UCS);

                        ret = UCS.TransformPoint(ret);
                    }
				}

				return ret;
			}
		}
	}
}

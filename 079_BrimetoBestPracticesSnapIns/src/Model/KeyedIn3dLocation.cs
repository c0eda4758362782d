/*
 * Extends a keyed-in 2D location with an altitude that is saved alongside the base fields and used
 * as the Z coordinate of its position. Setting Altitude does not assign the field; it passes the
 * value, the owner and a callback to BodyTransact.
 */
namespace Brimeto.BestPractices.SnapIns.Model
{
	using Brimeto.BestPractices.SnapIns.Interfaces;
	using Brimeto.Vce.Core;
	using Brimeto.Vce.Persistence;
	using Brimeto.Vce.Geometry;
	using System;
	using Brimeto.Vce.Interfaces.SnapIn;
	using Brimeto.Vce.Interfaces.Client;
	using Brimeto.Vce.Interfaces.Core;
	using Brimeto.Vce.Interfaces.Map;
	using Brimeto.Vce.Interfaces;

	[PersistentObject, System.Runtime.InteropServices.Guid(@"7FF23BA4-297E-4C74-B6A5-DB2E79B40C89")]
	public class KeyedIn3dLocation : KeyedIn2dLocation, IKeyedIn3dLocation, IAltitude, I3dLocation
	{
		public double Altitude
		{
			get { return _Altitude;}
			set
			{
				// _Altitude changes here only when BodyTransact invokes OnAltitudePropertyChanged.
				BodyTransact.PropertyChanged(GetOwner(), new Action<double>(OnAltitudePropertyChanged), value);
			}
		}

		public override void ReadBody( IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
		{
			base.ReadBody( concordance, transactionManager, source );
			// The base fields are read before Altitude, and the key must match the one used in
			// WriteBody.
			_Altitude = source.GetDouble( "Altitude" );
		}

		public override void WriteBody( IConcordanceAccess concordance, IPersistentComponentSink sink)
		{
			base.WriteBody( concordance, sink );
			sink.AddValue( "Altitude", _Altitude );
		}
		#region I3dLocation implementation
		public double GetZ() { return _Altitude;}
		/// <summary>
		/// The base supplies X and Y and its Z is replaced, so Altitude 120 yields (x, y, 120).
		/// </summary>
		public override Point3D GetPosition() { Point3D pos2d = base.GetPosition(); pos2d.Z = GetZ();  return pos2d;}

		
		
		
		#endregion I3dLocation implementation

		private double _Altitude = 0.0;

		private void OnAltitudePropertyChanged(double altitude)
		{
			_Altitude = altitude;
		}
	} // class
	
	
} // namespace

/*
 * Marks a keyed-in 3D location as a home location by adding its interfaces and GUID without any
 * members of its own, so its altitude, position and persistence all behave exactly as in
 * KeyedIn3dLocation.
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

	[PersistentObject, System.Runtime.InteropServices.Guid(@"B74871BB-C2BF-4CD3-B56A-B8D04EA012E9")]
	public class KeyedInHomeLocation : KeyedIn3dLocation, IKeyedInHomeLocation, IHomeLocation
	{	
		#region IHomeLocation implementation
		#endregion IHomeLocation implementation
	} // class
	
	
} // namespace

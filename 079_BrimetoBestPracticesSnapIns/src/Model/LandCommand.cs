/*
 * Defines the land command as a go-to-location command with no state or behaviour of its own, so
 * everything it does comes from GoToLocationCommand, differing only by ILandCommand and its GUID.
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

	[PersistentObject, System.Runtime.InteropServices.Guid(@"B894E5FB-6ABC-4E4E-9C6C-E5C8982B3F2A")]
	public class LandCommand : GoToLocationCommand, ILandCommand
	{

		#region ILandCommand implementation
		#endregion ILandCommand implementation
	} // class
	
	
} // namespace

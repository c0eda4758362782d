/*
 * Holds the memory needed for the site map, avoidance zones, design and background, plus the
 * memory available, and tells whether the needs fit.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace SVOCheckDesign
{
	/// <summary>
	/// Sequential layout with Pack=1 places the five ints back to back, 20 bytes with no padding.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
		[TUnitName("SVOCheckDesign")]
		public struct TMemoryCheckDetails
		{
		    #region Members
			public int SiteMapRequirement;
			public int AvoidanceZoneRequirement;
			public int DesignMemoryRequirement;
			public int BackgroundMemoryRequirement;
			public int MemoryAvailable;
		    #endregion
		    
		    #region Methods
			public void Initialise()
			{
				SiteMapRequirement = 0;
				AvoidanceZoneRequirement = 0;
				DesignMemoryRequirement = 0;
				BackgroundMemoryRequirement = 0;
				MemoryAvailable = 0;
			}
			
			/// <summary>
			/// MemoryAvailable is left out of the total. DesignFitsInMemory compares the total
			/// against it, and a total equal to it still fits.
			/// </summary>
			public int Sum()
			{
				var Result = default(int);
				
				Result = SiteMapRequirement + AvoidanceZoneRequirement + DesignMemoryRequirement + BackgroundMemoryRequirement;
				return Result;
			}
			
			public bool DesignFitsInMemory()
			{
				var Result = default(bool);
				
				Result = Sum() <= MemoryAvailable;
				return Result;
			}
			#endregion
			
			#region frm initialization
			static TMemoryCheckDetails()
			{
			    RuntimeHelpers.RunClassConstructor(typeof(SVOCheckDesign.Units.SVOCheckDesign).TypeHandle);
			}
			#endregion
		}
}

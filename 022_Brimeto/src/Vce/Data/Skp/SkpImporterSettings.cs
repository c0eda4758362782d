/*
 * Stores an X, Y, Z origin as three doubles, exposed through PropertyGridObject with PropertyRank
 * values 0 to 2, and any setter also raises userSetVal.
 */
using Brimeto.Properties;

namespace Brimeto.Vce.Data.Skp
{
	public class SkpImporterSettings : PropertyGridObject
	{
		private double originX;

		private double originY;

		private double originZ;

		/// <summary>
		/// Becomes true once any origin setter runs, even with an unchanged value; nothing shown
		/// resets it.
		/// </summary>
		internal bool userSetVal;

		[PropertyRank(0)]
		public double getOriginX
		{
			get
			{
				return this.originX;
			}
			set
			{
				this.originX = value;
				this.userSetVal = true;
			}
		}

		[PropertyRank(1)]
		public double getOriginY
		{
			get
			{
				return this.originY;
			}
			set
			{
				this.originY = value;
				this.userSetVal = true;
			}
		}

		[PropertyRank(2)]
		public double getOriginZ
		{
			get
			{
				return this.originZ;
			}
			set
			{
				this.originZ = value;
				this.userSetVal = true;
			}
		}
	}
}

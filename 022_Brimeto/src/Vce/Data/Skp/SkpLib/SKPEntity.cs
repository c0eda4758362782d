/*
 * Declares a 16-double matrix struct marshaled inline as a fixed array, and an abstract base for
 * model entities that expose a layer and a hidden flag.
 */
namespace Brimeto.Vce.Data.Skp.SkpLib
{
	struct SkpMatrix
	{
		[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=16, ArraySubType=System.Runtime.InteropServices.UnmanagedType.R8)]
		public double[] values;
		/// <summary>
		/// The argument is ignored; a default struct would leave values null.
		/// </summary>
		public SkpMatrix(int dummy)
		{
			values = new double[16];
		}
	}

	abstract class SKPEntity : SKPObject
	{
		public abstract Layer Layer
		{
			set;
			get;
		}
		public abstract bool HiddenFlag
		{
			set;
			get;
		}
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1811:AvoidUncalledPrivateCode")]
		protected SKPEntity()
        {}
	}
}

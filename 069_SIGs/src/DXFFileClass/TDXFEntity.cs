using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Pas_DECL;

namespace DXFFileClass
{
	/// <summary>
	/// An entity of a DXF drawing: its layer and colour number, which every entity writes after
	/// its type record (group codes 8 and 62), and what each kind of entity adds. The unit's
	/// declaration of the base is not in this part; it holds what the entity classes use.
	/// </summary>
	[TUnitName("DXFFileClass")]
	public abstract class TDXFEntity
	{
		public string Layer;

		public int Colour;

		protected TDXFEntity(string ALayer, int AColour)
		{
			Layer = ALayer;
			Colour = AColour;
		}

		/// <summary>Writes the layer and colour records.</summary>
		public virtual void SaveToFile(ref Text F, distance_units_type OutputUnits)
		{
			Units.DXFFileClass.WriteIntAndText(ref F, 8, Units.DXFFileClass.SanitizeIdentifier(Layer));
			Units.DXFFileClass.WriteIntAndText(ref F, 62, Units.DXFFileClass.FormatIntPadded(Colour));
		}

		public abstract void CalculateExtents(ref double EMinX, ref double EMinY, ref double EMinZ, ref double EMaxX, ref double EMaxY, ref double EMaxZ);

		public abstract TDXFEntityTypes EntityType();

		public abstract void ConvertTo2D();

		public abstract bool Is3D();

		public abstract double GetInitialHeight();

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		/// <summary>
		/// Class reference of TDXFEntity.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class DXFEntityClassRef : ClassReference
		{
			public static DXFEntityClassRef Instance = new DXFEntityClassRef();

			public DXFEntityClassRef()
			{
				FInstanceTypeHandle = typeof(TDXFEntity).TypeHandle;
			}
		}
	}
}

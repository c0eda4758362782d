/*
 * Holds the takeoff entities for one kind of quantity and hands each selected entity to a
 * subclass's AddQuantities to be totalled. Entities come in through AddEntity. The static
 * ClipLines can then split line entities against closed area-of-interest boundaries, and ZeroZs
 * can flatten them. After that, AccumulateQuantitiesInRegions filters the entities by boundary and
 * accumulates the ones that pass. The clip type starts as None, so a quantity is left out of
 * clipping unless a subclass changes it. The remaining helpers format thicknesses for display and
 * build regions from a user selection.
 */
using System.Collections;
using System.Collections.Generic;
using Brimeto.Vce.Alignment2D.Components;
using Brimeto.Vce.Alignment3D.Components;
using Brimeto.Vce.Components;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Designer;
using Brimeto.Vce.Data.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Interfaces.XLandXMLInputOutput;
using Brimeto.Vce.Persistency.Formats.XML.DTMXML;
using Brimeto.Vce.Persistency.Formats.XML.VirtualGemXML;
using Brimeto.Vce.Surface.Components.Graph;
using Brimeto.Vce.Surface.Components.Vertex;
using Brimeto.Vce.Surface.Components.Vertex.Face;
using Brimeto.Vce.Units;

namespace Takeoff.Reports
{
	internal abstract class QuantityBase
	{
		/// <summary>
		/// Kept in insertion order; ClipLines replaces a split line entity in place with its
		/// pieces.
		/// </summary>
		protected List<TakeoffEntity> Entities = new List<TakeoffEntity>();

		protected abstract void AddQuantities(TakeoffEntity entity);

		protected QuantityBase(Project project)
        {
			m_Project = project;
			// With None, ClipLines skips this quantity entirely; only Slice actually splits line
			// entities.
			m_ClipType = ClippingType.None;
		}

		protected ClippingType m_ClipType;

		protected Project m_Project;

		protected enum ClippingType
		{
			None,
			Slice,
			CenterPoints
		}

		/// <summary>
		/// Derived classes cannot chain to this constructor, so every subclass has to supply a
		/// project.
		/// </summary>
		private QuantityBase()
		{
		}

        public static string GetThicknessString(Project project, double thickness, bool suffix)
        {
			LinearType displayType;
			int numberOfDecimals;
			// Metric display shows whole millimetres, and any other display uses inches with one
			// decimal; for example, 0.15 is read as metres and shown as 150 millimetres.
			if (((IUnit<LinearType, double>)project.Units.Linear).DisplayType == LinearType.decimalMeters)
			{
				numberOfDecimals = 0;
				displayType = LinearType.millimeters;
			}
			else
			{
				numberOfDecimals = 1;
				displayType = LinearType.decimalInches;
			}
			Linear linear = (Linear)(object)project.Units.Linear;
			// The decimal and suffix overrides are set on the result of Copy, not directly on
			// linear.Properties.
			LinearFormatProperties linearFormatProperties = ((LinearFormatProperties)(object)linear.Properties).Copy();
			linearFormatProperties.NumberOfDecimals = numberOfDecimals;
			linearFormatProperties.AddSuffix = suffix;
			return linear.Format(LinearType.decimalMeters, thickness, linearFormatProperties, displayType);
		}

		protected string GetDisplayThickness(double thickness, bool suffix)
		{
			return QuantityBase.GetThicknessString(m_Project, thickness, suffix);
		}

		public int AccumulateQuantitiesInRegions(List<PolySeg> boundaries, bool boundaryInclusive)
		{
			List<TakeoffEntity> list = new List<TakeoffEntity>();
			foreach (TakeoffEntity takeoffEntity in Entities)
			{
				// A null or empty boundary list disables filtering, so every entity is accumulated
				// and counted.
				if (boundaries == null || boundaries.Count == 0)
				{
					list.Add(takeoffEntity);
				}
				else
				{
					if (takeoffEntity.ContainedByRegions(boundaries, boundaryInclusive))
					{
						list.Add(takeoffEntity);
					}
				}
			}
			AccumulateQuantities(list);
			return list.Count;
		}

		/// <summary>
		/// Virtual, so a subclass can replace the per-entity loop.
		/// </summary>
		protected virtual void AccumulateQuantities(List<TakeoffEntity> entities)
		{
			foreach (TakeoffEntity entity in entities)
			{
				AddQuantities(entity);
			}
		}

		public void AddEntity(TakeoffEntity inEntity)
		{
			Entities.Add(inEntity);
		}

		public static void ClipLines(Project project, ICollection userSelections, ICollection quantities)
		{
			foreach (object obj in userSelections)
			{
				UserSelection userSelection = (UserSelection)obj;
				foreach (PolySeg polySeg in RegionAOI.GetAOIPolySegs(project, userSelection))
				{
					// Only closed boundaries clip. Each one is applied to every quantity in turn,
					// so pieces made by one boundary may be split again by the next.
					if (polySeg.IsClosed)
					{
						foreach (object obj2 in quantities)
						{
							QuantityBase quantityBase = (QuantityBase)obj2;
							if (quantityBase.m_ClipType != ClippingType.None)
							{
								for (int i = 0; i < quantityBase.Entities.Count; i++)
								{
									TakeoffEntity takeoffEntity = quantityBase.Entities[i];
									if (takeoffEntity.IsLine && quantityBase.m_ClipType == ClippingType.Slice)
									{
										// BreakPolySeg gets clones of both the entity's line and
										// the boundary.
										PolySeg polySeg2 = takeoffEntity.PS.Clone() as PolySeg;
										PolySeg[] array = null;
										if (LineUtil.BreakPolySeg(polySeg2, polySeg.Clone() as PolySeg, out array))
										{
											// The pieces take the original's slot in order, each
											// built from the original entity. If index 2 splits
											// into 3 pieces, they fill 2–4, and i becomes 4 and
											// then 5, so those pieces are not split again by the
											// same boundary.
											quantityBase.Entities.RemoveAt(i);
											for (int j = 0; j < array.Length; j++)
											{
												TakeoffEntity inEntity = new TakeoffEntity(array[j], takeoffEntity);
												quantityBase.Entities.Insert(i + j, inEntity);
											}
											i += array.Length - 1;
										}
									}
								}
							}
						}
					}
				}
			}
		}

		public void ZeroZs()
		{
			foreach (TakeoffEntity takeoffEntity in Entities)
			{
				takeoffEntity.ZeroZs();
			}
		}

		public static void ZeroZs(ICollection quantities)
		{
			foreach (object obj in quantities)
			{
				QuantityBase quantityBase = (QuantityBase)obj;
				quantityBase.ZeroZs();
			}
		}

		public static List<Region> AOIRegions(double extensionDistance, UserSelection userSelection)
		{
			RegionBuilder regionBuilder = new RegionBuilder
			{
				PolysegExtensionDistance = extensionDistance,
				MinimumAllowableArea = 0.001
			};
			// Selection items that are not polysegs, or that compute no polyseg, are skipped.
			// Build must run before Regions is read.
			foreach (object obj in (StaticSelection)userSelection)
			{
				IPolyseg polyseg = ((ISnapIn)obj) as IPolyseg;
				if (polyseg != null)
				{
					PolySeg polySeg = ((IHorizontalPolyseg)polyseg).ComputePolySeg();
					if (polySeg != null)
					{
						regionBuilder.Add(polySeg);
					}
				}
			}
			regionBuilder.Build();
			List<Region> list = new List<Region>();
			foreach (Region item in regionBuilder.Regions())
			{
				list.Add(item);
			}
			return list;
		}

		/// <summary>
		/// The default does nothing; subclasses override it.
		/// </summary>
		public virtual void Reset()
		{
		}
    }
}

/*
 * Declares Stockpile as a persistent polygon snap-in, holds its backing fields, and provides the
 * selection definition used by queries. DefineSelection reports the Stockpile type, its localized
 * name and a query field collection that adds nothing to the polygon fields. The constructor
 * passes the serial to Polygon and starts isChecked as true.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.SnapIn;

namespace Brimeto.Vce.FeatureExtraction.Stockpiles;

[Guid("ED271C04-100A-448C-9B68-952BADE1349B")]
[Brimeto.Vce.SnapIn.SnapInAttribute(Selectable = typeof(DefineSelection))]
public partial class Stockpile : Polygon, IPersistentSnapIn, IPersistSnapIn, IPersistState, ISnapIn, IUnique, IProjectEntity
{
	public class DefineSelection : IDefineSelectableType
	{
		public virtual FieldDefinitionCollection Fields => new StockpileQueryFieldCollection();

		public virtual Type Implementer => typeof(Stockpile);

		public virtual string TypeName => StringTable.Stockpile_TypeName;
	}

	private class StockpileQueryFieldCollection : PolygonQueryFieldCollection
	{
	}

	private double volume;

	private double baseArea;

	private double slopeArea;

	private DateTime date;

	private uint labelSerial;

	private uint initialSurfaceSerial;

	private uint finalSurfaceSerial;

	private bool isInitialSurfaceGenerated;

	/// <summary>
	/// Zero means boundary edit tracking has not started.
	/// </summary>
	private double startBoundaryArea;

	private bool isChecked;

	public Stockpile(uint serialNumber)
		: base(serialNumber)
	{
		isChecked = true;
	}
}

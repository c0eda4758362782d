/*
 * Builds the linear-length rows of a takeoff quantities report and their grouped totals. Each
 * instance sums plain and slope length from takeoff entities through AddEntityQuantities.
 * AddQuantityToReport then writes one improvement row into DesignLengthQuantities, plus a material
 * row when the improvement's material resolves. The static AddTotalsToReport reads those rows, so
 * it must run after they are added. It groups them by improvement, material flag and user
 * category, writes one TotalDesignLengthQuantities row per group, and feeds those totals into the
 * bid price summary.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Specialized;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.ConstructionReports;
using Brimeto.Vce.Units;

namespace Takeoff.Reports
{
	/// <summary>
	/// Linear improvement quantity; it reuses the base class's accumulated m_Length and
	/// m_SlopeLength and the project and category passed to the base constructor.
	/// </summary>
	internal class LinearQuantity : ImprovementQuantity
	{
		#region Class Data

		/// <summary>
		/// The same MiscLinear that is handed to the base constructor; it supplies the name, unit
		/// type, slope flag, user category, price serial number and material.
		/// </summary>
		protected MiscLinear m_LinearImprovement;

		protected int m_LinearIndex;

		#endregion


		#region Constructor

		public LinearQuantity( Project proj, MiscLinear a_Linear, LayerSurfaceCategory category, int linIndex = 0 )
			: base( proj, a_Linear, category )
		{
			m_LinearImprovement = a_Linear;
			m_LinearIndex = linIndex;
			// Selects slice clipping for this quantity; the field is inherited from the base
			// class.
			m_ClipType = ClippingType.Slice;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Rows are written only when byAOI is false; with byAOI true the call adds nothing.
		/// </summary>
		public override void AddQuantityToReport( IQuantitiesDataSet quantitiesDataSet, bool sloped, bool byAOI, string clipRegionName )
		{
			// create "blank" Linear row
			if( !byAOI )
			{
				QuantitiesDataSet.DesignLengthQuantitiesRow linearRow = quantitiesDataSet.DesignLengthQuantities.NewDesignLengthQuantitiesRow();
				linearRow.LayerCategory = GetLayerCategoryName();
				linearRow.Material = "";
				linearRow.IsMaterial = false;
				Linear linear = (Linear)( m_Project.Units.Linear );
				linearRow.AOI = clipRegionName;
				linearRow.Improvement = m_LinearImprovement.Name;
				linearRow.SlopeLengthFlag = ( m_LinearImprovement.ShowAsSlope ? true : false );
				// ShowAsSlope decides whether the slope length or the plan length is reported, and
				// the same choice is repeated for the material row.
				double length = ( linearRow.SlopeLengthFlag ? m_SlopeLength : m_Length );
				linearRow.UserCategory = m_LinearImprovement.UserCategory;
				// The length is converted to the improvement's own linear unit, formatted, then
				// passed with its display string to RoundLinear, so the stored numeric Length is
				// derived alongside the text the report shows.
				double convertedLength = linear.Convert( length, m_LinearImprovement.LinearType );
				string strDisplayLength = linear.Format( ( m_LinearImprovement.LinearType ), convertedLength, ( linear.Properties ),
					( m_LinearImprovement.LinearType ) );
				convertedLength = ImprovementQuantity.RoundLinear( strDisplayLength, m_LinearImprovement.LinearType, linear, convertedLength );

				// The label after the length also follows ShowAsSlope, so the text names which
				// kind of length was used.
				string slopeLengthStr = ( m_LinearImprovement.ShowAsSlope ) ? AssemblyContext.GetResourceString( Res.Texts.AccessoryLen, true ) :
					AssemblyContext.GetResourceString( Res.Texts.LinearLength, true );
				linearRow.DisplayLength = String.Concat( strDisplayLength, Properties.Resources.SpaceString, slopeLengthStr,
					Properties.Resources.ValueSeparatorRightParen );
				linearRow.Length = convertedLength;
				linearRow.LengthType = (int)( m_LinearImprovement.LinearType );
				// The unit price text is the bid price, then the unit suffix, then the per-linear
				// text.
				string unitPrice = new SiteImprovementCost( m_Project, m_LinearImprovement.SerialNumber ).BidPrice.ToString
					( Properties.Resources.DecimalFormatString );
				string linearSuffix = GetLinearSuffix( m_LinearImprovement.LinearType );
				unitPrice += linearSuffix;
				unitPrice += Properties.Resources.PerLinearString;
				linearRow.UnitPrice = unitPrice;
				// The price uses the rounded, converted length. For example, 12.5 units at a bid
				// price of 4.00 gives 50.00.
				double totalPrice = convertedLength * new SiteImprovementCost( m_Project, m_LinearImprovement.SerialNumber ).BidPrice;
				linearRow.Price = totalPrice;
				// Supplemental fields are blanked or zeroed so that summing in AddTotalsToReport
				// adds nothing for improvement rows.
				linearRow.SupCFactor = "";
				linearRow.SupplementalAmount = 0.0;
				linearRow.SupplementalUnit = "";
				quantitiesDataSet.DesignLengthQuantities.Rows.Add( linearRow );

				// A Material value of 0 means the improvement has no material, so only the
				// improvement row is written.
				if( m_LinearImprovement.Material != 0 )
				{
					// add "material" row
					MiscMaterial mat = TakeoffSettings.ProvideConstructionMaterialCollection( m_Project )[ m_LinearImprovement.Material ] as MiscMaterial;
					// If the lookup is missing or is not a MiscMaterial, the material row is
					// skipped without error.
					if( mat != null )
					{
						QuantitiesDataSet.DesignLengthQuantitiesRow materialImpRow = quantitiesDataSet.DesignLengthQuantities.NewDesignLengthQuantitiesRow();
						materialImpRow.UserCategory = m_LinearImprovement.UserCategory;
						// Material rows carry no layer category, unlike the improvement row.
						materialImpRow.LayerCategory = "";
						materialImpRow.SupplementalUnit = "";
						materialImpRow.AOI = clipRegionName;
						materialImpRow.IsMaterial = true;
						materialImpRow.SlopeLengthFlag = ( m_LinearImprovement.ShowAsSlope ? true : false );
						materialImpRow.SupplementalAmount = 0;
						materialImpRow.Improvement = m_LinearImprovement.Name;
						materialImpRow.Material = MapLayers.GetMaterialName( mat );
						double quantity = ( materialImpRow.SlopeLengthFlag ? m_SlopeLength : m_Length );
						// GetMiscMatInfo supplies the material's length, unit, prices and optional
						// supplemental values from the chosen quantity; the two extra arguments
						// are passed as zero.
						MiscMatInfo mmInfo = GetMiscMatInfo( mat, quantity, 0.0, 0.0 );
						materialImpRow.DisplayLength = mmInfo.DisplayLength;
						materialImpRow.Length = mmInfo.Length;
						materialImpRow.LengthType = (int)( mmInfo.LengthUnit );
						materialImpRow.UnitPrice = mmInfo.UnitPrice;
						materialImpRow.Price = mmInfo.Price;
						// A null conversion factor is stored as an empty string.
						materialImpRow.SupCFactor = ( mmInfo.SupplementalUnitConversionFactor != null )
							? mmInfo.SupplementalUnitConversionFactor : "";
						// When a supplemental amount exists, it is appended to the display text
						// and its amount and unit are copied onto the row.
						if( mmInfo.DisplaySupplementalAmount != null )
						{
							materialImpRow.DisplayLength = String.Concat( materialImpRow.DisplayLength, Properties.Resources.SpaceString,
								mmInfo.DisplaySupplementalAmount, Properties.Resources.ValueSeparatorRightParen );
							materialImpRow.SupplementalAmount = mmInfo.SupplementalAmount;
							materialImpRow.SupplementalUnit = mmInfo.SupplementalUnit;
						}
						quantitiesDataSet.DesignLengthQuantities.Rows.Add( materialImpRow );
					}
				}
			}
		}

		/// <summary>
		/// Totals are built only from rows already present in DesignLengthQuantities, so all
		/// AddQuantityToReport calls must come first.
		/// </summary>
		public static void AddTotalsToReport( IQuantitiesDataSet quantitiesDataSet, Project proj )
		{
			OrderedDictionary totalsDictionary = new OrderedDictionary();

			//first go through all DesignLengthQuantitiesRows and put each unique
			//improvement / material flag / user category key into the OrderedDictionary

			foreach( QuantitiesDataSet.DesignLengthQuantitiesRow quantityRow in quantitiesDataSet.DesignLengthQuantities.Rows )
			{
				// The AOI is not part of the key, so rows for the same improvement from different
				// clip regions merge into one total. The improvement row and its material row
				// differ in IsMaterial, so they stay separate.
				string key = quantityRow.Improvement + Properties.Resources.QuantitySummaryKeyField
					+ quantityRow.IsMaterial.ToString() + Properties.Resources.QuantitySummaryKeyField
					+ quantityRow.UserCategory.ToString();
				// Only Length, Price and SupplementalAmount are summed. Material, LengthType,
				// UnitPrice, LayerCategory and the other fields come from the first row seen for
				// the key. For example, lengths of 10 and 15 give a total of 25.
				if( totalsDictionary.Contains( key ) )
				{
					//add these quantities to the existing quantities for this improvement key

					//total length
					LinearQuantitySummary lq = (LinearQuantitySummary)( totalsDictionary[ key ] );
					lq.Length = lq.Length + quantityRow.Length;

					//total price

					lq.Price = lq.Price + quantityRow.Price;

					//total supplemental amount
					lq.SupplementalAmount = lq.SupplementalAmount + quantityRow.SupplementalAmount;

				}
				else
				{
					//create a new LinearSummary object
					LinearQuantitySummary lq = new LinearQuantitySummary( quantityRow.Improvement, quantityRow.Material, quantityRow.UserCategory,
						quantityRow.Length, (LinearType)( quantityRow.LengthType ), quantityRow.IsMaterial, quantityRow.UnitPrice,
						quantityRow.Price, quantityRow.SupCFactor, quantityRow.SupplementalAmount, quantityRow.SupplementalUnit,
						quantityRow.LayerCategory, quantityRow.SlopeLengthFlag );

					//add this new LinearSummary object to the LinearSummaries Dictionary
					totalsDictionary.Add( key, lq );
				}
			}

			//now read through every entry in the OrderedDictionary list and put a row into the TotalDesignLengthQuantities
			//datatable with the final total values

			foreach( DictionaryEntry entry in totalsDictionary )
			{
				// OrderedDictionary returns the groups in the order their first row was met.
				LinearQuantitySummary lq = (LinearQuantitySummary)( entry.Value );
				QuantitiesDataSet.TotalDesignLengthQuantitiesRow totalLinearRow = quantitiesDataSet.TotalDesignLengthQuantities.NewTotalDesignLengthQuantitiesRow();
				totalLinearRow.Improvement = lq.Improvement;
				totalLinearRow.Material = lq.Material;
				totalLinearRow.UserCategory = lq.UserCategory;
				totalLinearRow.LayerCategory = lq.LayerCategory;
				totalLinearRow.IsMaterial = lq.IsMaterial;
				totalLinearRow.SlopeLengthFlag = lq.SlopeLengthFlag;
				double totalLength = lq.Length;
				Linear linear = (Linear)proj.Units.Linear;
				string length = "";
				// A zero total leaves the display string empty, and that empty string is what
				// RoundLinear receives.
				if( lq.Length != 0 )
					length = linear.Format( lq.LengthType, lq.Length, linear.Properties, lq.LengthType );
				totalLength = ImprovementQuantity.RoundLinear( length, lq.LengthType, linear, totalLength );
				totalLinearRow.Length = totalLength;
				// The supplemental text is added only for a positive amount; the amount itself is
				// copied either way.
				if( lq.SupplementalAmount > 0 )
				{
					length = length + Properties.Resources.CommaAndSpace + FormatSupplementalAmount( lq.SupplementalAmount, lq.SupplementalUnit )
						+ Properties.Resources.ValueSeparatorRightParen;
				}
				totalLinearRow.SupplementalAmount = lq.SupplementalAmount;
				totalLinearRow.LengthType = (int)( lq.LengthType );
				totalLinearRow.SupCFactor = lq.SupCFactor;
				totalLinearRow.Price = lq.Price;
				totalLinearRow.UnitPrice = lq.UnitPrice;
				totalLinearRow.SupplementalUnit = lq.SupplementalUnit;
				totalLinearRow.DisplayLength = length;
				quantitiesDataSet.TotalDesignLengthQuantities.Rows.Add( totalLinearRow );
			}

			//populate the BidPriceSummary datatable from the TotalDesignLengthQuantities datatable
			DataRow[] TotalLinearRows = quantitiesDataSet.TotalDesignLengthQuantities.Select( Properties.Resources.LinearQuantitySortOrder );
			for( int i = 0; i < TotalLinearRows.Length; i++ )
			{
				QuantitiesDataSet.TotalDesignLengthQuantitiesRow linearRow =
					(QuantitiesDataSet.TotalDesignLengthQuantitiesRow)TotalLinearRows[ i ];
				AddBidPriceSummaryRow( quantitiesDataSet, SiteImprovementType.Length, linearRow.UserCategory, linearRow.Improvement,
					linearRow.DisplayLength, linearRow.UnitPrice, linearRow.Price, linearRow.LayerCategory );
			}
		}

		/// <summary>
		/// Both lengths are summed for every entity so that either can be reported later, depending
		/// on ShowAsSlope.
		/// </summary>
		protected override void AddEntityQuantities( TakeoffEntity takeoffEntity )
		{
			m_Length += takeoffEntity.Length;
			m_SlopeLength += takeoffEntity.SlopeLength;
		}

		#endregion

		/// <summary>
		/// Mutable accumulator for one totals group; it lives only inside AddTotalsToReport.
		/// </summary>
		class LinearQuantitySummary
		{
			#region Constructor

			/// <summary>
			/// All fields are copied from the first DesignLengthQuantities row of the group.
			/// </summary>
			public LinearQuantitySummary( string improvement, string material, string userCatString, double length, LinearType lengthType,
										  bool isMaterial, string unitPrice, double price, string supCFactor, double supplementalAmt,
										  string supplementalUnit, string layerCategory, bool slopeLengthFlag )
			{
				Improvement = improvement;
				Material = material;
				UserCategory = userCatString;
				Length = length;
				LengthType = lengthType;
				IsMaterial = isMaterial;
				UnitPrice = unitPrice;
				Price = price;
				SupCFactor = supCFactor;
				SupplementalAmount = supplementalAmt;
				SupplementalUnit = supplementalUnit;
				LayerCategory = layerCategory;
				SlopeLengthFlag = slopeLengthFlag;
			}

			#endregion

			#region Properties

			public string Improvement { get; set; }

			public string Material { get; set; }

			public string UserCategory { get; set; }

			/// <summary>
			/// Running sum of the group's row lengths before rounding.
			/// </summary>
			public double Length { get; set; }

			public LinearType LengthType { get; set; }

			public bool IsMaterial { get; set; }

			public string UnitPrice { get; set; }

			public double Price { get; set; }

			public string SupCFactor { get; set; }

			public double SupplementalAmount { get; set; }

			public string SupplementalUnit { get; set; }

			public string LayerCategory { get; set; }

			public bool SlopeLengthFlag { get; set; }

			#endregion
		}
	}
}

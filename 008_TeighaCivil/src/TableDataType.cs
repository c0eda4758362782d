namespace Teigha.Civil {
  /// <summary>
  /// Specifies the data type for a table cell.
  /// </summary>
  public enum TableDataType {
    /// <summary>
    /// Heading text
    /// </summary>
    ectdtHeader = 0,
    /// <summary>
    /// Default, mandatory value
    /// </summary>
    ectdtDefaultField,
    /// <summary>
    /// Default, optional value
    /// </summary>
    ectdtOptionalField,
    /// <summary>
    /// Line information
    /// </summary>
    ectdtLine,
    /// <summary>
    /// Curve information
    /// </summary>
    ectdtCurve,
    /// <summary>
    /// Spiral information
    /// </summary>
    ectdtSpiral
  };

  /// <summary>
  /// Specifies the sorting order for the rows in the table.
  /// </summary>
  public enum TableSortingOrder {
    /// <summary>
    /// Specifies the sorting order as ascending.
    /// </summary>
    ectsoAscending = 0,

    /// <summary>
    /// Specifies the sorting order as descending.
    /// </summary>
    ectsoDescending = 1
  }

  /// <summary>
  /// Specifies the table type.
  /// </summary>
  public enum TableType {
    /// <summary>
    /// Specifies the table type for a lot line table.
    /// </summary>
    ecttLotLineTable,

    /// <summary>
    /// Specifies the table type for a parcel curve table.
    /// </summary>
    ecttCurveTable,

    /// <summary>
    /// Specifies the table type for a parcel segments table.
    /// </summary>
    ecttParcelTable,

    /// <summary>
    /// Specifies the table type for a parcel areas table.
    /// </summary>
    ecttFaceTable,

    /// <summary>
    /// Specifies the table type for a parcel points table.
    /// </summary>
    ecttPointTable,

    /// <summary>
    /// Specifies the table type for an Alignment Line Table.
    /// </summary>
    ecttAlignmentLineTable,

    /// <summary>
    /// Specifies the table type for an Alignment Curve Table.
    /// </summary>
    ecttAlignmentCurveTable,

    /// <summary>
    /// Specifies the table type for an Alignment Spiral Table.
    /// </summary>
    ecttAlignmentSpiralTable,

    /// <summary>
    /// Specifies the table type for an Alignment Segment Table.
    /// </summary>
    ecttAlignmentSegmentsTable,

    /// <summary>
    /// Specifies the table type for a material list total volume.
    /// </summary>
    ecttQuantityTakeoffTotalVolumeTable = 10,

    /// <summary>
    /// Specifies the table type for a material list part volume.
    /// </summary>
    ecttQuantityTakeoffMaterialVolumeTable = 11,

    /// <summary>
    /// Specifies the table type for a Pipe Network Table.
    /// </summary>
    ecttPipeTable = 13,

    /// <summary>
    /// Specifies the table type for a Sample Line Tool Total Volume Table.
    /// </summary>
    ecttSectionTotalVolumeTable = 14,

    /// <summary>
    /// Specifies the table type for a Sample Line Tool Material Volume Table.
    /// </summary>
    ecttSectionMaterialVolumeTable = 15,

    /// <summary>
    /// Specifies the table type for a Pipe and Structure Inverts Table.
    /// </summary>
    ecttStructureTable = 16,

    /// <summary>
    /// Specifies the table type for a Legend table.
    /// </summary>
    ecttLegendTable = 17,

    /// <summary>
    /// Specifies the table type for a surface watersheds table.
    /// </summary>
    ecttSurfaceWatershedsTable = 32,

    /// <summary>
    /// Specifies the table type for a surface slope directions table.
    /// </summary>
    ecttSurfaceDirectionsTable = 48,

    /// <summary>
    /// Specifies the table type for a surface elevations table.
    /// </summary>
    ecttSurfaceElevationsTable = 3145728,

    /// <summary>
    /// Specifies the table type for a surface slope direction table.
    /// </summary>
    ecttSurfaceSlopeArrowsTable = 3538996,

    /// <summary>
    /// Specifies the table type for a surface contour elevation table.
    /// </summary>
    ecttSurfaceContoursTable = 4456448,

    /// <summary>
    /// Specifies the table type for a surface slopes table.
    /// </summary>
    ecttSurfaceSlopesTable = 7536640,

    /// <summary>
    /// Specifies the table type for a surface user defined contour table.
    /// </summary>
    ecttSurfaceUserContoursTable = 362089008
  }

  /// <summary>
  /// Members start at 4 rather than 0, so default(TextJustification) is 0 and matches no named
  /// member. Check for it before relying on a name.
  /// </summary>
  public enum TextJustification {
    /// <summary>
    /// Left, center and right are consecutive from 4 to 6. Casting any other stored integer still
    /// succeeds without error but gives a value with no name.
    /// </summary>
    ectjLeft = 4,
    ectjCenter = 5,
    ectjRight = 6
  }
}

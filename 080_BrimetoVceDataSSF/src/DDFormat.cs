using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.SSF
{
  /// <summary>
  /// Field order fixes the marshalled layout. Each bool marshals as a 4-byte Win32 BOOL by default,
  /// not 1 byte.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
  struct DDFormat
  {
    public bool IsVisibleOnCreate;                            // indicates whether the input field is shown on the create data dictionary screen
    public bool IsEditableOnCreate;                           // indicates whether the field is editable on the create data dictionary screen
    public bool IsNullableOnCreate;                           // indicates whether the user can leave the field empty on the create data dictionary screen
    public bool AutoIncrement;                                // indicates whether to always increment the value in the field, for example a point label
    public bool Filename;                                     // indicates whether the name of the field is used when creating the file

    public bool IsEditableOnUpdate;                           // indicates whether the field is editable on the update data dictionary screen
    public bool IsNullableOnUpdate;                           // indicates whether the user can leave the field empty on the update data dictionary screen

    /// <summary>
    /// An enum marshals as its underlying int, 4 bytes.
    /// </summary>
    public SsfAttributeTypes  Type;                           // indicates the data dictionary field type (string, double, menu etc)
    public bool IsVisibleOnUpdate;                            // indicates whether the field is shown on the update data dictionary screen
    public double MaximumNumericValue;
    public double MinimumNumericValue;
    public double DefaultNumericValue;
    public int DecimalPlaces;
    public int Units;
    public int OutputLength;
    public double Increment;
    public int MaximumStringLength;
    /// <summary>
    /// A fixed 256-char ANSI buffer; longer strings are cut to 255 characters plus a terminator.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string StringDefaultValue;
    public int MenuDefaultValue;
    public bool AutoGenerateOnCreation;
    public bool AutoGenerateOnUpdate;
    public bool Time24HourFormat;
    public DateFormatType DateFormat;
    /// <summary>
    /// A fixed 36-char ANSI buffer, so at most 35 characters survive marshalling.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)]
    public string SubFeatureId;
  }
}

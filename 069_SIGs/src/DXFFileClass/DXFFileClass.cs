/*
 * Builds the pieces of a DXF drawing that this code writes. A layer list keeps each non-empty name
 * once. A text style record falls back to a font file name made from its style name. A style list
 * finds a style by stored font file name and font styles. A point entity writes its POINT record
 * through shared writer routines and marks a 2D point by setting Z to the null-real sentinel.
 */
namespace DXFFileClass
{

  using Pas_DECL;



  [Borland.Delphi.TUnitNameAttribute("DXFFileClass")]
  public class TDXFLayers : Borland.Vcl.TStringList
  {
    /// <summary>
    /// Returns the index of the layer. If the name is already listed, the existing index comes back
    /// and nothing is added, so adding "WALLS" twice gives the same index both times.
    /// </summary>
    public override int Add(System.String ALayer)
    {
      // An empty layer name hits a failed assertion before any lookup or insertion.
      if (Borland.Delphi.Units.System.LStrCmp(ALayer, "") == 0)
      {
        Borland.Delphi.Units.System.Assert(false, "Empty Layer Name not valid in DXF format");
      }
      int Result = IndexOf(ALayer);
      if (Result == -1)
      {
        Result = base.Add(ALayer);
      }
      return Result;
    }
  }



  [Borland.Delphi.TUnitNameAttribute("DXFFileClass")]
  public partial class TDXFStyle 
  {
    internal System.String    StyleName;
    internal System.String    FontFileName2;
    internal Borland.Vcl.TFontStyles     Styles2;
		
		#region Methods
    /// <summary>
    /// Uses the stored font file name when one was given; otherwise it derives one from the style
    /// name.
    /// </summary>
    internal System.String ResolveFontFileName()
    {
      System.String Result = FontFileName2;
      if (Borland.Delphi.Units.System.LStrCmp(Result, "") == 0)
      {
        // SysCopy takes at most the first seven characters, one-based, so "Courier New" gives
        // "COURIER" and maps to the fixed font file. A name such as "Arial" gives "Arial.FON"
        // instead.
        if (Borland.Delphi.Units.System.LStrCmp(Borland.Vcl.Units.SysUtils.AnsiUpperCase(Borland.Delphi.Units.System.SysCopy(StyleName, 1, 7)), "COURIER") == 0)
        {
          Result = "Coure.fon";
        }
        else
        {
          Result = System.String.Concat(StyleName, ".FON");
        }
      }
      return Result;
    }
		#endregion

    //------------------------------------
    //------------------------------------
    [System.ComponentModel.Browsable(false)]
    public System.String           Name
    {
       get { System.String Result = StyleName; return Result; }
       set { StyleName = value; }
    }

    //----
    [System.ComponentModel.Browsable(false)]
    public System.String           FontFileName
    {
       // Reading gives the resolved name, but writing stores the raw value. After setting an empty
       // string, the getter still returns a name derived from Name.
       get { System.String Result = ResolveFontFileName(); return Result; }
       set { FontFileName2 = value; }
    }

    //----
    [System.ComponentModel.Browsable(false)]
    public Borland.Vcl.TFontStyles           Styles
    {
       get { Borland.Vcl.TFontStyles Result = Styles2; return Result; }
       set { Styles2 = value; }
    }

		//----
    //------------------------------------
    public TDXFStyle() : base()
    {
      StyleName = "";
      FontFileName2 = "";
      Styles2 = default(Borland.Vcl.TFontStyles);
    }

    //----
    public TDXFStyle(System.String AName, System.String AFontFileName, Borland.Vcl.TFontStyles AStyles) : this()
    {
      // Runs after the default constructor has blanked every field, so each argument goes through
      // its property setter.
      Name = AName;
      FontFileName = AFontFileName;
      Styles = AStyles;
    }
		#region Methods
		
		/// <summary>
		/// These members forward Delphi object-model calls such as Free, class name and class-type
		/// queries, method lookup and dispatch to TObjectHelper.
		/// </summary>
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
		public Borland.Delphi.ClassReference ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.String ClassName(DXFStyleRef Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Boolean ClassNameIs(DXFStyleRef Self, System.String Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
		public static Borland.Delphi.ClassReference ClassParent(DXFStyleRef Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(DXFStyleRef Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Boolean InheritsFrom(DXFStyleRef Self, Borland.Delphi.ClassReference AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(DXFStyleRef Self, System.String AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.String MethodName(DXFStyleRef Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		public System.Object FieldAddress(System.String AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref System.Object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		#endregion
	}



  [Borland.Delphi.TUnitNameAttribute("DXFFileClass")]
  public class TDXFStyles : Borland.Vcl.TObjectList
  {
		#region Methods
    internal TDXFStyle GetStyle(System.Int32 Index)
    {
      // The 'as' cast gives null when the slot holds an object that is not a TDXFStyle.
      TDXFStyle Result = base.Get(Index) as TDXFStyle;
      return Result;
    }
    internal void SetStyle(System.Int32 Index, TDXFStyle /*const*/ Item)
    {
      base.Put(Index, Item);
    }
		#endregion

    //------------------------------------
    [System.Runtime.CompilerServices.IndexerName("Items")]
    [System.ComponentModel.Browsable(false)]
    public TDXFStyle this[System.Int32 Index]
    {
      get { TDXFStyle Result = GetStyle(Index); return Result; }
      set { SetStyle(Index, value); }
    }

    //----
		#region Methods
    public TDXFStyle Locate(System.String AFontFileName, Borland.Vcl.TFontStyles AStyles)
    {
      int i;
      TDXFStyle Result = null;
      // With Count 0, VAR1 is -1, so the loop is skipped. With Count 3, VAR1 is raised to 3 and i
      // runs 0, 1 and 2.
      int VAR1 = Count - 1;
      i = 0;
      if (VAR1 >= i)
      {
        VAR1++;
        do
        {
          // Compares the raw stored name, not the resolved FontFileName. A style created with an
          // empty font file name only matches an empty AFontFileName.
          if (Borland.Vcl.Units.SysUtils.AnsiCompareText(this[i].FontFileName2, AFontFileName) == 0 && this[i].Styles == AStyles)
          {
            Result = this[i];
            break;
          }
          i++;
        }
        while (! (i == VAR1));
      }
      return Result;
    }//end of Locate

    //----
		#endregion

    //------------------------------------
    public TDXFStyles() : base()
    {
    }
    public TDXFStyles(System.Boolean AOwnsObjects) : base(AOwnsObjects)
    {
    }
  }



  [Borland.Delphi.TUnitNameAttribute("DXFFileClass")]
  public class TDXFPointEntity : TDXFEntity
  {
    internal System.Double    CoordX;
    internal System.Double    CoordY;
    internal System.Double    CoordZ;
		
		#region Methods
    //------------------------------------
    [System.ComponentModel.Browsable(false)]
    public System.Double    X
    {
       get { System.Double Result = CoordX; return Result; }
    }

    //----
    [System.ComponentModel.Browsable(false)]
    public System.Double    Y
    {
       get { System.Double Result = CoordY; return Result; }
    }

    //----
    [System.ComponentModel.Browsable(false)]
    public System.Double    Z
    {
       get { System.Double Result = CoordZ; return Result; }
    }

		//----
    //------------------------------------
    public TDXFPointEntity(System.String ALayer, int AColour, double AX, double AY, double AZ) : base(ALayer, AColour)
    {
      CoordX = AX;
      CoordY = AY;
      CoordZ = AZ;
    }

    //----
    public override void SaveToFile(ref Borland.Delphi.Text F, distance_units_type OutputUnits)
    {
      // Group code 0 with the entity name opens the DXF entity record, so it must come before the
      // base fields and the coordinates.
      DXFFileClass.Units.DXFFileClass.WriteIntAndText(ref F, 0, "POINT");
      base.SaveToFile(ref F, OutputUnits);
      DXFFileClass.Units.DXFFileClass.WriteCoordinates(ref F, 0, CoordX, CoordY, CoordZ, OutputUnits);
    }

    //----
    public override void CalculateExtents(ref double EMinX, ref double EMinY, ref double EMinZ, ref double EMaxX, ref double EMaxY, ref double EMaxZ)
    {
      // A point's box collapses to the point itself. The passed values are replaced, not widened,
      // so combining extents over many entities is left to the caller.
      EMinX = CoordX;
      EMinY = CoordY;
      EMinZ = CoordZ;
      EMaxX = CoordX;
      EMaxY = CoordY;
      EMaxZ = CoordZ;
    }

    //----
    public override TDXFEntityTypes EntityType()
    {
      TDXFEntityTypes Result = TDXFEntityTypes.detPoint;
      return Result;
    }

    //----
    public override void ConvertTo2D()
    {
      // The null-real sentinel in Z is what Is3D tests, so after this call Is3D returns false.
      CoordZ = Pas_DECL.Units.Pas_DECL.nullreal;
    }

    //----
    public override bool Is3D()
    {
      bool Result = CoordZ != Pas_DECL.Units.Pas_DECL.nullreal;
      return Result;
    }

    //----
    public override double GetInitialHeight()
    {
      // After ConvertTo2D, this returns the null-real sentinel rather than a height.
      double Result = Z;
      return Result;
    }

		//----
		#endregion
	}

}

/*
 * Defines DXF output entities for a triangular 3DFACE and typed entity lists. A face keeps three
 * vertices, where a Z equal to the nullreal sentinel marks it as 2-D. It writes itself as a
 * record, reports its bounding box, and can drop its heights. TDXFEntityList narrows an object
 * list to TDXFEntity items. The polyline variant checks each added item against its owning
 * polyline so that 2-D and 3-D parts are not mixed.
 */
using Borland.Delphi;
using Pas_DECL.Units;

namespace DXFFileClass
{
  public class TDXF3DFaceEntity: TDXFEntity {
    internal double X1;
    internal double Y1;
    internal double Z1;
    internal double X2;
    internal double Y2;
    internal double Z2;
    internal double X3;
    internal double Y3;
    internal double Z3;
    
    public TDXF3DFaceEntity([System.Runtime.InteropServices.In] string ALayer, System.Int32 AColour, System.Double AX1, System.Double AY1, System.Double AZ1, System.Double AX2, System.Double AY2, System.Double AZ2, System.Double AX3, System.Double AY3, System.Double AZ3) : base(ALayer, AColour) {
      // A face built with any Z equal to nullreal fails this assertion, so a new face starts out
      // 3-D by Is3D's test.
      if ((AZ1 == Pas_DECL.Units.Pas_DECL.nullreal) || (AZ2 == Pas_DECL.Units.Pas_DECL.nullreal) || (AZ3 == Pas_DECL.Units.Pas_DECL.nullreal))
        Borland.Delphi.Units.System.Assert("TDXF3DFaceEntity must be 3-D", "C:\\Dev v7.6-CYRAREX\\libraries\\dxfio\\DXFFileClass.pas", 1600);
      this.X1 = AX1;
      this.Y1 = AY1;
      this.Z1 = AZ1;
      this.X2 = AX2;
      this.Y2 = AY2;
      this.Z2 = AZ2;
      this.X3 = AX3;
      this.Y3 = AY3;
      this.Z3 = AZ3;
    }
    
    public override void SaveToFile(ref Borland.Delphi.Text F, Pas_DECL.distance_units_type OutputUnits) {
      // The entity name goes first, then the shared fields written by the base class, then the
      // corners, in that order.
      DXFFileClass.Units.DXFFileClass.WriteIntAndText(ref F, 0, "3DFACE");
      base.SaveToFile(ref F, OutputUnits);
      DXFFileClass.Units.DXFFileClass.WriteCoordinates(ref F, 0, this.X1, this.Y1, this.Z1, OutputUnits);
      DXFFileClass.Units.DXFFileClass.WriteCoordinates(ref F, 1, this.X2, this.Y2, this.Z2, OutputUnits);
      DXFFileClass.Units.DXFFileClass.WriteCoordinates(ref F, 2, this.X3, this.Y3, this.Z3, OutputUnits);
      // Corner index 3 repeats the third vertex because the face has only three distinct points.
      DXFFileClass.Units.DXFFileClass.WriteCoordinates(ref F, 3, this.X3, this.Y3, this.Z3, OutputUnits);
    }
    
    /// <summary>
    /// The six outputs are overwritten with this face's own bounds, not merged with the values
    /// passed in. A caller that wants a combined box must fold them in itself. Each axis takes the
    /// smaller and then the larger of three values: X1=5, X2=2, X3=9 gives EMinX=2 and EMaxX=9.
    /// When two values are equal, the else branch picks the second, which has the same value.
    /// </summary>
    public override void CalculateExtents(ref System.Double EMinX, ref System.Double EMinY, ref System.Double EMinZ, ref System.Double EMaxX, ref System.Double EMaxY, ref System.Double EMaxZ) {
      double value1; double value2; double value3; double value4; double value5; double value6;
      
      value1 = this.X1;
      value4 = this.X2;
      if (value1 < value4)
        value2 = value1;
      else
        value2 = value4;
      value6 = this.X3;
      if (value2 < value6)
        value3 = value2;
      else
        value3 = value6;
      EMinX = value3;
      value5 = this.Y1;
      value6 = this.Y2;
      if (value5 < value6)
        value4 = value5;
      else
        value4 = value6;
      value3 = this.Y3;
      if (value4 < value3)
        value5 = value4;
      else
        value5 = value3;
      EMinY = value5;
      value2 = this.Z1;
      value5 = this.Z2;
      if (value2 < value5)
        value1 = value2;
      else
        value1 = value5;
      value4 = this.Z3;
      if (value1 < value4)
        value6 = value1;
      else
        value6 = value4;
      EMinZ = value6;
      value2 = this.X1;
      value5 = this.X2;
      if (value2 > value5)
        value1 = value2;
      else
        value1 = value5;
      value4 = this.X3;
      if (value1 > value4)
        value3 = value1;
      else
        value3 = value4;
      EMaxX = value3;
      value5 = this.Y1;
      value4 = this.Y2;
      if (value5 > value4)
        value2 = value5;
      else
        value2 = value4;
      value3 = this.Y3;
      if (value2 > value3)
        value4 = value2;
      else
        value4 = value3;
      EMaxY = value4;
      value1 = this.Z1;
      value4 = this.Z2;
      if (value1 > value4)
        value5 = value1;
      else
        value5 = value4;
      value3 = this.Z3;
      if (value5 > value3)
        value6 = value5;
      else
        value6 = value3;
      EMaxZ = value6;
    }
    public override TDXFEntityTypes EntityType()   {
      TDXFEntityTypes result;
      
      result = TDXFEntityTypes.det3DFace;
      return result;
    }
    
    /// <summary>
    /// After this call Is3D returns false and GetInitialHeight returns nullreal. The X and Y values
    /// are kept.
    /// </summary>
    public override void ConvertTo2D() {
      this.Z1 = Pas_DECL.Units.Pas_DECL.nullreal;
      this.Z2 = Pas_DECL.Units.Pas_DECL.nullreal;
      this.Z3 = Pas_DECL.Units.Pas_DECL.nullreal;
    }
    public override System.Boolean Is3D()       {
      bool result;
      int i;
      
      // One nullreal Z is enough to make the face count as 2-D, matching the constructor's check.
      if ((this.Z1 == Pas_DECL.Units.Pas_DECL.nullreal) || (this.Z2 == Pas_DECL.Units.Pas_DECL.nullreal) || (this.Z3 == Pas_DECL.Units.Pas_DECL.nullreal))
        i = 0;
      else
        i = 1;
      result = i != 0;
      return result;
    }
			
    public override double GetInitialHeight()
      {
        double result;
        
        // Only the first vertex's Z is reported, even when the three heights differ.
        result = this.Z1;
        return result;
      }
  }

  public class TDXFEntityList: EnhancedObjectList.TEnhancedObjectList {
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
    protected internal override Borland.Delphi.ClassReference GetExpectedObjectType() {
      Borland.Delphi.ClassReference result;
      
      // The list reports TDXFEntity's class reference as the type it expects its items to have.
      result = DXFFileClass.TDXFEntity.DXFEntityClassRef.Instance;
      return result;
    }
    protected internal DXFFileClass.TDXFEntity Get(System.Int32 Index) {
      // The "as" cast yields null for a stored object that is not a TDXFEntity, instead of
      // throwing.
      DXFFileClass.TDXFEntity result = base.Get(Index) as DXFFileClass.TDXFEntity;
      return result;
    }
    protected internal virtual void Put(System.Int32 Index, [System.Runtime.InteropServices.In] DXFFileClass.TDXFEntity Value) {
      base.Put(Index, Value);
    }
    [System.Runtime.CompilerServices.IndexerName("Items")]
    [System.ComponentModel.Browsable(false)]
    public DXFFileClass.TDXFEntity this[System.Int32 Index] {
      get {
        DXFFileClass.TDXFEntity result;
        
        result = Get(Index);
        return result;
      }
      [param: System.Runtime.InteropServices.In]
      set {
        Put(Index, value);
      }
    }
    public TDXFEntityList()    : base() {
    }
    public TDXFEntityList(System.Boolean AOwnsObjects)    : base(AOwnsObjects) {
    }
  }


  public class TDXFPolyLineEntityList: TDXFEntityList {
    /// <summary>
    /// This is the owning polyline, set by the constructor. Once the list holds items, each later
    /// add calls its Is3D, so it must not be null by then.
    /// </summary>
    internal TDXFPolyLineEntity PolyLine;
    protected internal override void DoItemAdded(System.Object AObject) { base.DoItemAdded(AObject);
      // Only line entities, and arc entities whose Is3DArc is false, get past this assertion.
      if (!(AObject is TDXFLineEntity))
        if (!(AObject is TDXFArcEntity) || ((TDXFArcEntity)AObject).Is3DArc)
          Borland.Delphi.Units.System.Assert("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\dxfio\\DXFFileClass.pas", 1212);
      // Each new item is compared with the owning polyline's Is3D, not with items already in the
      // list.
      if ((Count() != 0) && ((AObject as TDXFEntity).Is3D() != this.PolyLine.Is3D()))
        Borland.Delphi.Units.System.Assert("Mix of 2-D and 3-D entities in a TDXFPolyLineEntityList", "C:\\Dev v7.6-CYRAREX\\libraries\\dxfio\\DXFFileClass.pas", 1217);
        }
    
    public TDXFPolyLineEntityList(TDXFPolyLineEntity AOwner) : base() {
      this.PolyLine = AOwner;
    }
  }
}

/*
 * Collects triangles as flat triples of vertices and turns them into a TIN model only when the TTM
 * property is read. AddTriangle rejects NaN or out-of-range heights, appends three vertices and
 * clears ModelBuilt. FormTTM rebuilds only while ModelBuilt is false. It clears the model, sizes
 * its point search from the vertex limits, adds each triple as a triangle, and then builds links,
 * edges, start points and sizes in that order. Clear resets both the model and the vertex list,
 * rebuilding them if clearing fails. Dispose frees both once.
 */
namespace NFFTINAccumulator
{
  using System;
  using System.ComponentModel;
  using MivaDex;
  using Borland.Delphi;


  [Borland.Delphi.TUnitNameAttribute("NFFTINAccumulator")]
  public partial class TNFFTriangleAccumulator : MivaDex.ITriangleAccumulator, System.IDisposable
  {
    /// <summary>
    /// False whenever triangles were added or the accumulator was cleared since the last successful
    /// build. The TTM getter uses it to skip rebuilding.
    /// </summary>
    internal bool    ModelBuilt;
    internal global::TTM.TBrimetoTINModel    Model;
    // holds the triangles until we need to create the TIN
    internal global::TTM.TTTMVertices        Vertices;
    // the name that the TTM will have
    internal System.String           ModelName2;

    //------------------------------------
    protected internal bool Disposed_;
    /// <summary>
    /// Counts entries in the vertex list, which keeps its count even after a build has set the
    /// entries to null.
    /// </summary>
    protected internal bool IsAnythingAccumulated()
    {
      bool Result = Vertices.Count > 0;
      return Result;
    }

    //------------------------------------
    protected internal bool FormTTM()
    {
      int i;
      global::TTM.TBrimetoTINModel ttm;
      int VAR2;
      
      // The result is true when no rebuild was needed or the build succeeded. It is false when a
      // non-assertion exception was caught.
      bool Result = true;
      double minx = 0, miny = 0, minz = 0, maxx = 0, maxy = 0, maxz = default(double);
      if ( !ModelBuilt ) 
      {
        try
        {
          Model.Clear();
          Model.ModelName = ModelName2;
          Vertices.GetLimits(ref minx, ref miny, ref minz, ref maxx, ref maxy, ref maxz);
          // The search grid is sized from the accumulated limits and the total vertex count before
          // any point is added.
          Model.Vertices.InitPointSearch(minx, miny, maxx, maxy, Vertices.Count);
          // Every three consecutive entries form one triangle, so a leftover vertex fails the
          // assertion.
          if ( (Vertices.Count % 3) != 0 )
          {
            Borland.Delphi.Units.System.Assert(false, "Number of vertices in triangle accumulator vertex list must be a multiple of three");
          }
          // With 6 vertices, VAR2 is 1, then raised to 2, so i runs 0 and 1. With none, VAR2 is -1
          // and no triangle is added.
          VAR2 = Vertices.Count / 3 - 1;
          i = 0;
          if ( VAR2 >= i )
          {
            VAR2++;
            do
            {
              ttm = Model;
              // AddPoint is called on the model's vertex list for each corner, and the three
              // results are passed to AddTriangle.
              ttm.Triangles.AddTriangle(ttm.Vertices.AddPoint((Vertices[3 * i] as global::TTM.TTTMVertex).X, (Vertices[3 * i] as global::TTM.TTTMVertex).Y, (Vertices[3 * i] as global::TTM.TTTMVertex).Z), ttm.Vertices.AddPoint((Vertices[3 * i + 1] as global::TTM.TTTMVertex).X, (Vertices[3 * i + 1] as global::TTM.TTTMVertex).Y, (Vertices[3 * i + 1] as global::TTM.TTTMVertex).Z), ttm.Vertices.AddPoint((Vertices[3 * i + 2] as global::TTM.TTTMVertex).X, (Vertices[3 * i + 2] as global::TTM.TTTMVertex).Y, (Vertices[3 * i + 2] as global::TTM.TTTMVertex).Z));
              // Each entry is set to null once it is copied into the model. The list keeps its
              // count.
              Vertices[3 * i] = null;
              Vertices[3 * i + 1] = null;
              Vertices[3 * i + 2] = null;
              i++;
            }
            while (! (i == VAR2));
          }
          // These steps run after every triangle is in place, in this order.
          Model.BuildTriangleLinks();
          Model.BuildEdgeList();
          Model.BuildStartPointList();
          Model.SetUpSizes();
          ModelBuilt = true;
        }
        catch (Borland.Delphi.EAssertionFailed AssertEx)
        {
          Borland.Delphi.Units.System.__Error = AssertEx;
          throw;
        }
        catch (System.Exception Ex)
        {
          Borland.Delphi.Units.System.__Error = Ex;
          Result = false;
          Borland.Delphi.Units.System.__Error = null;
        }
      }
      return Result;
    }

    //------------------------------------
    protected internal global::TTM.TBrimetoTINModel GetTTM()
    {
      global::TTM.TBrimetoTINModel Result;
      // The result of FormTTM is ignored, so a failed build still returns the model as it stands.
      FormTTM();
      Result = Model;
      return Result;
    }

    //------------------------------------
    public System.String GetModelName()
    {
      System.String Result = ModelName2;
      return Result;
    }

    //------------------------------------
    public void SetModelName(System.String Value)
    {
      ModelName2 = Value;
    }

    //------------------------------------
    //------------------------------------
    [System.ComponentModel.Browsable(false)]
    public System.String                       ModelName
    {
       get { System.String Result = GetModelName(); return Result; }
       set { SetModelName( value ); }
    }

    //----
    [System.ComponentModel.Browsable(false)]
    public global::TTM.TBrimetoTINModel                TTM
    {
       get { global::TTM.TBrimetoTINModel Result = GetTTM(); return Result; }
    }

		//----
    //------------------------------------
    public TNFFTriangleAccumulator() : base()
    {
      Model = new global::TTM.TBrimetoTINModel();
      Vertices = new global::TTM.TTTMVertices();
    }

    //------------------------------------
    public virtual void Dispose()
    {
      // The Disposed_ flag makes a second call do nothing.
      if ( !Disposed_ ) 
      {
        Model.Free();
        Vertices.Free();
        Disposed_ = true;
      }
    }

    //----
    public void Clear()
    {
      try
      {
        ModelBuilt = false;
        Model.Clear();
        Vertices.Clear();
      }
      catch (System.Exception E)
      {
        System.Object LocalE = (E is System.Runtime.CompilerServices.RuntimeWrappedException) ? ((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E;
        Borland.Delphi.Units.System.__Error = LocalE;
        Model.Free();
        Vertices.Free();
        Model = new global::TTM.TBrimetoTINModel();
        Vertices = new global::TTM.TTTMVertices();
        Borland.Delphi.Units.System.__Error = null;
      }
    }

    //----
    public System.Boolean AddTriangle(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3)
    {
      System.Boolean Result = true;
      // Cleared even when the triangle is rejected, so the next read of TTM rebuilds.
      ModelBuilt = false;
      // The float limits widen exactly to ±10000. A height of 10000.5 or NaN in any corner rejects
      // the whole triangle and returns false.
      if ( Double.IsNaN(z1) || z1 > 10000.0f || z1 < -10000.0f || Double.IsNaN(z2) || z2 > 10000.0f || z2 < -10000.0f || Double.IsNaN(z3) || z3 > 10000.0f || z3 < -10000.0f ) 
      {
        Result = false;
      }
      else
      {
        try
        {
          // An exception partway through can leave one or two vertices of this triangle in the
          // list. FormTTM's multiple-of-three check then fails.
          Vertices.Add(new global::TTM.TTTMVertex(x1, y1, z1));
          Vertices.Add(new global::TTM.TTTMVertex(x2, y2, z2));
          Vertices.Add(new global::TTM.TTTMVertex(x3, y3, z3));
        }
        catch (Borland.Delphi.EAssertionFailed AssertEx)
        {
          Borland.Delphi.Units.System.__Error = AssertEx;
          throw;
        }
        catch (System.Exception Ex)
        {
          System.Object LocalEx = (Ex is System.Runtime.CompilerServices.RuntimeWrappedException) ? ((System.Runtime.CompilerServices.RuntimeWrappedException)Ex).WrappedException : Ex;
          Borland.Delphi.Units.System.__Error = LocalEx;
          Result = false;
          Borland.Delphi.Units.System.__Error = null;
        }
      }
      return Result;
    }

    //----
		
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
		public static System.String ClassName(TriangleAccumulatorRef Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Boolean ClassNameIs(TriangleAccumulatorRef Self, System.String Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
		public static Borland.Delphi.ClassReference ClassParent(TriangleAccumulatorRef Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(TriangleAccumulatorRef Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Boolean InheritsFrom(TriangleAccumulatorRef Self, Borland.Delphi.ClassReference AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TriangleAccumulatorRef Self, System.String AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.String MethodName(TriangleAccumulatorRef Self, System.Reflection.MemberInfo ACode)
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


	}

}

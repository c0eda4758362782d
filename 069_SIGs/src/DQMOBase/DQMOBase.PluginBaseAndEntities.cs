/*
 * Defines the abstract base for plugin entity handlers, together with typed entity lists and the
 * line and arc entity types. A plugin creates its own TDQMPluginEtyList in its constructor.
 * Setting EntityType publishes that list into the entity manager's EntityStores slot for that
 * type, so EntityManager must be assigned first. The TDQMEntityList getters check the index and
 * return null when it is out of range; most of them also report an assertion failure when the
 * stored object's class is not exactly the expected one. Line and arc entities save their point
 * references as 4-byte entity indices after the base data and read them back in the same order.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using EnhancedObjectList;

namespace DQMOBase
{
	#region TDQMPluginBase
	public abstract partial class TDQMPluginBase : IDisposable
	{
		/// <summary>
		/// Entity type this plugin handles; the property setter writes it through SetEntityType,
		/// which also registers the entity store with the manager.
		/// </summary>
		protected internal DQMtype.entity_type FEntityType;
		
		protected internal TDQMPluginMorphType FMorphType;
		
		protected internal int FSearchPrecedence;
		
		protected internal TPluginDisplayContext FDisplayContext;
		
		protected internal TPluginDisplayContexts FDisplayContexts;
		
		/// <summary>
		/// Entities of this plugin; created by the constructor, freed by Dispose, and handed to the
		/// entity manager whenever EntityType is set.
		/// </summary>
		protected internal DQMtype.TDQMPluginEtyList FEntityStore;
		
		/// <summary>
		/// Must be assigned before EntityType is set, because SetEntityType writes into its
		/// EntityStores.
		/// </summary>
		protected internal TEntityManagerBase FEntityManager;
		
		/// <summary>
		/// Guards Dispose so the store is freed and the class map entry cleared only on the first
		/// call.
		/// </summary>
		protected internal bool Disposed_;

		[Browsable(false)]
		public bool Streaming
		{
			// Delegates to the virtual GetStreaming so subclasses can override it; the base
			// implementation returns true.
			get
			{
				bool Result = GetStreaming();
				return Result;
			}
		}

		[Browsable(false)]
		public DQMtype.entity_type EntityType
		{
			[SpecialName]
			get
			{
				DQMtype.entity_type Result = FEntityType;
				return Result;
			}
			// Goes through SetEntityType rather than the field, so every assignment also stores
			// FEntityStore into the manager's slot for the new type.
			[SpecialName]
			[param: In]
			set
			{
				this.SetEntityType(value);
			}
		}

		/// <summary>
		/// Reads FEntityStore through its Plugins indexer, which yields null instead of throwing
		/// for an index below zero or at or past Count.
		/// </summary>
		[IndexerName("Entities")]
		[Browsable(false)]
		public DQMtype.TDQMPluginEty this[int Index]
		{
			[SpecialName]
			get
			{
				DQMtype.TDQMPluginEty Result = getEntity(Index);
				return Result;
			}
		}

		/// <summary>
		/// Returns the same store entry as the Entities indexer; getEntity and getEntityRef both
		/// read FEntityStore at the given index.
		/// </summary>
		[SpecialName]
		public DQMtype.TDQMPluginEty get_EntitiesRef(int Index)
		{
			DQMtype.TDQMPluginEty Result = getEntityRef(Index);
			return Result;
		}

		[Browsable(false)]
		public DQMtype.TDQMPluginEtyList EntityStore
		{
			get
			{
				DQMtype.TDQMPluginEtyList Result = FEntityStore;
				return Result;
			}
		}

		[Browsable(false)]
		public TEntityManagerBase EntityManager
		{
			get
			{
				TEntityManagerBase Result = FEntityManager;
				return Result;
			}
			set
			{
				FEntityManager = value;
			}
		}

		[Browsable(false)]
		public TDQMPluginMorphType MorphType
		{
			get
			{
				TDQMPluginMorphType Result = FMorphType;
				return Result;
			}
			set
			{
				FMorphType = value;
			}
		}

		[Browsable(false)]
		public uint SearchMode
		{
			get
			{
				// Recomputed from FEntityType on every read rather than stored.
				uint Result = GetSearchMode();
				return Result;
			}
		}

		[Browsable(false)]
		public int SearchPrecedence
		{
			get
			{
				int Result = FSearchPrecedence;
				return Result;
			}
			set
			{
				FSearchPrecedence = value;
			}
		}

		[Browsable(false)]
		public TPluginDisplayContext DisplayContext
		{
			get
			{
				TPluginDisplayContext Result = FDisplayContext;
				return Result;
			}
			set
			{
				FDisplayContext = value;
			}
		}

		[Browsable(false)]
		public TPluginDisplayContexts DisplayContexts
		{
			get
			{
				TPluginDisplayContexts Result = FDisplayContexts;
				return Result;
			}
			set
			{
				FDisplayContexts = value;
			}
		}

		/// <summary>
		/// The abstract members below are the per-plugin operations a concrete subclass must
		/// supply; this class only stores shared state and wires the store to the manager.
		/// </summary>
		public abstract void DisplayEntity(mapctrls.TMapSurface MapView, [In] DQMtype.TDQMPluginEty Entity);

		public abstract void DeleteEntity([In] DQMtype.TDQMPluginEty ent);
		
		public abstract void WriteBrowseInfo(int index, TWriteStringsProc WriteStrings);
		
		public abstract void DQM_get(int index, ref DQMtype.TDQMPluginEty ent);

		public abstract DQMtype.TDQMPluginEty DQM_getref(int index);

		public abstract double DistToSqr([In] DQMtype.TDQMPluginEty ent, [In] double world_x, [In] double world_y);

		public abstract bool Inside([In] DQMtype.TDQMPluginEty ent, [In] double world_x, [In] double world_y);

		public abstract void FindQuadtreeKeys([In] DQMtype.TDQMPluginEty ent, ref DQMtype.key_list_rec key_list);
		
		public abstract int MessageQueueInterval();
		
		public abstract bool HasHeights();
		
		public abstract void AddEntityIntoModel(TDQMPluginEntityBase PluginEntity, TDQMClassBase Model, int LayerIndex);
		
		/// <summary>
		/// Stores the type first, then requires a manager: with FEntityManager null the assertion
		/// routine is called with an explanatory message. The store then replaces whatever list
		/// occupied the manager's slot for this type.
		/// </summary>
		internal void SetEntityType([In] DQMtype.entity_type by)
		{
			FEntityType = by;
			if (FEntityManager == null)
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Plugin entity manager must be set before entity type is set", "C:\\Dev v7.6-CYRAREX\\libraries\\dqmlib\\dqmobase.pas", 1430);
			}
			// The enum is cast through byte, so the slot index is the type's byte value; for
			// example, a type whose value is 12 lands in EntityStores[12].
			FEntityManager.EntityStores[(int)(byte)FEntityType] = FEntityStore;
		}
		
		/// <summary>
		/// Default for the Streaming property; subclasses override it to report false.
		/// </summary>
		protected internal virtual bool GetStreaming()
		{
			bool Result = true;
			return Result;
		}
		
		protected internal DQMtype.TDQMPluginEty getEntity(int Index)
		{
			DQMtype.TDQMPluginEty Result = FEntityStore[Index];
			return Result;
		}
		
		protected internal DQMtype.TDQMPluginEty getEntityRef(int Index)
		{
			DQMtype.TDQMPluginEty Result = FEntityStore[Index];
			return Result;
		}
		
		protected internal uint GetSearchMode()
		{
			// Subtraction binds tighter than the shift, so this is 0x8000 shifted by (type value -
			// 9). Type value 9 gives 0x8000 and 10 gives 0x10000. A uint shift uses only the low
			// five bits of the count, so value 8 gives a count of -1, masked to 31, and the set
			// bit is shifted out, giving 0.
			uint Result = 0x8000U << (sbyte)(byte)FEntityType - 9;
			return Result;
		}
		
		public TDQMPluginBase()
			: base()
		{
			// Starts with an empty store, no morph type, no display context and an empty context
			// set.
			FEntityStore = new DQMtype.TDQMPluginEtyList();
			FMorphType = TDQMPluginMorphType.mtNone;
			FDisplayContext = TPluginDisplayContext.pdcNone;
			FDisplayContexts = new TPluginDisplayContexts();
		}
		
		/// <summary>
		/// Frees the store, then scans entity types from plugin_ety1 up to but excluding
		/// triangle_ety. It clears the first DQMEntityClassMap slot whose class equals
		/// EntityClass() and stops there, so any later slot holding the same class is left in
		/// place.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				((TList)FEntityStore).Free();
				DQMtype.entity_type entity_type = DQMtype.entity_type.plugin_ety1;
				do
				{
					if (object.Equals((object)DQMtype.Units.DQMtype.DQMEntityClassMap[(int)(byte)entity_type], (object)EntityClass()))
					{
						DQMtype.Units.DQMtype.DQMEntityClassMap[(int)(byte)entity_type] = null;
						break;
					}
					// Increments through byte so the loop visits enum values in numeric order
					// until it reaches triangle_ety.
					entity_type = (DQMtype.entity_type)(byte)((byte)entity_type + 1);
				} while (entity_type != DQMtype.entity_type.triangle_ety);
				Disposed_ = true;
			}
		}
		
		public virtual bool GetVisible([In] DQMtype.TDQMPluginEty ent)
		{
			// An entity counts as visible unless bit 0x40 of its Flags is set; for example, Flags
			// 0x01 gives true and Flags 0x41 gives false.
			bool Result = (ent.Flags & 0x40) == 0;
			return Result;
		}
		
		/// <summary>
		/// Free and the helpers below forward to TObjectHelper; the static ones take a
		/// PluginBaseClassRef, so they answer for a plugin class rather than an instance.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		public ClassReference ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		public static string ClassName(TDQMPluginBase.PluginBaseClassRef Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		public static bool ClassNameIs(TDQMPluginBase.PluginBaseClassRef Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		public static ClassReference ClassParent(TDQMPluginBase.PluginBaseClassRef Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		public static Type ClassInfo(TDQMPluginBase.PluginBaseClassRef Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		public static bool InheritsFrom(TDQMPluginBase.PluginBaseClassRef Self, ClassReference AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		public static System.Reflection.MemberInfo MethodAddress(TDQMPluginBase.PluginBaseClassRef Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		public static string MethodName(TDQMPluginBase.PluginBaseClassRef Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	#endregion
}
namespace DQMtype
{
	#region TDQMPluginEtyList
	/// <summary>
	/// Typed view of an entity list whose Plugins indexer goes through GetPlugin and PutPlugin.
	/// </summary>
	public class TDQMPluginEtyList : TDQMEntityList
	{
		[IndexerName("Plugins")]
		[Browsable(false)]
		public TDQMPluginEty this[int Index]
		{
			[SpecialName]
			get
			{
				TDQMPluginEty Result = GetPlugin(Index);
				return Result;
			}
			[SpecialName]
			[param: In]
			set
			{
				PutPlugin(Index, value);
			}
		}
		
		public TDQMPluginEtyList()
			: base()
		{
		}
		
		public TDQMPluginEtyList(bool AOwnsObjects)
			: base(AOwnsObjects)
		{
		}
	}
	#endregion
	
	#region TDQMEntityList
	/// <summary>
	/// Object list of entities that adds typed, range-checked getters and keeps a null placeholder
	/// after Clear.
	/// </summary>
	public class TDQMEntityList : TEnhancedObjectList
	{
		/// <summary>
		/// Read by Clear; while elsDestroying is set, Clear leaves the list fully empty.
		/// </summary>
		internal TDQMEntityListStates StateFlags;

		[IndexerName("Items")]
		[Browsable(false)]
		public new TDQMEntityBase this[int Index]
		{
			get
			{
				TDQMEntityBase Result = Get(Index);
				return Result;
			}
			set
			{
				Put(Index, value);
			}
		}

		/// <summary>
		/// Indexes outside 0..Count-1 give null instead of an exception, and an entry that is not a
		/// TDQMEntityBase also gives null.
		/// </summary>
		protected internal TDQMEntityBase Get(int Index)
		{
			TDQMEntityBase Result;
			if (Index >= 0 && Index < Count())
			{
				Result = (base.Get(Index) as TDQMEntityBase);
			}
			else
			{
				Result = null;
			}
			return Result;
		}
		
		protected internal void Put(int Index, TDQMEntityBase Value)
		{
			base.Put(Index, Value);
		}
		
		/// <summary>
		/// Besides the range check, reports an assertion failure when the entry's class is not
		/// exactly the registered point class, so an instance of a subclass is rejected.
		/// </summary>
		protected internal TDQMPointEty GetPoint(int Index)
		{
			TDQMPointEty Result;
			if (Index >= 0 && Index < Count())
			{
				Result = (base.Get(Index) as TDQMPointEty);
			}
			else
			{
				Result = null;
			}
			if (Result != null && !object.Equals((object)Result.ClassType(), (object)TDQMPointEty.PointEtyRegistry.aey))
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 4068);
			}
			return Result;
		}
		
		protected internal void PutPoint(int Index, TDQMPointEty Value)
		{
			base.Put(Index, Value);
		}
		
		/// <summary>
		/// Checks against the same point class reference as GetPoint, so CadPoints and Points
		/// accept exactly the same entries.
		/// </summary>
		protected internal TDQMPointEty GetCadPoint(int Index)
		{
			TDQMPointEty Result;
			if (Index >= 0 && Index < Count())
			{
				Result = (base.Get(Index) as TDQMPointEty);
			}
			else
			{
				Result = null;
			}
			if (Result != null && !object.Equals((object)Result.ClassType(), (object)TDQMPointEty.PointEtyRegistry.aey))
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 4008);
			}
			return Result;
		}
		
		protected internal void PutCadPoint(int Index, TDQMPointEty Value)
		{
			base.Put(Index, Value);
		}
		
		/// <summary>
		/// Same pattern as GetPoint, matched against the line class reference; an entry of another
		/// type becomes null through the as cast before the check.
		/// </summary>
		protected internal TDQMLineEty GetLine(int Index)
		{
			TDQMLineEty Result;
			if (Index >= 0 && Index < Count())
			{
				Result = (base.Get(Index) as TDQMLineEty);
			}
			else
			{
				Result = null;
			}
			if (Result != null && !object.Equals((object)Result.ClassType(), (object)TDQMLineEty.LineEtyClassRef.LineEtyInstance))
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 4035);
			}
			return Result;
		}
		
		protected internal void PutLine(int Index, TDQMLineEty Value)
		{
			base.Put(Index, Value);
		}
		
		/// <summary>
		/// Same pattern, matched against the arc class reference.
		/// </summary>
		protected internal TDQMArcEty GetArc(int Index)
		{
			TDQMArcEty Result;
			if (Index >= 0 && Index < Count())
			{
				Result = (base.Get(Index) as TDQMArcEty);
			}
			else
			{
				Result = null;
			}
			if (Result != null && !object.Equals((object)Result.ClassType(), (object)TDQMArcEty.ArcEtyClassRef.ArcEtyInstance))
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 3997);
			}
			return Result;
		}
		
		protected internal void PutArc(int Index, TDQMArcEty Value)
		{
			base.Put(Index, Value);
		}
		
		/// <summary>
		/// Same pattern, matched against the curve class reference.
		/// </summary>
		protected internal TDQMCurveEty GetCurve(int Index)
		{
			TDQMCurveEty Result;
			if (Index >= 0 && Index < Count())
			{
				Result = (base.Get(Index) as TDQMCurveEty);
			}
			else
			{
				Result = null;
			}
			if (Result != null && !object.Equals((object)Result.ClassType(), (object)TDQMCurveEty.CurveEtyClassRef.CurveEtyInstance))
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 4019);
			}
			return Result;
		}
		
		protected internal void PutCurve(int Index, TDQMCurveEty Value)
		{
			base.Put(Index, Value);
		}
		
		/// <summary>
		/// Same pattern, matched against the text class reference.
		/// </summary>
		protected internal TDQMTextEty GetText(int Index)
		{
			TDQMTextEty Result;
			if (Index >= 0 && Index < Count())
			{
				Result = (base.Get(Index) as TDQMTextEty);
			}
			else
			{
				Result = null;
			}
			if (Result != null && !object.Equals((object)Result.ClassType(), (object)TDQMTextEty.TextEtyClassRef.TextEtyInstance))
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 4090);
			}
			return Result;
		}
		
		protected internal void PutText(int Index, TDQMTextEty Value)
		{
			base.Put(Index, Value);
		}
		
		/// <summary>
		/// Same pattern, matched against the ray class reference.
		/// </summary>
		protected internal TDQMRayEty GetRay(int Index)
		{
			TDQMRayEty Result;
			if (Index >= 0 && Index < Count())
			{
				Result = (base.Get(Index) as TDQMRayEty);
			}
			else
			{
				Result = null;
			}
			if (Result != null && !object.Equals((object)Result.ClassType(), (object)TDQMRayEty.RayEtyClassRef.RayEtyInstance))
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 4079);
			}
			return Result;
		}
		
		protected internal void PutRay(int Index, TDQMRayEty Value)
		{
			base.Put(Index, Value);
		}
		
		/// <summary>
		/// Same pattern, matched against the list entity class reference.
		/// </summary>
		protected internal TDQMListEty GetList(int Index)
		{
			TDQMListEty Result;
			if (Index >= 0 && Index < Count())
			{
				Result = (base.Get(Index) as TDQMListEty);
			}
			else
			{
				Result = null;
			}
			if (Result != null && !object.Equals((object)Result.ClassType(), (object)TDQMListEty.ListEtyClassRef.ListEtyInstance))
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 4046);
			}
			return Result;
		}
		
		protected internal void PutList(int Index, TDQMListEty Value)
		{
			base.Put(Index, Value);
		}
		
		/// <summary>
		/// Same pattern, matched against the triangle class reference.
		/// </summary>
		protected internal TDQMTriangleEty GetTri(int Index)
		{
			TDQMTriangleEty Result;
			if (Index >= 0 && Index < Count())
			{
				Result = (base.Get(Index) as TDQMTriangleEty);
			}
			else
			{
				Result = null;
			}
			if (Result != null && !object.Equals((object)Result.ClassType(), (object)TDQMTriangleEty.TriangleEtyClassRef.TriangleEtyInstance))
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 4101);
			}
			return Result;
		}
		
		protected internal void PutTri(int Index, TDQMTriangleEty Value)
		{
			base.Put(Index, Value);
		}
		
		/// <summary>
		/// Returns the entry cast to TDQMPluginEty, or null when the index is out of range or the
		/// entry is of another type.
		/// </summary>
		protected internal TDQMPluginEty GetPlugin(int Index)
		{
			TDQMPluginEty Result;
			if (Index >= 0 && Index < Count())
			{
				Result = (base.Get(Index) as TDQMPluginEty);
			}
			else
			{
				Result = null;
			}
			if (Result != null && Result == null)
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 4057);
			}
			return Result;
		}
		
		protected internal void PutPlugin(int Index, [In] TDQMPluginEty Value)
		{
			base.Put(Index, Value);
		}
		
		/// <summary>
		/// Reports the base entity class as the element type for TEnhancedObjectList.
		/// </summary>
		protected internal override ClassReference GetExpectedObjectType()
		{
			ClassReference Result = TDQMEntityBase.EntityClassRef.EntityInstance;
			return Result;
		}
		
		/// <summary>
		/// After clearing, a single null entry is added back unless the list is being destroyed, so
		/// a cleared list has Count 1 and NonNilEntries 0.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			if ((this.StateFlags & TDQMEntityListStates.elsDestroying) == default(TDQMEntityListStates))
			{
				base.Add(null);
			}
		}
		
		/// <summary>
		/// Counts the entries that are not null; for example, [null, a, null, b] gives 2, and an
		/// empty list gives 0 because limit starts at -1 and the loop is skipped.
		/// </summary>
		public int NonNilEntries()
		{
			int Result = 0;
			int limit = Count() - 1;
			int index = 0;
			if (limit >= index)
			{
				// Turns the inclusive upper index into an exclusive bound for the do-while test.
				limit++;
				do
				{
					if (this[index] != null)
					{
						Result++;
					}
					index++;
				} while (index != limit);
			}
			return Result;
		}
		
		public bool AnyNonNilEntries()
		{
			// Returns at the first non-null entry, so it is cheaper than comparing NonNilEntries
			// with zero.
			int limit = Count();
			for (int index = 0; index < limit; index++)
			{
				if (this[index] != null)
				{
					return true;
				}
			}
			return false;
		}
		
		public TDQMEntityList()
			: base()
		{
			this.StateFlags = default(TDQMEntityListStates);
		}
		
		public TDQMEntityList(bool AOwnsObjects)
			: base(AOwnsObjects)
		{
			this.StateFlags = default(TDQMEntityListStates);
		}
	}
	#endregion
	
	#region TDQMLineEty
	public partial class TDQMLineEty : TDQMEntityBase
	{
		/// <summary>
		/// The two end points are held as shared references, and each one can be set through Pt1
		/// and Pt2 only while it is still null.
		/// </summary>
		internal TDQMPointEty firstPoint;
		internal TDQMPointEty secondPoint;
		/// <summary>
		/// Reports an assertion failure if a first point is already set, or if the new point has
		/// DB_ptid 0; a null argument fails the null-conditional comparison and passes.
		/// </summary>
		internal void SetFirstPoint2([In] TDQMPointEty ptnr)
		{
			if (firstPoint != null)
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 3185);
			}
			if (ptnr?.DB_ptid == 0L)
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 3188);
			}
			firstPoint = ptnr;
		}
		
		/// <summary>
		/// Same set-once and DB_ptid rules as SetFirstPoint2, applied to the second point.
		/// </summary>
		internal void SetSecondPoint2([In] TDQMPointEty ptnr)
		{
			if (secondPoint != null)
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 3195);
			}
			if (ptnr?.DB_ptid == 0L)
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 3198);
			}
			secondPoint = ptnr;
		}
		
		protected internal override TDQMPointEty GetFirstPt()
		{
			TDQMPointEty Result = firstPoint;
			return Result;
		}
		
		protected internal override TDQMPointEty GetSecondPt()
		{
			TDQMPointEty Result = secondPoint;
			return Result;
		}
		
		protected internal override DQMtype.entity_type GetEntityType()
		{
			DQMtype.entity_type Result = DQMtype.entity_type.line_ety;
			return Result;
		}
		
		[Browsable(false)]
		public TDQMPointEty Pt1
		{
			[SpecialName]
			get
			{
				TDQMPointEty Result = firstPoint;
				return Result;
			}
			[SpecialName]
			[param: In]
			set
			{
				this.SetFirstPoint2(value);
			}
		}

		[Browsable(false)]
		public TDQMPointEty Pt2
		{
			[SpecialName]
			get
			{
				TDQMPointEty Result = secondPoint;
				return Result;
			}
			[SpecialName]
			[param: In]
			set
			{
				this.SetSecondPoint2(value);
			}
		}
		
		public TDQMLineEty()
			: base()
		{
			firstPoint = null;
			secondPoint = null;
		}
		
		public override void Dispose()
		{
			if (!Disposed_)
			{
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Requires a TDQMLineEty source; the point fields are written directly, so the set-once
		/// checks of Pt1 and Pt2 do not apply here.
		/// </summary>
		public override void Assign(TDQMEntityBase Source)
		{
			if (!(Source is TDQMLineEty))
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 3102);
			}
			TDQMLineEty SourceLine = (TDQMLineEty)Source;
			base.Assign(Source);
			// Only the references are copied, so both lines end up pointing to the same point
			// objects.
			firstPoint = SourceLine.firstPoint;
			secondPoint = SourceLine.secondPoint;
		}
		
		/// <summary>
		/// After the base data, writes the EntityIndex of each point as 4 bytes, first point then
		/// second point. Both points must be set, and the result reflects only the base save.
		/// </summary>
		public override bool SaveToStream(TStream Stream)
		{
			int num_refs = default(int);
			bool Result = base.SaveToStream(Stream);
			num_refs = firstPoint.EntityIndex;
			Stream.Write(num_refs, 4);
			num_refs = secondPoint.EntityIndex;
			Stream.Write(num_refs, 4);
			return Result;
		}
		
		/// <summary>
		/// Reads the point references in the same order SaveToStream wrote them; if the base load
		/// returns false, the points are left untouched and false is returned.
		/// </summary>
		public override bool LoadFromStream(TStream Stream, object EntityManager)
		{
			bool Result = false;
			if (base.LoadFromStream(Stream, EntityManager))
			{
				firstPoint = DQMtype.Units.DQMtype.ReadPointRefFromStream(Stream, EntityManager);
				secondPoint = DQMtype.Units.DQMtype.ReadPointRefFromStream(Stream, EntityManager);
				Result = true;
			}
			return Result;
		}
		
		public TDQMLineEty(object AOwner)
			: base(AOwner)
		{
		}
	}
	#endregion
}
namespace DQMtype
{
	#region TDQMCadPointEtyList
	/// <summary>
	/// Typed view over GetCadPoint and PutCadPoint, accepting only entries of the exact point
	/// class.
	/// </summary>
	public class TDQMCadPointEtyList : TDQMEntityList
	{
		[IndexerName("CadPoints")]
		[Browsable(false)]
		public TDQMPointEty this[int Index]
		{
			get
			{
				TDQMPointEty Result = GetCadPoint(Index);
				return Result;
			}
			set
			{
				PutCadPoint(Index, value);
			}
		}
		
		public TDQMCadPointEtyList()
			: base()
		{
		}
		
		public TDQMCadPointEtyList(bool AOwnsObjects)
			: base(AOwnsObjects)
		{
		}
	}
	#endregion
	
	#region TDQMPointEtyList
	/// <summary>
	/// Typed view over GetPoint and PutPoint, with the same class rule as the CadPoints list.
	/// </summary>
	public class TDQMPointEtyList : TDQMEntityList
	{
		[IndexerName("Points")]
		[Browsable(false)]
		public TDQMPointEty this[int Index]
		{
			get
			{
				TDQMPointEty Result = GetPoint(Index);
				return Result;
			}
			set
			{
				PutPoint(Index, value);
			}
		}
		
		public TDQMPointEtyList()
			: base()
		{
		}
		
		public TDQMPointEtyList(bool AOwnsObjects)
			: base(AOwnsObjects)
		{
		}
	}
	#endregion
	
	#region TDQMArcEty
	public partial class TDQMArcEty : TDQMEntityBase
	{
		/// <summary>
		/// Arc end and centre points are shared point references; unlike the line, the pt1, pt2 and
		/// cenpt setters write them with no set-once check.
		/// </summary>
		internal TDQMPointEty firstPoint;

		internal TDQMPointEty secondPoint;

		internal TDQMPointEty centerPoint;

		/// <summary>
		/// Streamed as a single byte, 1 for true and 0 for false.
		/// </summary>
		internal bool isClockwise;

		protected internal override TDQMPointEty GetFirstPt()
		{
			TDQMPointEty Result = this.firstPoint;
			return Result;
		}
		
		protected internal override TDQMPointEty GetSecondPt()
		{
			TDQMPointEty Result = this.secondPoint;
			return Result;
		}
		
		protected internal override TDQMPointEty GetCenterPt()
		{
			TDQMPointEty Result = this.centerPoint;
			return Result;
		}
		
		protected internal override DQMtype.entity_type GetEntityType()
		{
			DQMtype.entity_type Result = DQMtype.entity_type.arc_ety;
			return Result;
		}
		
		[Browsable(false)]
		public TDQMPointEty pt1
		{
			[SpecialName]
			get
			{
				TDQMPointEty Result = this.firstPoint;
				return Result;
			}
			[SpecialName]
			set
			{
				this.firstPoint = value;
			}
		}
		
		[Browsable(false)]
		public TDQMPointEty pt2
		{
			[SpecialName]
			get
			{
				TDQMPointEty Result = this.secondPoint;
				return Result;
			}
			[SpecialName]
			set
			{
				this.secondPoint = value;
			}
		}
		
		[Browsable(false)]
		public TDQMPointEty cenpt
		{
			[SpecialName]
			get
			{
				TDQMPointEty Result = this.centerPoint;
				return Result;
			}
			[SpecialName]
			set
			{
				this.centerPoint = value;
			}
		}
		
		[Browsable(false)]
		public bool clockwise
		{
			[SpecialName]
			get
			{
				bool Result = this.isClockwise;
				return Result;
			}
			[SpecialName]
			set
			{
				this.isClockwise = value;
			}
		}
		
		public TDQMArcEty()
			: base()
		{
			this.firstPoint = null;
			this.secondPoint = null;
			this.centerPoint = null;
		}
		
		public override void Dispose()
		{
			if (!Disposed_)
			{
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Requires a TDQMArcEty source, then copies the three point references and the direction
		/// flag, so the two arcs share the same point objects.
		/// </summary>
		public override void Assign(TDQMEntityBase Source)
		{
			if (!((object)Source is TDQMArcEty))
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 3273);
			}
			TDQMArcEty SourceArc = (TDQMArcEty)Source;
			base.Assign(Source);
			this.firstPoint = SourceArc.firstPoint;
			this.secondPoint = SourceArc.secondPoint;
			this.centerPoint = SourceArc.centerPoint;
			this.isClockwise = SourceArc.isClockwise;
		}
		
		/// <summary>
		/// Layout after the base data: first, second and centre point indices as 4 bytes each, then
		/// one direction byte, which makes 13 bytes. All three points must be set.
		/// </summary>
		public override bool SaveToStream(TStream Stream)
		{
			int num_refs = default(int);
			bool local_clockwise = default(bool);
			bool Result = base.SaveToStream(Stream);
			num_refs = this.firstPoint.EntityIndex;
			Stream.Write(num_refs, 4);
			num_refs = this.secondPoint.EntityIndex;
			Stream.Write(num_refs, 4);
			num_refs = this.centerPoint.EntityIndex;
			Stream.Write(num_refs, 4);
			local_clockwise = this.isClockwise;
			Stream.Write((byte)(local_clockwise ? 1 : 0), 1);
			return Result;
		}
		
		public override bool LoadFromStream(TStream Stream, object EntityManager)
		{
			int bytes_read = default(int);
			bool Result = false;
			bool local_clockwise = default(bool);
			byte tmp__006 = 0;
			// Fields are read only after the base load succeeds, in the order SaveToStream wrote
			// them: three point references, then the direction byte.
			if (base.LoadFromStream(Stream, EntityManager))
			{
				this.firstPoint = DQMtype.Units.DQMtype.ReadPointRefFromStream(Stream, EntityManager);
				this.secondPoint = DQMtype.Units.DQMtype.ReadPointRefFromStream(Stream, EntityManager);
				this.centerPoint = DQMtype.Units.DQMtype.ReadPointRefFromStream(Stream, EntityManager);
				bytes_read = Stream.Read(ref tmp__006, 1);
				if (bytes_read < 1)
				{
					// The shortfall is 1 minus the bytes read; for example, reading 0 bytes at the
					// end of the stream raises an EStreamError reporting 1 byte too few.
					object[] args = new object[] { 1 - bytes_read };
					throw EStreamError.CreateFmt(EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", args);
				}
				// Any non-zero byte loads as clockwise; only 0 gives false.
				local_clockwise = (tmp__006 != 0);
				this.isClockwise = local_clockwise;
				Result = true;
			}
			return Result;
		}
		
		public TDQMArcEty(object AOwner)
			: base(AOwner)
		{
		}
	}
	#endregion
}
/// <summary>
/// Holds a fixed identifier in a static field; the struct has no instance data, and Size=1 gives it
/// a one-byte layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1, Size=1)]
internal struct DQMtypeGuid
{
	internal static Guid Value = new Guid("{C714DB88-B51D-4FFA-A358-6EA51684CD49}");
}
/// <summary>
/// Same arrangement as DQMtypeGuid, holding a separate identifier.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1, Size=1)]
internal struct ArcTypeGuid
{
	internal static Guid Value = new Guid("{E241FF9A-FC41-4843-821D-BE2F9196D264}");
}

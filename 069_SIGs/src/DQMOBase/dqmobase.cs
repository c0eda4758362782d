/*
 * Holds the in-memory entity database of a model: typed lists of points, CAD points, lines, arcs,
 * curves, text, rays, triangles and lists, plus running extents (east, north, height, chainage,
 * offset) and a point count. Points use a signed index: a positive index reaches pt_store and a
 * negative one reaches cadpt_store at its absolute value. Other types are reached through the
 * EntityStores table keyed by entity type, and write_entity grows a store with empty slots when
 * writing past its end. Each TDQMClassBase copies the unit-level TDQMModelConfiguration reference
 * when it is built, and the scale and bearing helpers read axis setup and size factors from it.
 * Plugin entity types map to EntityPluginMap slots by their offset from plugin_ety1.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace DQMOBase
{
    /// <summary>
    /// Abstract manager that owns the entity stores and extents; subclasses supply validate_entity
    /// and the persistence methods inherited from TDQMPersistentClassBase.
    /// </summary>
    public abstract class TEntityManagerBase : TDQMPersistentClassBase, IDisposable
    {
        /// <summary>
        /// RunClassConstructor runs a type's static constructor at most once, so repeating the call
        /// from several types is harmless.
        /// </summary>
        static TEntityManagerBase()
        {
            // Initialize the unit before running this constructor
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMOBase.Units.DQMOBase).TypeHandle);
        }

        /// <summary>
        /// get_plugin_ref dereferences this field, so a plugin manager must be assigned before any
        /// plugin entity is read.
        /// </summary>
        protected internal TDQMPluginManagerBase FPluginManager;

        /// <summary>
        /// The index is passed by ref, so an implementation may change the caller's index as well
        /// as returning the verdict.
        /// </summary>
        public abstract bool validate_entity(DQMtype.entity_type what, [In] DQMtype.TDQMEntityBase ent, ref int index);

        /// <summary>
        /// Hidden from designer property grids; the getter and setter use FPluginManager directly.
        /// </summary>
        [BrowsableAttribute(false)]
        public TDQMPluginManagerBase PluginManager { get { return FPluginManager; } set { FPluginManager = value; } }

        /// <summary>
        /// Holds 20 slots, the same count as TDQMPluginManagerBase.EntityPluginMap.
        /// </summary>
        public int[] scrn_max_plugin = new int[20];
        /// <summary>
        /// get_index and read_next_Point_record treat a negative index whose absolute value exceeds
        /// this as absent, even if cadpt_store holds an entry there.
        /// </summary>
        public int scrn_max_cadpt;      //max index in cad pts
        /// <summary>
        /// Upper bound for positive point indexes in get_index and read_next_Point_record.
        /// </summary>
        public int scrn_max_pt;         //max index in pts
        public int scrn_max_line;
        public int scrn_max_curve;
        public int scrn_max_arc;
        public int scrn_max_ray;
        public int scrn_max_text;
        public int scrn_max_list;
        public int num_triangles;
        public int list_item_list_size;
        public int scrn_err;
        /// <summary>
        /// Each extent holds the nullreal sentinel until a real value arrives through
        /// Update_svdb_float_maxmins, and reset_svdb_vars puts the sentinel back.
        /// </summary>
        public double svdb_max_east;
        public double svdb_max_north;
        public double svdb_max_height;
        public double svdb_max_chainage;
        public double svdb_max_offset;
        public double svdb_min_east;
        public double svdb_min_north;
        public double svdb_min_height;
        public double svdb_min_chainage;
        public double svdb_min_offset;
        /// <summary>
        /// Update_svdb_float_maxmins treats a count of exactly 1 as the first point, so callers
        /// must raise this count before updating the extents for that point.
        /// </summary>
        public int svdb_num_pts;
        public bool database_modified;
        //stores

        public DQMtype.TDQMPointEtyList pt_store;
        public DQMtype.TDQMCadPointEtyList cadpt_store;
        public DQMtype.TDQMLineEtyList line_store;
        public DQMtype.TDQMArcEtyList arc_store;
        public DQMtype.TDQMCurveEtyList curve_store;
        public DQMtype.TDQMTextEtyList text_store;
        public DQMtype.TDQMRayEtyList ray_store;
        public DQMtype.TDQMTriEtyList tri_store;
        public DQMtype.TDQMListEtyList list_store;
        public int list_item_store;
        public int list_item_free_list;
        /// <summary>
        /// Created in the constructor and freed in Dispose.
        /// </summary>
        public DQMtype.TDQMEntityKeyListList EntitiesToResolve;

        /// <summary>
        /// 34 slots, all left null by the constructor.
        /// </summary>
        public int[][] FreeLists = new int[34][];
        /// <summary>
        /// Indexed by (int)entity_type. The constructor fills the point, line, arc, curve, text,
        /// ray, triangle and list slots, and every other slot stays null. cadpt_store is not
        /// registered, so CAD points are reached only through a negative point index.
        /// </summary>
        public DQMtype.TDQMEntityList[] EntityStores =
            new DQMtype.TDQMEntityList[34];
        /// <summary>
        /// Indexed like EntityStores; the constructor zeroes it.
        /// </summary>
        public int[] FreeListCount = new int[34];

        /// <summary>
        /// Puts every extent back to the nullreal sentinel and the count to 0, so the next update
        /// starts from an empty range.
        /// </summary>
        protected internal void reset_svdb_vars()
        {
            svdb_max_east = Pas_DECL.Units.Pas_DECL.nullreal;
            svdb_max_north = Pas_DECL.Units.Pas_DECL.nullreal;
            svdb_max_height = Pas_DECL.Units.Pas_DECL.nullreal;
            svdb_max_chainage = Pas_DECL.Units.Pas_DECL.nullreal;
            svdb_max_offset = Pas_DECL.Units.Pas_DECL.nullreal;
            svdb_min_east = Pas_DECL.Units.Pas_DECL.nullreal;
            svdb_min_north = Pas_DECL.Units.Pas_DECL.nullreal;
            svdb_min_height = Pas_DECL.Units.Pas_DECL.nullreal;
            svdb_min_chainage = Pas_DECL.Units.Pas_DECL.nullreal;
            svdb_min_offset = Pas_DECL.Units.Pas_DECL.nullreal;
            svdb_num_pts = 0;
        }

        /// <summary>
        /// Ignores nullreal values. When svdb_num_pts is 1, both bounds are overwritten with value,
        /// discarding anything held before. Otherwise the range only widens. Example: with count 2
        /// and bounds at the sentinel, value 5 gives min = max = 5; a later value 3 gives min 3,
        /// max 5.
        /// </summary>
        protected internal void Update_svdb_float_maxmins(double value, ref double min, ref double max)
        {
            if (value != Pas_DECL.Units.Pas_DECL.nullreal)
            {
                if (svdb_num_pts == 1)
                {
                    min = value;
                    max = value;
                }
                else
                {
                    // A bound still at the sentinel is replaced whatever the sentinel compares as,
                    // so the first real value always lands.
                    if ((max == Pas_DECL.Units.Pas_DECL.nullreal) || (value > max)) max = value;
                    if ((min == Pas_DECL.Units.Pas_DECL.nullreal) || (value < min)) min = value;
                }
            }
        }

        /// <summary>
        /// Adds by to svdb_num_pts through ApplyPointCountDelta, which drops any change that would
        /// leave the count negative. Example: count 2 with by = -3 stays 2; count 2 with by = -2
        /// becomes 0.
        /// </summary>
        protected internal void Update_num_pts(BaseType.PtFileType derivation, int by)
        {
            // update svdb_num_pts unless the result would be negative
            IndexPair pair = default(IndexPair);
            pair.Second = by;
            ApplyPointCountDelta(ref pair, ref svdb_num_pts);
        }

        /// <summary>
        /// pair.First serves as scratch for the candidate sum, and count is assigned only when that
        /// sum is zero or more.
        /// </summary>
        private static void ApplyPointCountDelta([In] ref IndexPair pair, ref int count)
        {
            pair.First = count + pair.Second;
            if (pair.First >= 0)
            { count = pair.First; }
        }

        /// <summary>
        /// Has no sentinel handling, so the caller must seed min and max. Example: min = max = 0
        /// and value 7 give max 7 while min stays 0.
        /// </summary>
        protected internal void Update_svdb_road_num(int value, ref int min, ref int max)
        {
            if (value > max) max = value;
            if (value < min) min = value;
        }

        /// <summary>
        /// A negative index reads cadpt_store[-index]. Index 0 and positive indexes read pt_store,
        /// so index 0 never reaches the CAD store.
        /// </summary>
        public void get_point(int index, ref DQMtype.TDQMPointEty point)
        {
            if (index < 0)
                point = cadpt_store[-index];
            else
                point = pt_store[index];
        }

        /// <summary>
        /// Same signed-index rule as get_point, but returns the entry instead of writing to a ref
        /// argument.
        /// </summary>
        public DQMtype.TDQMPointEty get_point_ref(int index)
        {
            DQMtype.TDQMPointEty getPointRef;
            if (index < 0)
                getPointRef = cadpt_store[-index];
            else
                getPointRef = pt_store[index];
            return getPointRef;
        }

        /// <summary>
        /// Valid indexes run from 1 to limit inclusive, so 0 is rejected. The message fills %1..%3
        /// with the entity type's text, the index and the limit before the buffer-array read.
        /// </summary>
        protected internal void DQM_get(int store, int index, ref object value, int limit, DQMtype.entity_type what)
        {
            if ((index < 1) || (index > limit))
            {
                string[] p = { DQMDECL2.Units.DqmDeclarations.entity_text[(int)what], SysUtils.IntToStr(index), SysUtils.IntToStr(limit) };
                string exptext = "DQM_get range error: ent=%1 index=%2 limit=%3";
                throw new System.Exception(Pas_lang.Units.Pas_lang.FormatMsg(exptext, p));
            }
            PAS_Ba.Units.BufferArrayOps.BA_get(store, index, ref value);
        }

        /// <summary>
        /// Same range rule and message as DQM_get, but returns the stored object itself.
        /// </summary>
        protected internal DQMtype.TDQMEntityBase DQM_getref(
           [In] int store, [In] int index, [In] int limit, DQMtype.entity_type what)
        {
            DQMtype.TDQMEntityBase DQM_getref;
            if ((index < 1) || (index > limit))
            {
                string[] p = { DQMDECL2.Units.DqmDeclarations.entity_text[(int)what], SysUtils.IntToStr(index), SysUtils.IntToStr(limit) };
                string exptext = "DQM_get range error: ent=%1 index=%2 limit=%3";
                throw new System.Exception(Pas_lang.Units.Pas_lang.FormatMsg(exptext, p));
            }
            // The as-cast yields null, rather than throwing, when the buffered object is not a
            // TDQMEntityBase.
            DQM_getref = PAS_Ba.Units.BufferArrayOps.BA_ref(store, index) as DQMtype.TDQMEntityBase;
            return DQM_getref;
        }

        /// <summary>
        /// This typed getter and those that follow index their list directly, with no 1..limit
        /// check like DQM_getref. An out-of-range index fails however the list type handles it.
        /// </summary>
        public DQMtype.TDQMLineEty get_line_ref(int index)
        {
            DQMtype.TDQMLineEty getLineRef =
                line_store[index];
            return getLineRef;
        }

        public DQMtype.TDQMArcEty get_arc_ref(
           int index)
        {
            DQMtype.TDQMArcEty getArcRef =
                 arc_store[index];
            return getArcRef;
        }

        public DQMtype.TDQMCurveEty get_curve_ref(
           int index)
        {
            DQMtype.TDQMCurveEty getCurveRef =
                 curve_store[index];
            return getCurveRef;
        }

        public DQMtype.TDQMTextEty get_text_ref(
           int index)
        {
            DQMtype.TDQMTextEty getTextRef =
                 text_store[index];
            return getTextRef;
        }

        public DQMtype.TDQMTriangleEty get_triangle_ref(
           int index)
        {
            DQMtype.TDQMTriangleEty getTriangleRef =
                 tri_store[index];
            return getTriangleRef;
        }

        public DQMtype.TDQMRayEty get_ray_ref(
           int index)
        {
            DQMtype.TDQMRayEty getRayRef =
                 ray_store[index];
            return getRayRef;
        }

        public DQMtype.TDQMListEty get_list_ref(
           int index)
        {
            DQMtype.TDQMListEty getListRef =
                 list_store[index];
            return getListRef;
        }

        /// <summary>
        /// The slot is the entity type minus plugin_ety1, e.g. plugin_ety1 + 2 reads slot 2. An
        /// empty slot or an unassigned plugin manager raises a NullReferenceException.
        /// </summary>
        public DQMtype.TDQMPluginEty get_plugin_ref(
           DQMtype.entity_type what, int index)
        {
            DQMtype.TDQMPluginEty getPluginRef =
                FPluginManager.EntityPluginMap[(int)what - (int)DQMtype.entity_type.plugin_ety1].get_EntitiesRef(index);
            return getPluginRef;
        }

        /// <summary>
        /// Mirrors get_point: a negative index writes cadpt_store[-index] and any other index
        /// writes pt_store.
        /// </summary>
        public void put_point(int index,
           [In] DQMtype.TDQMPointEty point)
        {
            if (index < 0)
                cadpt_store[-index] = point;
            else
                pt_store[index] = point;
        }

        /// <summary>
        /// Returns exactly what read_entity_ref returns.
        /// </summary>
        public DQMtype.TDQMEntityBase read_entity(DQMtype.entity_type what, int index)
        {
            DQMtype.TDQMEntityBase readEntity = read_entity_ref(what, index);
            return readEntity;
        }

        /// <summary>
        /// Points go through get_point_ref so negative CAD indexes work; other types index their
        /// EntityStores slot with the index unchanged.
        /// </summary>
        public DQMtype.TDQMEntityBase read_entity_ref(DQMtype.entity_type what, int index)
        {
            DQMtype.TDQMEntityBase readEntityRef;
            if (what != DQMtype.entity_type.point_ety)
            {
                // A null slot means the type has no registered store; the numeric type is
                // formatted into the message passed to the reporting call before the slot is
                // indexed.
                if (EntityStores[(int)what] == null)
                {
                    string[] p = { SysUtils.IntToStr((int)what) };
                    string exptext = "Read bad entity type %1";
                    Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669(Pas_lang.Units.Pas_lang.FormatMsg(exptext, p), "C:\\Dev v7.6-CYRAREX\\libraries\\dqmlib\\dqmobase.pas", 1038);
                }
                readEntityRef = EntityStores[(int)what][index];
            }
            else
                readEntityRef = get_point_ref(index);
            return readEntityRef;
        }

        /// <summary>
        /// For points it picks cadpt_store with the index negated, or pt_store, and this is the
        /// only route that writes CAD points. Other types use their EntityStores slot without
        /// negation.
        /// </summary>
        public void write_entity(DQMtype.entity_type what, int index,
           [In] DQMtype.TDQMEntityBase ent)
        {
            DQMtype.TDQMEntityList _store;
            if (what != DQMtype.entity_type.point_ety)
                _store = EntityStores[(int)what];
            else
            {
                if (index < 0)
                {
                    _store = cadpt_store;
                    index = -index;
                }
                else
                    _store = pt_store;
            }
            if (_store == null)
                Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Unknown store for entity type", "C:\\Dev v7.6-CYRAREX\\libraries\\dqmlib\\dqmobase.pas", 1071);
            // Writing past the end appends null slots until Count equals index + 1. Example: Count
            // 3 and index 5 give missing = 3, so Count becomes 6 and slot 5 receives ent.
            if (index >= _store.Count)
            {
                // Growing a store only to put a null entry in it is reported through the same call
                // used for a missing store.
                if (null == ent)
                    Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Should not case entity store expansion by inserting nil entries", "C:\\Dev v7.6-CYRAREX\\libraries\\dqmlib\\dqmobase.pas", 1075);
                int missing = index - _store.Count + 1;
                for (int n = 0; n < missing; n++)
                    _store.Add(null);
            }
            _store[index] = ent;
        }

        /// <summary>
        /// Returns DB_pt when it names an existing, non-null point within the scrn_max bounds, and
        /// 0 otherwise; 0 itself always yields 0. Example: -4 with scrn_max_cadpt 10 and a non-null
        /// cadpt_store[4] returns -4. 12 with scrn_max_pt 10 returns 0 without touching the store.
        /// </summary>
        public int get_index(int DB_pt)
        {
            int getIndex = 0;
            if (DB_pt != 0)
                if (DB_pt < 0)
                {
                    if (-DB_pt <= scrn_max_cadpt)
                    {
                        DQMtype.TDQMPointEty pt = cadpt_store[-DB_pt];
                        if (pt != null)
                            getIndex = DB_pt;
                    }
                }
                else if (DB_pt <= scrn_max_pt)
                {
                    DQMtype.TDQMPointEty pt = pt_store[DB_pt];
                    if (pt != null)
                        getIndex = DB_pt;
                }
            return getIndex;
        }

        /// <summary>
        /// Iterator over positive points only; start with i = 0 to get the first. i is advanced
        /// before each test, so empty slots are skipped. Example: scrn_max_pt 5, i = 2, slot 3
        /// empty and slot 4 filled gives i = 4 and true. At the end it returns false, with i past
        /// scrn_max_pt and pt unchanged.
        /// </summary>
        public bool read_next_Point_record(ref int i, ref DQMtype.TDQMPointEty pt)
        {
            do
                i++;
            while ((i <= scrn_max_pt) && (get_index(i) == 0));
            bool readNextPointRecord;
            if (i > scrn_max_pt)
                readNextPointRecord = false;
            else
            {
                get_point(i, ref pt);
                readNextPointRecord = true;
            }
            return readNextPointRecord;
        }

        /// <summary>
        /// Creates every store and registers all but cadpt_store in EntityStores.
        /// </summary>
        public TEntityManagerBase()
        {
            EntitiesToResolve = new DQMtype.TDQMEntityKeyListList();
            pt_store = new DQMtype.TDQMPointEtyList();
            EntityStores[(int)DQMtype.entity_type.point_ety] =
                pt_store;
            cadpt_store = new DQMtype.TDQMCadPointEtyList();
            line_store = new DQMtype.TDQMLineEtyList();
            EntityStores[(int)DQMtype.entity_type.line_ety] =
                line_store;
            arc_store = new DQMtype.TDQMArcEtyList();
            EntityStores[(int)DQMtype.entity_type.arc_ety] =
                arc_store;
            curve_store = new DQMtype.TDQMCurveEtyList();
            EntityStores[(int)DQMtype.entity_type.curve_ety] =
                curve_store;
            text_store = new DQMtype.TDQMTextEtyList();
            EntityStores[(int)DQMtype.entity_type.text_ety] =
                text_store;
            ray_store = new DQMtype.TDQMRayEtyList();
            EntityStores[(int)DQMtype.entity_type.ray_ety] =
                ray_store;
            tri_store = new DQMtype.TDQMTriEtyList();
            EntityStores[(int)DQMtype.entity_type.triangle_ety] =
                tri_store;
            list_store = new DQMtype.TDQMListEtyList();
            EntityStores[(int)DQMtype.entity_type.list_ety] =
                list_store;
            // The counter is an entity_type cast to int, bounded by the array length rather than
            // by the named enum values.
            for (DQMtype.entity_type i = DQMtype.entity_type.point_ety; (int)i < FreeListCount.Length; ++i)
                FreeListCount[(int)i] = 0;
        }

        /// <summary>
        /// Set by the first Dispose so that later calls do nothing.
        /// </summary>
        protected internal bool Disposed_;

        /// <summary>
        /// Frees each store once. EntityStores slots refer to these same list objects, so they are
        /// not freed separately. The fields keep their references after disposal, and the plugin
        /// manager is not freed here.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                EntitiesToResolve.Free();
                pt_store.Free();
                cadpt_store.Free();
                line_store.Free();
                arc_store.Free();
                curve_store.Free();
                text_store.Free();
                ray_store.Free();
                tri_store.Free();
                list_store.Free();
                Disposed_ = true;
            }
        }
    }

    public abstract partial class TDQMPersistentClassBase : TDQMClassBase, DQMtype.ISitePersistency
    {
        /// <summary>
        /// Subclasses implement both directions of persistence and report success as a bool.
        /// </summary>
        public abstract bool SaveToStream(TStream Stream);
        public abstract bool LoadFromStream(TStream Stream);
        /// <summary>
        /// Both properties are computed on every read by GetSchema and GetIdentifier; nothing is
        /// cached.
        /// </summary>
        [BrowsableAttribute(false)]
        public int PersistencySchema { get { return GetSchema(); } }
        [BrowsableAttribute(false)]
        public string PersistencyIdentitier { get { return GetIdentifier(); } }
    }

    public partial class TDQMClassBase
    {
        /// <summary>
        /// Holds whatever reference the unit-level ModelConfig had at construction. A later
        /// reassignment, such as by Initialize, does not reach existing instances.
        /// </summary>
        public TDQMModelConfiguration DQMModelConfiguration;

        public TDQMClassBase()
        {
            //Set to unit variable
            DQMModelConfiguration = DQMOBase.Units.DQMOBase.ModelConfig;
        }

        /// <summary>
        /// World gives 1, screen gives ScreenUnitSizeFactor, and paper gives plan scale / 1000,
        /// e.g. scale 500 gives 0.5. An unmatched value returns 0.
        /// </summary>
        protected internal double plotter_size_factor(BaseType.scale_type units)
        {
            double Result = 0;
            switch (units)
            {
                case BaseType.scale_type.world:
                    Result = 1.0;
                    break;
                case BaseType.scale_type.screen:
                    Result = DQMModelConfiguration.ScreenUnitSizeFactor;
                    break;
                case BaseType.scale_type.paper:
                    Result = DQMModelConfiguration.dqm_plan_Scale / 1000.0;
                    break;
            }
            return Result;
        }

        /// <summary>
        /// With the standard east/north axes it delegates to rect_to_polar with northings before
        /// eastings. Otherwise it takes the straight-line distance and atan of the east and north
        /// deltas. A non-sentinel bearing is then turned from radians into degrees, e.g. π/2
        /// becomes 90.
        /// </summary>
        public void DQM_rect_to_polar(double east2, double east1, double north2,
            double north1, bool transform_to_ground,
            ref double bearing, ref double dist)
        {
            //bearing from north
            if ((DQMModelConfiguration.XAxis == DQMtype.axis_var_type.east_)
                && (DQMModelConfiguration.YAxis == DQMtype.axis_var_type.north_))
                svdbcode.Units.svdbcode.rect_to_polar(north1, east1, north2, east2, ref bearing, ref dist);
            else
            {
                dist = System.Math.Sqrt((east2 - east1) * (east2 - east1)
                    + (north2 - north1) * (north2 - north1));
                bearing = PAS_MATH.Units.PAS_MATH.atan(east2 - east1, north2 - north1);
            }
            if (bearing != Pas_DECL.Units.Pas_DECL.nullreal)
                bearing = bearing * 180 / System.Math.PI;
        }

        //converts a value from one scale to another
        public double convert_scale(BaseType.scale_type from_ref, BaseType.scale_type to_ref,
            double value)
          { double convert_scale; if (from_ref == to_ref) convert_scale = value;
            else convert_scale = value * plotter_size_factor(from_ref)
                                / plotter_size_factor(to_ref);
            // Equal units return value untouched; otherwise value × factor(from) / factor(to).
            // Example: 10 paper units at plan scale 500 into world gives 10 × 0.5 / 1.0 = 5.
            return convert_scale; }

        //converts a size rec into the plotter equivalent
        public double size_to_plotter([In] BaseType.size_rec size)
          { double size_to_plotter; if (size.value == Pas_DECL.Units.Pas_DECL.nullreal) size_to_plotter = 0.01;
            else size_to_plotter = size.value * plotter_size_factor(size.units);
            // A nullreal size gives a fixed 0.01 plotter units; otherwise value × the factor of
            // size.units, e.g. 2 screen units with factor 1.5 gives 3.
            return size_to_plotter; }

        /** Returns a size in world/screen/paper scale as plotter units.
         * @param value Size in world, screen or paper units.
         * @param units Units which <paramref name="value"/> above is in,
         *  world, screen or paper.
         * @returns Plotter unit size.
         */
        public double size_to_plotter2params([In] double value, [In] BaseType.scale_type units)
          { double size_to_plotter2params; if (value == Pas_DECL.Units.Pas_DECL.nullreal) size_to_plotter2params = 0.01;
            else size_to_plotter2params = value * plotter_size_factor(units);
            // Same rule as size_to_plotter, with the value and units passed separately instead of
            // inside a size_rec.
            return size_to_plotter2params; }

        //converts a value in plotter scale to world, screen, paper
        public double plotter_to_size(BaseType.scale_type units, double plotter_size)
          { double plotter_to_size; if (plotter_size == Pas_DECL.Units.Pas_DECL.nullreal) plotter_to_size = 0;
            else plotter_to_size = plotter_size / plotter_size_factor(units);
            // The inverse of size_to_plotter, dividing by the factor, but a nullreal input gives 0
            // rather than 0.01. Example: 5 plotter units to paper at scale 500 gives 10.
            return plotter_to_size; }

        /// <summary>
        /// World coordinates pass through and screen coordinates are scaled by
        /// ScreenUnitSizeFactor. Paper shows a message and leaves to_x and to_y as they were.
        /// </summary>
        public void transform_coords(BaseType.scale_type from_type, DQMtype.reference_type to_type,
            double from_x, double from_y, ref double to_x, ref double to_y)
          {
            switch (from_type)
            {
              case BaseType.scale_type.world: to_x = from_x; to_y = from_y; break;
              case BaseType.scale_type.screen: to_x = from_x * plotter_size_factor(BaseType.scale_type.screen);
                                               to_y = from_y * plotter_size_factor(BaseType.scale_type.screen); break;
              case BaseType.scale_type.paper: Dialogs.ShowMessage(Pas_lang.Units.Pas_lang.DVMstr(DQMOBase.Units.DQMOBase.BuildMarker));
                                              break;
            };
          }

        /// <summary>
        /// These wrappers forward to TObjectHelper so the class offers Delphi TObject-style
        /// members; the static ones take a class reference in place of this.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public ClassReference ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        public static string ClassName(ClassBaseClassRef Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        public static bool ClassNameIs(ClassBaseClassRef Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        public static ClassReference ClassParent(ClassBaseClassRef Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        public static System.Type ClassInfo(ClassBaseClassRef Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        public static bool InheritsFrom(ClassBaseClassRef Self, ClassReference AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        public static MemberInfo MethodAddress(ClassBaseClassRef Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        public static string MethodName(ClassBaseClassRef Self, MemberInfo ACode)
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

    public partial class TDQMModelConfiguration
    {
        /// <summary>
        /// Internal, so code in the same assembly can set it without going through the property.
        /// </summary>
        internal bool _No_screen_update;
        [System.ComponentModel.Browsable(false)]
        public bool No_screen_update { get { return _No_screen_update ; } set { _No_screen_update = value; }}

        /// <summary>
        /// Divided by 1000 to give the paper factor. It is a field left at 0 by the constructor, so
        /// the paper factor is 0 until it is set.
        /// </summary>
        public double dqm_plan_Scale;
        public double proximity_dist;
        public uint proximity_test_mode;
        /// <summary>
        /// The constructor sets 1.0, so screen units equal world units until it is changed.
        /// </summary>
        public double ScreenUnitSizeFactor;
        /// <summary>
        /// Only the pair XAxis = east_ and YAxis = north_ sends DQM_rect_to_polar to rect_to_polar.
        /// </summary>
        public DQMtype.axis_var_type XAxis;
        public DQMtype.axis_var_type YAxis;
        public DQMtype.axis_var_type displayXaxis;
        public DQMtype.axis_var_type displayYaxis;
        /// <summary>
        /// Each is +1 or -1 and is chosen from the grid orientation in the constructor.
        /// </summary>
        public int XDirectionScale;
        public int YDirectionScale;

        /// <summary>
        /// Not assigned by the constructor.
        /// </summary>
        public TDQMClassBase Owner;

        public bool auto_point_generation;
        public bool DisplayOnMultipleViews;
        public bool ApplyEntityLevelVisibilityControl;

        /// <summary>
        /// Y is +1 for north-east or north-west grids and X is +1 for north-east or south-east
        /// grids; otherwise each is -1. Example: goNorthWest gives Y = 1 and X = -1.
        /// </summary>
        public TDQMModelConfiguration()
        {
            XAxis = DQMtype.axis_var_type.east_;
            YAxis = DQMtype.axis_var_type.north_;
            displayXaxis = DQMtype.axis_var_type.east_;
            displayYaxis = DQMtype.axis_var_type.north_;
            Pas_DECL.GridOrientation_type orientation = Pas_Var.Units.Pas_Var.GridOrientation();
            if (orientation == Pas_DECL.GridOrientation_type.goNorthEast
             || orientation == Pas_DECL.GridOrientation_type.goNorthWest)
                YDirectionScale = 1;
            else
                YDirectionScale = -1;
            orientation = Pas_Var.Units.Pas_Var.GridOrientation();
            if (orientation == Pas_DECL.GridOrientation_type.goNorthEast
             || orientation == Pas_DECL.GridOrientation_type.goSouthEast)
                XDirectionScale = 1;
            else
                XDirectionScale = -1;
            auto_point_generation = false;
            DisplayOnMultipleViews = true;
            ScreenUnitSizeFactor = 1.0;
        }

        /// <summary>
        /// Same TObjectHelper forwarding as in TDQMClassBase, with ModelConfigSelfRef as the
        /// class-reference type.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public ClassReference ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        public static string ClassName(ModelConfigSelfRef Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        public static bool ClassNameIs(ModelConfigSelfRef Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        public static ClassReference ClassParent(ModelConfigSelfRef Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        public static System.Type ClassInfo(ModelConfigSelfRef Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        public static bool InheritsFrom(ModelConfigSelfRef Self, ClassReference AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        public static MemberInfo MethodAddress(ModelConfigSelfRef Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        public static string MethodName(ModelConfigSelfRef Self, MemberInfo ACode)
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

        /// <summary>
        /// Replaces the unit-level ModelConfig with a fresh instance that has entity-level
        /// visibility control off. Objects built earlier keep the previous instance.
        /// </summary>
        public static void Initialize(ModelConfigSelfRef Self)
        {
            DQMOBase.Units.DQMOBase.ModelConfig = new TDQMModelConfiguration();
            DQMOBase.Units.DQMOBase.ModelConfig.ApplyEntityLevelVisibilityControl = false;
        }
    }

    /// <summary>
    /// Holds one plugin per plugin entity type, in 20 slots indexed by entity type minus
    /// plugin_ety1.
    /// </summary>
    public abstract class TDQMPluginManagerBase : TDQMClassBase
    {
        public TDQMPluginBase[] EntityPluginMap = new TDQMPluginBase[20];
        /// <summary>
        /// Forces the DQMOBase unit's static setup to run before this type's members are used.
        /// </summary>
        static TDQMPluginManagerBase()
        {
            // Initialize the unit before running this constructor
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMOBase.Units.DQMOBase).TypeHandle);
        }

        /// <summary>
        /// Clears the slots from plugin_ety1 up to, but not including, triangle_ety; the array
        /// elements already start as null.
        /// </summary>
        public TDQMPluginManagerBase()
        {
            for (DQMtype.entity_type i = DQMtype.entity_type.plugin_ety1; i < DQMtype.entity_type.triangle_ety; ++i)
                EntityPluginMap[(int)i - (int)DQMtype.entity_type.plugin_ety1] = null;
        }

        ///<summary>Searches for and returns a plugin which matches the search mode
        ///given.</summary>
        ///<returns>The found plugin.</returns>
        public abstract TDQMPluginBase Locate(uint SearchMode);

        ///<summary>Returns the plugin object with the given name.</summary>
        ///<returns>The found plugin</returns>
        public abstract TDQMPluginBase Locate([In] string PluginClassName);

    }
}

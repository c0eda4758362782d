/*
 * Holds shared global settings as public static fields that other units read and write directly.
 * They cover entity names and schema ids, display flags, tagging and the symbol, linetype and
 * annotation stores, plus grid settings and a cursor stack. The static constructor first forces
 * several declaration units to initialise, then calls InitDqmDecl, which has no body. The screen
 * search method and the tag-info flag also have small accessor methods. Their fields stay public,
 * so both routes change the same state.
 */
using System;
using BaseItemHelperStructs.Units;
using DQMFFIDecl.Units;
using DQMtype;
using DQMtype.Units;
using MapCtrlsDecls.Units;
using MasterNetworkTypes.Units;
namespace DQMDECL2.Units {
    using RunClassConstructor = System.Runtime.CompilerServices.RuntimeHelpers;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DQMtype.Units;
    using Pas_DECL.Units;
    using static Borland.Delphi.Units.System;

    public sealed class DqmDeclarations {
        public const byte maxregion = 2;
        public const byte model_pen = 7;
        /// <summary>
        /// Unlike the other pen numbers, tag_pen is a mutable static, so it can change at run time
        /// while the rest stay constants.
        /// </summary>
        public static int tag_pen = 3;
        public const byte highlight_pen = 1;
        public const byte highlight_line = 1;
        public const byte construction_pen = 1;
        /// <summary>
        /// Holds 34 names; EntitySchemaIDs and array_overflow_reported are also sized 34, so the
        /// same index range 0..33 serves all three.
        /// </summary>
        public static String[] entity_text = new String[] {"point", "ray", "list", "line", "curve", "arc"
        , "text", "unused1", "unused2", "plugin1", "plugin2", "plugin3"
        , "plugin4", "plugin5", "plugin6", "plugin7", "plugin8", "plugin9"
        , "plugin10", "plugin11", "plugin12", "plugin13", "plugin14", "plugin15"
        , "plugin16", "plugin17", "plugin18", "plugin19", "plugin20", "triangle"
        , "coord", "unknown", "keyboard", "cadpt"};
        public const byte CadPointEntitySchemaID = 1;
        /// <summary>
        /// Every one of the 34 entries is 1, the same value as CadPointEntitySchemaID.
        /// </summary>
        public static int[] EntitySchemaIDs = new int[] {1, 1, 1, 1, 1, 1, 1, 1
        , 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1
        , 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1};
        
        public static Boolean pt_nbr_annot;
        public static Boolean descr_annot;
        public static Boolean code_annot;
        public static Boolean height_annot;
        public static Boolean fast_display;
        /// <summary>
        /// These start sizes are UInt16 constants, so any value placed here must stay at or below
        /// 65535.
        /// </summary>
        public const UInt16 tagged_entities_start_size = 40000;
        public const UInt16 tagchange_records_start_size = 60000;
        public const UInt16 worklist_entities_start_size = 500;
        /// <summary>
        /// Evaluates to -32767, one above the smallest short.
        /// </summary>
        public const short NilBufIndex = short.MinValue + 1;
        public const UInt16 TextBufferTag = 60730;
        /// <summary>
        /// Backing field for scrn_srch_method and set_scrn_srch_method; being public, it can also
        /// be written without the setter.
        /// </summary>
        public static entity_type local_scrn_srch_method;
        public static int scrn_search_index=0;
        public static symrec dqm_tag_sym = new symrec();
        public static int dqm_max_sym = 0;
        public static linetyperec dqm_highlight_linetype;
        public static linetyperec dqm_tag_linetype;
        public static int dqm_max_linetype = 0;
        public static int dqm_max_annot = 0;
        public const UInt16 sym_limit_start_size = 1000;
        public const UInt16 linetype_limit_start_size = 1000;
        public const UInt16 annot_limit_start_size = 2000;
        public static int sym_store;
        public static int linetype_store;
        public static int annot_store;
        public static int dqm_active_sym_index = 0;
        public static int dqm_active_linetype_index = 0;
        public static int dqm_active_annot_index = 0;
        /// <summary>
        /// One flag per entity index 0..33, all false at start.
        /// </summary>
        public static Boolean[] array_overflow_reported = new Boolean[34];
        public static Boolean tag_info_displayed = false;
        public const byte max_annot_lines = 13;
        public const byte annot_line_len = 32;
        public static linework_load_state_type linework_load_state = linework_load_state_type.lwNotLoaded;
        
        public static Boolean GridActive = false;
        public static Double GridInterval = 100;
        public static Double GridInterval_x = 100;
        /// <summary>
        /// The x and y intervals differ by default (100 against 10), and GridInterval is a separate
        /// single value.
        /// </summary>
        public static Double GridInterval_y = 10;
        public static Boolean TimeGridIntervalMinutes = true;
        public static byte GridPen=5;
        public const byte mouse_symbol_stack_size = 40;
        /// <summary>
        /// Array length 40 matches mouse_symbol_stack_size; mouse_symbol_stack_count starts at 0
        /// and is held as a byte.
        /// </summary>
        public static TCursor[] mouse_symbol_stack = new TCursor[40];
        public static byte mouse_symbol_stack_count = 0;
        
        static DqmDeclarations() {
            // Forces the listed types' static constructors to run in this order, so their statics
            // are set up before InitDqmDecl runs.
            RunClassConstructor.RunClassConstructor(typeof(DqmDeclarations).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(System).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Pas_DECL).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(DQMtype).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(Controls).TypeHandle);
            RunClassConstructor.RunClassConstructor(typeof(MapCtrlsDecls.Units.MapCtrlsDecls).TypeHandle);
            InitDqmDecl();
        }
        
        /// <summary>
        /// Returns local_scrn_srch_method with no other effect.
        /// </summary>
        public static entity_type scrn_srch_method()
        {
            entity_type result;
            result = local_scrn_srch_method;
            return result;
        }
        
        public static void set_scrn_srch_method(entity_type set_value)
        {
            local_scrn_srch_method = set_value;
        }
        
        public static void set_tag_info_displayed(Boolean set_value)
        {
            tag_info_displayed = set_value;
        }
        /// <summary>
        /// Has no body; the static constructor calls it last.
        /// </summary>
        public static void InitDqmDecl() {
        }
    }
}

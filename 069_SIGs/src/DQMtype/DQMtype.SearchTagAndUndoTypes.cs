/*
 * Declares enums and delegate types for search methods, symbol indexes, lot-tagging results, kinds
 * of real value and undo operations. Every enum here is one byte wide except symbol_index_type,
 * which is a ushort. The two delegates each compare two entity kind and data pairs and return a
 * bool.
 */
using Borland.Delphi;
using System;

namespace DQMtype {
	[TUnitName("DQMtype")]
	public enum srch_method_type : byte {
		srch_pt,
		srch_line,
		srch_arc,
		srch_coord,
		srch_window
	}

	/// <summary>
	/// Subrange 0..10000 carried in a UInt16. Only the two bounds are named; values between them
	/// come from casts.
	/// </summary>
	[TUInt32Subrange(0, 10000, typeof(System.UInt16))]
	[TSubrange]
	[TUnitName("DQMtype")]
	public enum symbol_index_type : ushort {
		MinValue = 0,
		MaxValue = 10000
	}

	[TUnitName("DQMtype")]
	public enum tag_lot_results : byte {
		lot_tagged,
		point_outside,
		lines_cross,
		no_lines,
		no_lot_found,
		user_escaped
	}

	[TUnitName("DQMtype")]
	public delegate bool tag_sort_function(entity_type what1, ref object info1, entity_type what2, ref object info2);

	[TUnitName("DQMtype")]
	public enum types_of_real : byte {
		coord_real,
		dist_real,
		size_rec_real,
		rotn_real
	}

	[TUnitName("DQMtype")]
	public enum undo_types : byte {
		op_point,
		op_line,
		op_text,
		op_curve,
		op_multiline,
		op_multicurve,
		op_removepoint,
		op_removeline,
		op_removetext,
		op_removearc,
		op_removecurve,
		op_list,
		op_removelist,
		op_null
	}

	[TUnitName("DQMtype")]
	public delegate bool user_search_validate_type(entity_type best_what, TDQMEntityBase best_data, entity_type new_what, TDQMEntityBase new_data);

}

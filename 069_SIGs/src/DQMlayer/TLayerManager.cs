using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace DQMlayer
{
	[TUnitNameAttribute("DQMlayer")]
	public class TLayerManager : DQMOBase.TDQMPersistentClassBase, System.IDisposable
	{
		internal TDQMLayerList allLayers;
		internal TDQMLayerList layerIdTable;
		internal DQMOBase.TEntityManagerBase entityManagerRef;
		internal Mapdisp.TMapDisplay mapViewDisplayer;
		protected internal TObjectStack FLayerStack;
		public LayerVoidCallback DrawScreen;
		public LayerVoidAction UnDrawScreen;
		protected internal Boolean Disposed_;

		
		[Browsable(false)]
		public DQMOBase.TEntityManagerBase EntityManager
		{
			get
			{
				
				DQMOBase.TEntityManagerBase Result = entityManagerRef;
				return Result;
			}
			
			set
			{
				entityManagerRef = value;
			}
		}
		
		
		[Browsable(false)]
		public Mapdisp.TMapDisplay MapViewDisplayer
		{
			get
			{
				
				Mapdisp.TMapDisplay Result = mapViewDisplayer;
				return Result;
			}
			
			set
			{
				mapViewDisplayer = value;
			}
		}

		[Browsable(false)]
		public Int32 LayerCount
		{
			get
			{
				
				Int32 Result = GetLayerCount();
				return Result;
			}
		}

		[Browsable(false)]
		public TDQMLayerList Layers
		{
			get
			{
				
				TDQMLayerList Result = allLayers;
				return Result;
			}
		}

		[Browsable(false)]
		public TDQMLayerList LayersByID
		{
			get
			{
				
				TDQMLayerList Result = layerIdTable;
				return Result;
			}
		}
		
		[IndexerName("LayersByName"), Browsable(false)]
		public TDQMLayer this[string Index]
		{
			get
			{
				
				TDQMLayer Result = FindLayer(Index);
				return Result;
			}
		}
		public TLayerManager() : base()
		{
			
			allLayers = new TDQMLayerList();
			// allLayers does not own its layers, so freeing it or removing from it leaves the
			// layer objects alone.
			allLayers.OwnsObjects = false;
			layerIdTable = new TDQMLayerList();
			FLayerStack = new TObjectStack();
			// Every construction resets the shared linework layer name.
			dqmdecl.Units.dqmdecl.local_Linework_layer = ToAnsiString(PAS_Str.Units.PAS_Str.first_cap(Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.BaseLayerCode)));
		}
		
		
		// Owner of the class should call Dispose
	    public virtual void Dispose()
	    {
			if (! Disposed_)
			{
				// Stack entries still held are popped and freed before the stack itself is freed.
				while (FLayerStack.Count() > 0)
				{
					TObjectHelper.Free(FLayerStack.Pop());
				}
				FLayerStack.Free();
				allLayers.Free();
				layerIdTable.Free();
				Disposed_ = true;
			}
	    }

		internal Int32 GetLayerCount()
		{
			Int32 Result = 0;
			Result = allLayers.Count;
			return Result;
		}

		// Find the layer with the given name, null if there is none
		internal TDQMLayer FindLayer(String layer_name)
		{
			TDQMLayer Result = null;
			Int32 id = get_layer_id(ToAnsiString(layer_name));
			// An unknown name yields a negated free slot, which falls outside the range, so null
			// is returned.
			if (Borland.Vcl.Units.Math.InRange(id, 0, layerIdTable.Count - 1))
				Result = LayersByID[id];
			else
				Result = null;
			return Result;
		}

		// clear the given flags in every layer
		protected internal void zero_set_layers(Int32 layer_set_mask)
		{
			TDQMLayer LyrPtr = null;
			Int32 i = 0;
			for (i = 0; i <= LayerCount - 1; i++)
			{
				LyrPtr = allLayers[i];
				LyrPtr.LayerActive = LyrPtr.LayerActive & ~layer_set_mask;
			}
		}

		protected internal Boolean layer_empty(Int16 layer_id)
		{
			Boolean Result = false;
			Result = layerIdTable[(Int32) layer_id].LayerIsEmpty();
			return Result;
		}

		protected internal override String GetIdentifier()
		{
			String Result = "LayerManager";
			return Result;
		}

		protected internal override Int32 GetSchema()
		{
			Int32 Result = 1;
			return Result;
		}

		// hide all CAD layers, requesting a redraw with the last one only
		public void hide_all_cad_layers(Boolean redraw)
		{
			TDQMLayer LyrPtr = null;
			Int32 j = 0;
			Int32 LastCADLayer = 0;
			Int32 i = 0;
			LastCADLayer = 0;
			for (i = 0; i <= LayerCount - 1; i++)
			{
				if (Layers[i].Cad_layer)
					LastCADLayer ++;
			}
			j = 0;
			for (i = 0; i <= LayerCount - 1; i++)
			{
				LyrPtr = Layers[i];
				if (LyrPtr.Cad_layer)
				{
					j ++;
					// Only the last CAD layer in list order gets the redraw request, so at most
					// one redraw happens for the whole set.
					LyrPtr.HideLayer(redraw && j == LastCADLayer);
				}
			}
		}
	
		// Find private state of a layer given it's id
		public Boolean layer_private_id(Int16 layer_id)
		{
			Boolean Result = false;
			Result = LayersByID[(Int32) layer_id].LayerIsPrivate;
			return Result;
		}
	
		// Set private state of a layer given it's id
		public void set_layer_private_id(Int16 layer_id, Boolean isprivate)
		{
			LayersByID[(Int32) layer_id].LayerIsPrivate = isprivate;
		}
	
		// Find the count of entities of a given type in given layer ID
		// Returns -1 if no layer exists
		public Int32 entities_in_layer_id(DQMtype.entity_type what, Int32 layer_id)
		{
			Int32 Result = 0;
			// A negative id returns -1 without touching the table.
			if (layer_id < 0)
			{
				Result = -1;
			}
			else
			{
				Result = layerIdTable[layer_id].EntityCount[(Int32) what];
			}
			return Result;
		}
	
		// return the selected flag of a layer
		public Boolean layer_selected(Int16 layer_id)
		{
			Boolean Result = false;
			Result = layerIdTable[(Int32) layer_id].LayerIsSelected();
			return Result;
		}
	
		public Boolean is_search_layer(Int16 layer_id)
		{
			Boolean Result = false;
			TDQMLayer LyrPtr = layerIdTable[(Int32) layer_id];
			// A layer is searched when it is visible and, if bit 1 of proximity_test_mode is set,
			// it also has the search flag 8.
			if (! (LyrPtr.LayerIsVisible() && ! (((DQMModelConfiguration.proximity_test_mode & 1) != 0) && ! ((LyrPtr.LayerActive & 8) != 0))))
				Result = false;
			else
				Result = true;
			return Result;
		}
	
		// An unknown name returns the negated id of the first free slot
		public Int16 get_layer_id(AnsiString layer_name)
		{
			Int32 i = 0;
			
			for (i = 0; i <= Layers.Count - 1; i++)
			{
				if (Borland.Vcl.Units.SysUtils.AnsiCompareText(Layers[i].Name, AnsiToString(layer_name)) == 0)
				{
					return (Int16) Layers[i].LayerID;
				}
			}
			
			// Names are matched without regard to case. When no layer has the name, the first null
			// slot in layerIdTable is returned negated. For example, with slots 0..4 where slot 3
			// is null, the result is -3.
			for (i = 0; i <= layerIdTable.Count - 1; i++)
			{
				if (layerIdTable[i] == null)
				{
					return (Int16) ( - i);
				}
			}
		
			// When there is no free slot, the table grows by one null entry, so the returned id
			// stays reserved. For example, Count 5 becomes 6 and -5 is returned. Looking up an
			// unknown name can therefore lengthen LayersByID.
			LayersByID.Add(null);
			return (Int16) ( - (LayersByID.Count - 1));
		}
	
		// Add a value to the entity count resulting from the 'what' type of 
		// entity, enerally Line_ety, and LayerID in the Layers list.  by can
		// be a positive increment or decrement.
		public void change_entity_count(DQMtype.entity_type what, Int32 LayerID, Int32 by)
		{
			// Negative ids raise EAssertionFailed, so the check below always holds when it is
			// reached.
			if (LayerID < 0)
			{
				assertion_failure("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\dqmlib\\dqmlayer.pas", 635);
			}
			if (LayerID >= 0)
			{
				TDQMLayer LyrPtr = layerIdTable[LayerID];
				Int32 new_count = LyrPtr.EntityCount[(Int32) what] + by;
				// A change that would make the count negative is ignored entirely, not clamped to
				// zero.
				if (new_count >= 0)
				{
					LyrPtr.EntityCount[(Int32) what] = new_count;
				}
			}
		}
	
		// return true if any 'what' entities have state 'mask' set.
		public Boolean entities_marked(DQMtype.entity_type what, Int32 mask)
		{
			Boolean Result = false;
			Result = entities_marked_count(what, mask) > 0;
			return Result;
		}

		// return the number of 'what' entities in layers with state 'mask' set.
		public Int32 entities_marked_count(DQMtype.entity_type what, Int32 mask)
		{
			Int32 Result = 0;
			TDQMLayer LyrPtr = null;
			Int16 j = 0;
			Result = 0;
			// Entity types numbered 29 or above always give a count of 0.
			if ((Byte) what < 29)
			{
				for (j = 0; j <= (short) (allLayers.Count - 1); j++)
				{
					LyrPtr = allLayers[j];
					// A layer counts only when every bit in mask is set on it.
					if ((LyrPtr.LayerActive & mask) == mask)
					{
						Result = Result + LyrPtr.EntityCount[(Int32) what];
					}
				}
			}
			return Result;
		}

		// return true if any 'what' entities are selected.
		public Boolean entities_selected(DQMtype.entity_type what)
		{
			Boolean Result = false;
			Result = entities_marked_count(what, 4) > 0;
			return Result;
		}

		// return number of 'what' entities are selected.
		public Int32 entities_selected_count(DQMtype.entity_type what)
		{
			Int32 Result = 0;
			Result = entities_marked_count(what, 4);
			return Result;
		}

		// return true if any entities are marked.
		public Boolean any_entities_marked(Int32 mask)
		{
			Boolean Result = false;
			DQMtype.entity_type what;
			Result = true;
			// The loop stops before triangle_ety, so that type and any after it are never checked.
			for (what = DQMtype.entity_type.point_ety; what != DQMtype.entity_type.triangle_ety; what ++)
			{
				if (entities_marked(what, mask))
					return Result;
			}
			Result = false;
			return Result;
		}

		// check to see if the given layer selection state can be applied to the
		// layerIdTable Array.
		public Boolean valid_layer_option(Int32 index)
		{
			Boolean Result = false;
			// Rejects negative ids, ids past the table end, and empty slots.
			if (index < 0 || index >= layerIdTable.Count || layerIdTable[index] == null)
				Result = false;
			else
				Result = true;
			return Result;
		}

		public void copy_layer_flag(Int32 source_mask, Int32 dest_mask)
		{
			TDQMLayer LyrPtr = null;
			Int32 i = 0;
			for (i = 0; i <= LayerCount - 1; i++)
			{
				LyrPtr = allLayers[i];
				if ((LyrPtr.LayerActive & source_mask) == source_mask)
					LyrPtr.LayerActive = LyrPtr.LayerActive | dest_mask;
				else
					LyrPtr.LayerActive = LyrPtr.LayerActive & ~dest_mask;
			}
		}

		// Hide layer
		public void hide_layer_id(Int16 layer_id, Boolean redraw)
		{
			LayersByID[(Int32) layer_id].HideLayer(redraw);
		}

		// Show layer
		public void show_layer(AnsiString layer_name, Boolean redraw)
		{
			Int16 id = get_layer_id(layer_name);
			LayersByID[(Int32) id].ShowLayer(redraw);
		}

		// Show visible layer given by id
		public void show_layer_id(Int16 layer_id, Boolean redraw)
		{
			LayersByID[(Int32) layer_id].ShowLayer(redraw);
		}

		public void search_layer(AnsiString layer_name, Boolean first)
		{
			// The linework layer name stands for all CAD layers, not a single layer.
			if (SameStr(AnsiToString(layer_name), AnsiToString(dqmdecl.Units.dqmdecl.linework_layer())))
				search_all_CAD_layers(first);
			else
				search_layer_id(get_layer_id(layer_name), first);
		}

		// search layer defined by layer_id
		public void search_layer_id(Int16 layer_id, Boolean first)
		{
			// With first set, every layer's search flag is cleared before this layer is marked.
			if (first)
				zero_set_layers(8);
			LayersByID[(Int32) layer_id].SetLayer(8, 255, false);
		}

		// Return True if the layer specified by the id is visible
		public Boolean layer_shown_id(Int16 layer_id)
		{
			Boolean Result = false;
			Result = LayersByID[(Int32) layer_id].LayerShown();
			return Result;
		}
		
		// Select all visible layers
		public void select_visible_layers()
		{
			TDQMLayer LyrPtr = null;
			Int32 i = 0;
			zero_set_layers(4);
			for (i = 0; i <= LayerCount - 1; i++)
			{
				LyrPtr = allLayers[i];
				if (LyrPtr.LayerShown())
					LyrPtr.SetLayer(4, 255, false);
			}
		}

		// Select CAD layer given by layer_name as the current entry layer.
		public void select_CAD_layer(AnsiString layer_name, Boolean first)
		{
			TDQMLayer LyrPtr = null;
			Int32 i = 0;
			for (i = 0; i <= LayerCount - 1; i++)
			{
				LyrPtr = Layers[i];
				if (LyrPtr.Cad_layer)
				{
					if (SameStr(LyrPtr.Name, AnsiToString(layer_name)))
					{
						// With first false, other CAD layers keep their CAD_selected state, so
						// several layers can be selected.
						LyrPtr.CAD_selected = true;
					}
					else
						if (first)
							LyrPtr.CAD_selected = false;
				}
			}
		}

		// select set_mask for all visible CAD layers.
		public void select_CAD_layers(Int32 set_mask, Int32 set_to, Boolean selected_layers_only, Boolean first)
		{
			TDQMLayer LyrPtr = null;
			Int32 i = 0;
			if (first)
				zero_set_layers(set_mask);
			for (i = 0; i <= LayerCount - 1; i++)
			{
				LyrPtr = Layers[i];
				if (LyrPtr.Cad_layer)
				{
					if (! selected_layers_only || LyrPtr.CAD_selected)
						LyrPtr.LayerActive = LyrPtr.LayerActive & ~set_mask | set_mask & set_to;
				}
			}
		}

		// select all visible CAD layers with the selected option
		public void select_current_CAD_layers(Boolean first)
		{
			select_CAD_layers(4, 4, true, first);
		}
	
		// select all visible layers with the selected option
		public void select_all_CAD_layers(Boolean first)
		{
			select_CAD_layers(4, 4, false, first);
		}

		// search all visible CAD layers with the search option
		public void search_current_CAD_layers(Boolean first)
		{
			select_CAD_layers(8, 8, true, first);
		}

		// search all visible layers with the search option
		public void search_all_CAD_layers(Boolean first)
		{
			select_CAD_layers(8, 8, false, first);
		}

		// Define the layer as a CAD layer
		public void define_as_CAD(AnsiString layer_name)
		{
			TDQMLayer LyrPtr = null;
			Int32 id = 0;
			id = get_layer_id(layer_name);
			// Only an existing name is converted; an unknown name changes nothing.
			if (id >= 0 && LayersByID[id] != null)
			{
				LyrPtr = LayersByID[id];
				// An existing CAD layer keeps its CAD_selected state.
				if (! LyrPtr.Cad_layer)
				{
					LyrPtr.Cad_layer = true;
					LyrPtr.CAD_selected = false;
				}
			}
		}

		// select layer id as the current entry layer.  If first is true all
		// othe layers are unselected.
		public void select_layer_id(Int16 layer_id, Boolean first)
		{
			if (first)
				zero_set_layers(4);
			// Out-of-range ids, including negative ones, are ignored, but the clearing for first
			// has already happened.
			if (Borland.Vcl.Units.Math.InRange((Int32) layer_id, 0, layerIdTable.Count - 1) && LayersByID[(Int32) layer_id] != null)
				LayersByID[(Int32) layer_id].SetLayer(4, 255, false);
		}
		
		// select layer as the current entry layer.  If first is true all
		// other layers are unselected.
		public void select_layer(AnsiString layer_name, Boolean first)
		{
			// As in search_layer, the linework name selects the current CAD layers.
			if (SameStr(AnsiToString(layer_name), AnsiToString(dqmdecl.Units.dqmdecl.linework_layer())))
				select_current_CAD_layers(first);
			else
				select_layer_id(get_layer_id(layer_name), first);
		}

		//  Add a layer to the Layer container and the LayersByID array,
		//  NewLayerID will return the id for the layer name.
		//
		//  Returns:
		//      0:  OK
		//      1:  duplicate name or id
		//      3:  apprently blank name
		public Int16 add_layer(AnsiString layer_name, ref Int16 NewLayerID)
		{
			Int16 Result = 0;
			TDQMLayer LyrPtr = null;
			
			// A name made only of blanks is rejected with 3 before any id is looked up.
			if (SameStr(PAS_Str.Units.PAS_Str.strip_blanks(AnsiToString(layer_name)), ""))
			{
				Result = 3;
			}
			else
			{
				// Abs turns a negated free slot into the id the new layer will fill.
				NewLayerID = (Int16) System.Math.Abs((Int32) get_layer_id(layer_name));
				// A live entry here means the name resolved to an existing layer.
				if (layerIdTable[(Int32) NewLayerID] != null)
				{
					// a layer of this id is defined already
					Result = 1;
				}
				else
				{
					LyrPtr = new TDQMLayer(this);
					LyrPtr.LayerID = NewLayerID;
					// The layer must go into both lists. Lookups by id use layerIdTable, and loops
					// over layers use allLayers.
					layerIdTable[NewLayerID] = LyrPtr;
					allLayers.Add(LyrPtr);
					LyrPtr.Name = AnsiToString(layer_name);
					LyrPtr.Cad_layer = SameStr(AnsiToString(layer_name), AnsiToString(dqmdecl.Units.dqmdecl.linework_layer()));
					// Only the linework layer starts as a CAD layer, and it starts selected.
					LyrPtr.CAD_selected = LyrPtr.Cad_layer;
					LyrPtr.SetLayer(255, 3, false);
					Result = 0;
				}
			}
			return Result;
		}

		// return the index of the next unused layer in cad_layers and appl_layers
		public void available_layers(ref Int16 cad_layers, ref Int16 appl_layers)
		{
			TDQMLayer LyrPtr = null;
			Int32 OtherCnt = 0;
			Int32 CommonCnt = 0;
			Int32 Pas_J_0 = 0;
			CommonCnt = 0;
			OtherCnt = 0;
			for (Pas_J_0 = 0; Pas_J_0 <= LayerCount - 1; Pas_J_0 ++)
			{
				LyrPtr = Layers[Pas_J_0];
				if (LyrPtr.Cad_layer && ! SameStr(LyrPtr.Name, AnsiToString(dqmdecl.Units.dqmdecl.linework_layer())))
					CommonCnt ++;
				else
					OtherCnt ++;
			}
			// For example, 3 CAD layers other than the linework layer and 5 other layers give
			// cad_layers 32764 and appl_layers 32767 - 5 - 32764 = -2.
			cad_layers = (Int16) (32767 - CommonCnt);
			appl_layers = (Int16) (32767 - OtherCnt - cad_layers);
		}
		
		// save current layer status in a stack element
		public Boolean push_layers()
		{
			Boolean Result = false;
			Int32 Pas_J_1 = 0;
			TLayerStackEntry se = new TLayerStackEntry();
			Int32[] active_data = se.LayerActiveData;
			// The snapshot is indexed by layer id and sized to layerIdTable, so it covers empty
			// slots as well.
			Array.Resize(ref active_data, layerIdTable.Count);
			se.LayerActiveData = active_data;
			
			for (Pas_J_1 = 0; Pas_J_1 <= layerIdTable.Count - 1; Pas_J_1 ++)
			{
				if (layerIdTable[Pas_J_1] != null)
					se.LayerActiveData[Pas_J_1] = layerIdTable[Pas_J_1].LayerActive;
				else
					se.LayerActiveData[Pas_J_1] = - 1;
			}
			FLayerStack.Push(se);
			Result = true;
			return Result;
		}
		
		// Pop layers and set to a default state
		public void pop_layers()
		{
			pop_layer_attributes(0);
		}

		// Set up the layer to the state in Stack Entry:
		// eg. a value of 1 will cause the top of the stack value to set
		// the selected flag for the layer.
		public void pop_layer_attributes(Int32 set_mask)
		{
			TDQMLayer LyrPtr = null;
			Int32 Pos = 0;
			Int32 K = 0;
			Int32 count = 0;
			if (FLayerStack.Count() == 0)
				return ;
			TLayerStackEntry se = (TLayerStackEntry) FLayerStack.Pop();
			// These layers are always selected after calling this procedure
			set_mask = set_mask & 35 | 12;
			K = ~set_mask;
			count = se.LayerActiveData == null ? 0 : se.LayerActiveData.Length;
			for (Pos = 0; Pos < count; Pos++)
			{
				// A saved value of -1 marks an id that was empty at push time. Layers created
				// since the push, and ids beyond the saved length, keep their current flags.
				if (se.LayerActiveData[Pos] != - 1 && layerIdTable[Pos] != null)
				{
					LyrPtr = layerIdTable[Pos];
					// Bits in set_mask come from the saved value and all other bits are kept. The
					// two terms share no bits, so the + acts as a bitwise or.
					LyrPtr.LayerActive = (LyrPtr.LayerActive & K) + (se.LayerActiveData[Pos] & set_mask);
				}
			}
			se.Free();
		}

		// rename 'from' layer to specified 'to' layer.  Returns 0 if OK, 1
		// if the 'to' layer exists, 3 for a blank or unknown name.  Will
		// return an error if the from and to layers are identical.
		public Int16 rename_layer(AnsiString from_name, AnsiString to_name)
		{
			Int16 Result = 0;
			Int16 from_id = 0;
			
			// Only an exactly empty name is rejected here. Unlike add_layer, blanks are not
			// stripped.
			if (SameStr(AnsiToString(from_name), "") || SameStr(AnsiToString(to_name), ""))
			{
				Result = 3;
			}
			else
			{
				from_id = get_layer_id(from_name);
				if (from_id >= 0 && LayersByID[(Int32) from_id] != null)
				{
					// The target name must not already exist. Both lookups may add a null slot to
					// LayersByID.
					if (FindLayer(AnsiToString(to_name)) == null)
					{
						LayersByID[(Int32) from_id].Name = AnsiToString(to_name);
						Result = 0;
						// A successful rename marks the linework as changed.
						DQMDECL2.Units.DqmDeclarations.linework_load_state = DQMDECL2.linework_load_state_type.lwChanged;
					}
					else
						Result = 1;
				}
				else
					Result = 3;
			}
			return Result;
		}

		// return the CAD_selected flag of the indexed layer
		public Boolean CAD_layer_selected(Int16 layer_id)
		{
			Boolean Result = false;
			Result = LayersByID[(Int32) layer_id].CAD_selected;
			return Result;
		}

		// state will be an array containins a flag entry for every
		// possible layer, state[i] == CAD_selected flag for layer id i
		public void get_CAD_selected_state(ref Boolean[] state)
		{
			Int32 i = 0;
			// The array is resized to the id table length, and empty slots are set to false.
			Array.Resize(ref state, LayersByID.Count);
			for (i = 0; i <= LayersByID.Count - 1; i++)
			{
				if (LayersByID[i] != null)
					state[i] = LayersByID[i].CAD_selected;
				else
					state[i] = false;
			}
		}

		// set_state will be an array containins a flag entry for every
		// possible layer, CAD_selected flag for layer id i set to state[i] 
		public void set_CAD_selected_state(Boolean[] state)
		{
			Int32 i = 0;
			Int32 count = state == null ? 0 : state.Length;
			// The array may be shorter than the table; only its entries are applied.
			for (i = 0; i < count; i++)
			{
				if (LayersByID[i] != null)
					LayersByID[i].CAD_selected = state[i];
			}
		}

		// layer_selection is equal to the one of the default layer_selection
		// constants LINE_LAYER, LWPOLYGON_LAYER, TEXT_LAYER, POINT_LAYER,
		// or MIDPOINT_LAYER.
		public Boolean layer_selection_is(Int32 layer_selection, AnsiString layer_name)
		{
			Boolean Result = false;
			Result = Borland.Vcl.Units.SysUtils.AnsiCompareText(LayersByID[layer_selection].Name, AnsiToString(layer_name)) == 0;
			return Result;
		}

		// state will be an array containing a flag entry for every
		// possible layer, state[i] == mask selected flag for layer id i
		public void get_layer_selected_state(Int32 mask, ref Boolean[] state)
		{
			Int32 i = 0;
			// Entries are true when any bit of mask is set, not all of them.
			Array.Resize(ref state, LayersByID.Count);
			for (i = 0; i <= LayersByID.Count - 1; i++)
			{
				if (LayersByID[i] != null)
					state[i] = (LayersByID[i].LayerActive & mask) != 0;
				else
					state[i] = false;
			}
		}

		// Return the name associated with layer given by the id
		public AnsiString get_layer_name(Int16 layer_id)
		{
			AnsiString Result;
			// An id outside the table gives the padded 20-character text instead of a layer name.
			// An empty slot gives an empty string.
			if (layer_id >= 0 && layer_id < LayersByID.Count)
			{
				if (LayersByID[(Int32) layer_id] != null)
					Result = ToAnsiString(LayersByID[(Int32) layer_id].Name);
				else
					Result = new AnsiString();
			}
			else
				Result = ToAnsiString(PAS_Str.Units.PAS_Str.PadRight(Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerColourCode), 20));
			return Result;
		}

		// remove the layer from the pool if it has been defined and is empty
		public void remove_layer_entry(AnsiString layer_name)
		{
			Int32 i = 0;
			i = get_layer_id(layer_name);
			// InRange rejects the negated ids returned for unknown names.
			if (Borland.Vcl.Units.Math.InRange(i, 0, layerIdTable.Count - 1) && layerIdTable[i] != null && layerIdTable[i].LayerIsEmpty())
			{
				// Removing a layer clears the selected flag 4 on every layer.
				zero_set_layers(4);
				allLayers.Remove(LayersByID[i]);
				LayersByID[i] = null;
			}
		}
		
		// return true is the indexed layer is a cad layer
		public Boolean in_CAD_layer(Int32 layer_selection)
		{
			return LayersByID[layer_selection].Cad_layer;
		}
		// return number of points in cad layers
		public Int32 points_in_cad_layers()
		{
			TDQMLayer LyrPtr = null;
			Int32 j = 0;
			Int32 i = 0;
			i = 0;
			for (j = 0; j <= LayerCount - 1; j++)
			{
				LyrPtr = Layers[j];
				if (LyrPtr.Cad_layer)
					i = i + LyrPtr.EntityCount[(Int32) DQMtype.entity_type.point_ety];
			}
			return i;
		}
		
		// return true if the name is reserved for a built-in layer
		// or begins with "$_"
		public Boolean restricted_name_check(AnsiString layer_name)
		{
			Boolean Result = false;
			Result = restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerLineCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.BaseLayerCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerWeightCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerTextCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerSymbolCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerHatchCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerFillCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerMarkerCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerGroupCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerNoteCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerPenCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerStyleCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerFontCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerBlockCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerDimCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerPointCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerArcCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerSegmentCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerPolyCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerRegionCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerPatchCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerEdgeCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerVertexCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerCurveCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerShapeCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerFontCode))
				|| restricted_name_match(layer_name, Pas_lang.Units.Pas_lang.DVMstr(DQMlayer.Units.DQMlayer.LayerFrameCode));
			return Result;
		}

		// Set the visibility state of a layer to visible if 'Visible';
		// redraw if 'redraw'.
		public void Set_layer_visibility_id(Int16 layer_id, Boolean Visible, Boolean redraw)
		{
			TDQMLayer pLayer = null;
			// Invalid or empty ids raise EAssertionFailed before any change is made.
			if (! valid_layer_option(layer_id))
			{
				assertion_failure("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\dqmlib\\dqmlayer.pas", 1848);
				return ;
			}
			pLayer = LayersByID[layer_id];
			if (pLayer != null)
			{
				if (Visible)
					pLayer.ShowLayer(redraw);
				else
					pLayer.HideLayer(redraw);
			}
		}

		// Return True if the layer given by layer id is visible.
		public Boolean layer_visible(Int16 layer_id)
		{
			Boolean Result = false;
			Result = LayersByID[layer_id].LayerIsVisible();
			return Result;
		}

		// See if the layer with the given name exists
		// LayerName: The name of the layer to search for
		// Returns True if the layer with the given name exists
		public Boolean LayerExists(String LayerName)
		{
			Boolean Result = false;
			Result =  (Locate(LayerName) != null);
			return Result;
		}
		// Locates and returns the TDQMLayer instance of the layer with the given name
		// LayerName: Then name of the layer to locate
		// Returns TDQMLayer if found, null otherwise.
		public TDQMLayer Locate(string LayerName)
		{
			TDQMLayer Result = null;
			Result = FindLayer(LayerName);
			return Result;
		}
		
		
		// Write any structures to the I_O stream
		public override Boolean SaveToStream(TStream Stream)
		{
			Boolean Result = false;
			Byte Schema = 0;
			Int32 layer_count = 0;
			Int32 j = 0;
			Result = true;
			Schema = (Byte) GetSchema();
			// Stream layout: one schema byte, an Int32 layer count, then each layer in list order.
			// LoadFromStream reads the same order.
			Stream.Write(Schema, 1);
			layer_count = LayerCount;
			Stream.Write(layer_count, 4);
			for (j = 0; j <= LayerCount - 1; j++)
			{
				Layers[j].SaveToStream(Stream);
			}
			return Result;
		}
		
		// Read any structures from the I_O stream.
		
		public override Boolean LoadFromStream(TStream Stream)
		{
			Boolean Result = false;
			Byte Schema = 0;
			Int32 i_layers = 0;
			Int32 i = 0;
			Int32 i_ids = 0;
			Int32 j = 0;
			Int32 bytes_read = 0;
			TDQMLayer aLayer = null;
			Result = true;
			// Only the name list is cleared here. Entries in layerIdTable are overwritten by id
			// below.
			Layers.Clear();
			bytes_read = Stream.Read(ref Schema, 1);
			if (bytes_read < 1)
				throw new EStreamError(Borland.Vcl.Units.SysUtils.Format("%d too few bytes read from stream", new Object[] { 1 - bytes_read }));
			bytes_read = Stream.Read(ref i_layers, 4);
			if (bytes_read < 4)
				throw new EStreamError(Borland.Vcl.Units.SysUtils.Format("%d too few bytes read from stream", new Object[] { 4 - bytes_read }));

			i = i_layers;
			if (i < 0)
			{
				assertion_failure("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\dqmlib\\dqmlayer.pas", 491);
			}
			for (j = 1; j <= i; j++)
			{
				aLayer = new TDQMLayer(this);
				aLayer.LoadFromStream(Stream);
				// Ids are kept within Int16 because the id-based methods take Int16 arguments.
				if (aLayer.LayerID < 0 || aLayer.LayerID > Int16.MaxValue)
					throw new EStreamError(Borland.Vcl.Units.SysUtils.Format("%d is not a valid layer id", new Object[] { (Int32) aLayer.LayerID }));
				Layers.Add(aLayer);
			}
			for (j = 0; j <= Layers.Count - 1; j++)
			{
				i_ids = layerIdTable.Count;
				i = Layers[j].LayerID;
				// Grows the table with nulls until it holds index LayerID. For example, Count 3
				// with id 5 adds 3 null entries.
				while (i - i_ids + 1 > 0)
				{
					layerIdTable.Add(null);
					i = i - 1;
				}
				// When two stored layers share an id, the later one takes the slot.
				layerIdTable[Layers[j].LayerID] = Layers[j];
			}
			return Result;
		}

		// Check the entity counts held by the layers against the entities
		// actually stored, reporting any layer reference or count that is wrong.
		public void VerifyEntityCounts()
		{
			DQMtype.entity_type ety;
			DQMtype.TDQMEntityList list = null;
			Int32 i = 0;

			for (ety = DQMtype.entity_type.point_ety; ety != DQMtype.entity_type.triangle_ety; ety ++)
			{
				for (i = 0; i <= allLayers.Count - 1; i++)
				{
					// Verified counts are reset for each type before that type's store is counted.
					if (allLayers[i] != null)
						allLayers[i].VerifiedEntityCount[(Int32) ety] = 0;
				}

				list = entityManagerRef.EntityStores[(Int32) ety];
				if (list != null)
				{
					for (i = 0; i <= list.Count - 1; i++)
					{
						if (list[i] != null)
						{
							// An entity whose layer index is out of range or names an empty slot
							// is reported instead of counted.
							if (Borland.Vcl.Units.Math.InRange((Int32) list[i].Layer_selection, 0, layerIdTable.Count - 1) && layerIdTable[list[i].Layer_selection] != null)
								layerIdTable[list[i].Layer_selection].VerifiedEntityCount[(Int32) ety]++;
							else
								Borland.Vcl.Units.Dialogs.ShowMessage(Borland.Vcl.Units.SysUtils.Format("Entity type %s, Index %d references a non existant layer: #%d",
									new Object[] { DQMDECL2.Units.DqmDeclarations.entity_text[(Int32) ety], i, list[i].Layer_selection }));
						}
					}
				}
			}

			for (ety = DQMtype.entity_type.point_ety; ety != DQMtype.entity_type.triangle_ety; ety ++)
			{
				for (i = 0; i <= allLayers.Count - 1; i++)
				{
					// A difference of one between the stored and verified counts is tolerated.
					// Only larger differences are reported.
					if (allLayers[i] != null && System.Math.Abs(allLayers[i].VerifiedEntityCount[(Int32) ety] - allLayers[i].EntityCount[(Int32) ety]) > 1)
					{
						Borland.Vcl.Units.Dialogs.ShowMessage(Borland.Vcl.Units.SysUtils.Format("Entity type %s in Layer '%s' has an incorrect count %d vs %d (verified)",
							new Object[] { DQMDECL2.Units.DqmDeclarations.entity_text[(Int32) ety], allLayers[i].Name, allLayers[i].EntityCount[(Int32) ety], allLayers[i].VerifiedEntityCount[(Int32) ety] }));
					}
				}
			}
		}

		// True if the layer name equals the given restricted name or begins with "$_"
		private static Boolean restricted_name_match(AnsiString layer_name, String restricted_name)
		{
			String name = AnsiToString(layer_name);
			// AnsiPos is 1-based, so 1 means the name starts with "$_".
			return Borland.Vcl.Units.SysUtils.AnsiCompareText(name, restricted_name) == 0 || Borland.Vcl.Units.SysUtils.AnsiPos("$_", name) == 1;
		}

		private static void assertion_failure(String message, String file_name, Int32 line_number)
		{
			throw new EAssertionFailed(String.Format("{0} ({1}, line {2})", message, file_name, line_number));
		}

		private static String AnsiToString(AnsiString value)
		{
			// A string without data converts to an empty string.
			if (value.Data == null)
				return String.Empty;
			return System.Text.Encoding.Default.GetString(value.Data);
		}

		private static AnsiString ToAnsiString(String value)
		{
			AnsiString Result = new AnsiString();
			// A null or empty string gives an AnsiString with no data.
			if (! String.IsNullOrEmpty(value))
				Result.Data = System.Text.Encoding.Default.GetBytes(value);
			return Result;
		}

		// case sensitive comparison, a null string equals an empty one
		private static Boolean SameStr(String s1, String s2)
		{
			// The comparison is ordinal, so case matters. Layer lookup itself ignores case.
			return String.CompareOrdinal(s1 ?? String.Empty, s2 ?? String.Empty) == 0;
		}

	}
}

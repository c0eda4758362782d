/*
 * Shared types for record parsing and card output: byte-sized enums for record kinds, file
 * versions, formats, parse and checksum results, and null and long-value handling, plus two
 * delegates that emit text and warnings. No member here is given an explicit value, so each enum's
 * first member is ordinal zero. An uninitialised field or default(T) therefore reads as that first
 * member.
 */
using System.Xml.XPath;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

namespace SDRtype
{
	[TUnitNameAttribute("SDRtype")]
	public enum Card_Output_Warnings_Type : byte
	{
		Card_Init_Warning, 
		Card_Distance_Warning, 
		Card_Coord_Warning, 
		Card_Angle_Warning, 
		Card_Temperature_Warning, 
		Card_Pressure_Warning, 
		Card_Prism_Constant_Warning, 
		Card_Null_Value_Warning, 
		Card_CloseDown_Warning
	}
	
	[TUnitNameAttribute("SDRtype")]
	public enum Checksum_type : byte
	{
		/// <summary>
		/// Checksum_ok is ordinal 0, so a Checksum_type left at its default already reads as a
		/// passed check rather than an unset one.
		/// </summary>
		Checksum_ok, 
		Checksum_failed, 
		Checksum_bad
	}
	
	[TUnitNameAttribute("SDRtype")]
	public enum Null_Value_Action_Type : byte
	{
		/// <summary>
		/// Do_Nothing is the default (0); the other four members choose what a null value becomes,
		/// from an empty, null or spaces string to Generate_RTE_2011.
		/// </summary>
		Do_Nothing, 
		Return_Empty_String, 
		Return_Null_String, 
		Return_Spaces, 
		Generate_RTE_2011
	}
	
	/// <summary>
	/// Text sink: the output code hands over one string per call, and the receiving method decides
	/// where it goes.
	/// </summary>
	[TUnitNameAttribute("SDRtype")]
	public delegate void Output_Procedure_Type(string S);
	
	[TUnitNameAttribute("SDRtype")]
	public enum SCR_Card_Output_Formats : byte
	{
		/// <summary>
		/// SCR_Uninited sits at 0, so a fresh field shows that no card output format has been
		/// chosen yet.
		/// </summary>
		SCR_Uninited, 
		SCR1_With_Codes, 
		SCR1_Without_Codes, 
		SCR2_With_Codes, 
		SCR2_Without_Codes, 
		SCR2_Feature_Codes_Output
	}
	
	[TUnitNameAttribute("SDRtype")]
	public enum SCR_Format_Type : byte
	{
		SCR1_Format, 
		SCR2_Format, 
		Powerset_format
	}
	
	[TUnitNameAttribute("SDRtype")]
	public enum SDR_Parse_Result_Type : byte
	{
		/// <summary>
		/// Parsed_Correctly is 0, so a default-initialised result means success; End_of_File is a
		/// member of its own, apart from the format and I/O outcomes.
		/// </summary>
		Parsed_Correctly, 
		Invalid_File_Type, 
		End_of_File, 
		Unknown_format, 
		IoError
	}
	
	[TUnitNameAttribute("SDRtype")]
	public enum SDR_Record_Types : byte
	{
		/// <summary>
		/// Unknown holds 0, and the record kinds run on to SDR_Vert_AsymParaVC_ID at ordinal 58.
		/// That is well inside the byte range, so new kinds can be appended without widening the
		/// type.
		/// </summary>
		Unknown, 
		Card_Object_Id, 
		SDR_Note_Id, 
		SDR_Trget_Id, 
		SDR_Col_Id, 
		SDR_Stn_Id, 
		SDR_Atmos_Id, 
		SDR_Scale_Id, 
		SDR_Bkb_Id, 
		SDR_Pos_Id, 
		SDR_Obs_Id, 
		SDR_Job_Id, 
		SDR_Red_Id, 
		SDR_Set_Id, 
		SDR_Head_Id, 
		SDR_Instr_Id, 
		SDR_GPSPos_Id, 
		SDR_Road_Id, 
		SDR_Rpos_Id, 
		SDR_Horz_point_ID, 
		SDR_Horz_arc_ID, 
		SDR_Horz_straight_ID, 
		SDR_Horz_spiral_ID, 
		SDR_Horz_Align_ID, 
		SDR_Vert_point_ID, 
		SDR_Vert_CircVC_ID, 
		SDR_Vert_ParaVC_ID, 
		SDR_Vert_Align_ID, 
		SDR_Rchk_ID, 
		SDR_XSEC_ID, 
		SDR_Temp_ID, 
		SDR_Temp_Ofs_ID, 
		SDR_Temp_Grd_ID, 
		SDR_Temp_Btt_ID, 
		SDR_Def_Sup_ID, 
		SDR_App_Sup_ID, 
		SDR_Temp_Elem_ID, 
		SDR_GPSPsn_ID, 
		SDR_GPSRef_ID, 
		SDR_GPSVec_ID, 
		SDR_Equip_ID, 
		SDR_Survey_ID, 
		SDR_Antenna_ID, 
		SDR_QC1_ID, 
		SDR_QC2_ID, 
		SDR_QC3_ID, 
		SDR_E_File_ID, 
		SDR_QC1PR_ID, 
		SDR_Vert_Adj_ID, 
		SDR_Proj4_ID, 
		SDR_Ellips_ID, 
		SDR_GPS_P4_ID, 
		SDR_GPS_V4_ID, 
		SDR_GPS_L_Pos_ID, 
		SDR_GPS_G_Pos_ID, 
		SDR_GPS_OBS_ID, 
		SDR_GPS_Init_ID, 
		SDR_GPS_R4_ID, 
		SDR_Vert_AsymParaVC_ID
	}
	
	[TUnitNameAttribute("SDRtype")]
	public enum String_To_Long_Operation_Type : byte
	{
		/// <summary>
		/// Leave_Same is 0 and the default; the other three members pick the alternative
		/// String_To_Long outcomes their names give.
		/// </summary>
		Leave_Same, 
		Null_String, 
		Star_String, 
		Generate_RTE_2010
	}
	
	[TUnitNameAttribute("SDRtype")]
	public enum Supported_Output_Formats_Type : byte
	{
		Output_format_Unknown, 
		SDR_Output, 
		GRE_Output, 
		Card_Output
	}
	
	[TUnitNameAttribute("SDRtype")]
	public enum Version_Type : byte
	{
		/// <summary>
		/// SDR2_Unknown (0) is the default, and the members run to TSC_V10_70 at 23. Numeric
		/// comparison between members follows declaration order, so any ordering test depends on
		/// new versions going in the right place.
		/// </summary>
		SDR2_Unknown, 
		SDR1J, 
		SDRP, 
		SDR3G, 
		SDR2_V02_07, 
		SDR2_V02_08, 
		SDR2_V02_09, 
		SDR2_V03_01, 
		SDR2_V03_02, 
		SDR2_V03_03, 
		SDR2_V03_04, 
		SDR2_V03_05, 
		SDR33_V04, 
		SDR33_V04_03, 
		TSC_V02, 
		TSC_V03, 
		TSC_V04, 
		TSC_V06, 
		TSC_V06_50, 
		TSC_V07, 
		TSC_V07_50, 
		TSC_V07_70, 
		TSC_V10, 
		TSC_V10_70
	}
	
	/// <summary>
	/// Called with one Card_Output_Warnings_Type per call, leaving it to the handler how that
	/// warning is shown.
	/// </summary>
	[TUnitNameAttribute("SDRtype")]
	public delegate void Warning_Display_Procedure(Card_Output_Warnings_Type Warning);
}

/*
 * Notification contracts: each ISIG_Notify_ interface declares one handler that takes a specific
 * TSIG message type, so a class receives a message kind by implementing that interface. The enums
 * describe states carried by those messages, and each starts at an implicit or explicit zero that
 * acts as its default. TSigNotifyEvent is the delegate form of a handler, receiving the sender and
 * any message as TSIGBase.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using BVDecls;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

namespace SIGs
{
	/// <summary>
	/// The Guid attribute fixes this interface's identity for COM-style lookup. Anything that
	/// resolves the interface by GUID depends on this value, so it must stay unchanged.
	/// </summary>
	[Guid("8D75A14B-5E0C-4161-A543-B0FAF25A3660")]
	[TUnitNameAttribute("SIGs")]
	public interface ISIG_Notify_AlternateEntityDisplay
	{
		void SIG_Notify_AlternateEntityDisplay(TSIGAlternateEntityDisplay SIG);
	}
	
	[Guid("DFFAD760-5973-492A-93BF-33E9C7692217")]
	[TUnitNameAttribute("SIGs")]
	public interface ISIG_Notify_LayeredLiftConfiguration
	{
		void SIG_Notify_LayeredLiftConfiguration(TSIGLayeredLiftConfiguration SIG);
	}
	
	[Guid("2A67376D-0200-48DA-B13A-0909FFB6B788")]
	[TUnitNameAttribute("SIGs")]
	public interface ISIG_Notify_LogMessage
	{
		void SIG_Notify_LogMessage(TSIGLogMessage SIG);
	}
	
	[Guid("78BD547C-D792-4CD7-814B-79546A3197A9")]
	[TUnitNameAttribute("SIGs")]
	public interface ISIG_Notify_LogProcessMessage
	{
		void SIG_Notify_LogProcessMessage(TSIGLogProcessMessage SIG);
	}
	
	[Guid("B56E977B-44C2-467D-A432-C8111B2D6E3F")]
	[TUnitNameAttribute("SIGs")]
	public interface ISIG_Notify_MapViewCompositeAndRePaint
	{
		void SIG_Notify_MapViewCompositeAndRePaint(TSIGMapViewCompositeAndRePaint SIG);
	}
	
	[Guid("D5FC9C81-E157-43CD-A8AA-373D732BA83B")]
	[TUnitNameAttribute("SIGs")]
	public interface ISIG_Notify_MapViewMouseButtonChange
	{
		void SIG_Notify_MapViewMouseButtonChange(TSIGMapViewMouseButtonChange SIG);
	}
	
	[Guid("053D088A-BCA1-4929-AF49-C882CB4B318C")]
	[TUnitNameAttribute("SIGs")]
	public interface ISIG_Notify_MapViewMousePositionChange
	{
		void SIG_Notify_MapViewMousePositionChange(TSIGMapViewMousePositionChange SIG);
	}
	
	[Guid("8096E008-23A3-4650-A5F6-901D9DAE9CE2")]
	[TUnitNameAttribute("SIGs")]
	public interface ISIG_Notify_PVMDisplayProfile
	{
		/// <summary>
		/// Here the handler name, PVMDisplayProfile, differs from the message type it takes,
		/// TSIGDisplayProfileInfo; implementers must match the method name exactly.
		/// </summary>
		void SIG_Notify_PVMDisplayProfile(TSIGDisplayProfileInfo SIG);
	}
	
	[Guid("DE6F0BF3-358D-44CB-B2B4-D829670429DF")]
	[TUnitNameAttribute("SIGs")]
	public interface ISIG_Notify_SVOLegendNotification
	{
		void SIG_Notify_SVOLegendNotification(TSIGSVOLegendNotification SIG);
	}
	
	[TUnitNameAttribute("SIGs")]
	public enum TSIGDisplayProfileState : byte
	{
		/// <summary>
		/// A default-initialised state reads dpsUnknown; dpsCompute (1) and dpsDisplay (2) must be
		/// set explicitly.
		/// </summary>
		dpsUnknown = 0, 
		dpsCompute, 
		dpsDisplay
	}
	
	[TUnitNameAttribute("SIGs")]
	public enum TSIGLayeredLiftConfigurationType : byte
	{
		/// <summary>
		/// sig_llcUnknown = 0 is what an unset configuration message carries.
		/// </summary>
		sig_llcUnknown = 0, 
		sig_llcConfigure, 
		sig_llcNotifyBadTemplateNaming
	}
	
	[TUnitNameAttribute("SIGs")]
	public enum TSIGLogProcessMessageClass : byte
	{
		/// <summary>
		/// This uses the same two-level scale as TSigLogMessageClass but is a distinct type, so
		/// passing a value between process and plain log messages needs a cast.
		/// </summary>
		slpmcDebug = 0, 
		slpmcMessage
	}
	
	[TUnitNameAttribute("SIGs")]
	public enum TSIGMouseButtonChangeEvent : byte
	{
		/// <summary>
		/// sig_mbcNone is implicitly 0 and the default; the two wheel-scroll directions are
		/// reported as their own events alongside the button presses and clicks.
		/// </summary>
		sig_mbcNone, 
		sig_mbcMouseDown, 
		sig_mbcMouseUp, 
		sig_mbcMouseClick, 
		sig_mbcMouseDblClick, 
		sig_mbcMouseWheelScrollUp, 
		sig_mbcMouseWheelScrollDown
	}
	
	[TUnitNameAttribute("SIGs")]
	public enum TSIGSVOLegendNotificationType : byte
	{
		/// <summary>
		/// sig_lnUnknown = 0 is the default; repaint and generate must be chosen explicitly.
		/// </summary>
		sig_lnUnknown = 0, 
		sig_lnRepaint, 
		sig_lnGenerate
	}
	
	[TUnitNameAttribute("SIGs")]
	public enum TSigLogMessageClass : byte
	{
		slmcDebug = 0, 
		slmcMessage
	}
	
	/// <summary>
	/// One signature takes any message as TSIGBase, so a handler must test the concrete type before
	/// using message-specific members.
	/// </summary>
	[TUnitNameAttribute("SIGs")]
	public delegate void TSigNotifyEvent(object Sender, TSIGBase Sig);
}

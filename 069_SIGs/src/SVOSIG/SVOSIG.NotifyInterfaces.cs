/*
 * More single-method notification interfaces, each keyed by a fixed Guid, through which a class
 * receives one application-level control message type, such as legend, module, site or paving
 * control. Implementers must match each method name exactly.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using SIGs;
using BVDecls;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using SVODecls;

namespace SVOSIG
{
	[Guid("639FE2DF-45FF-41DF-98FC-539B6866A37C")]
	[TUnitNameAttribute("SVOSIG")]
	public interface ISIG_Notify_ApplicationLegendControl
	{
		void SIG_Notify_ApplicationLegendControl(TSIGApplicationLegendControl SIG);
	}
	
	[Guid("36F81555-0D05-407E-95A5-A716B513062F")]
	[TUnitNameAttribute("SVOSIG")]
	public interface ISIG_Notify_ApplicationMainFormUI
	{
		/// <summary>
		/// The method name ends in UIControl while the interface name ends in UI; implementers must
		/// use the method name shown here.
		/// </summary>
		void SIG_Notify_ApplicationMainFormUIControl(TSIGApplicationMainFormUIControl SIG);
	}
	
	[Guid("B155C2EF-B454-4A98-A7D5-489D57C02FAB")]
	[TUnitNameAttribute("SVOSIG")]
	public interface ISIG_Notify_ApplicationModuleControl
	{
		void SIG_Notify_ApplicationModuleControl(TSIGApplicationModuleControl SIG);
	}
	
	[Guid("CF101C7A-8373-41C6-B608-569E4530D3E3")]
	[TUnitNameAttribute("SVOSIG")]
	public interface ISIG_Notify_ApplicationSiteControl
	{
		void SIG_Notify_ApplicationSiteControl(TSIGApplicationSiteControl SIG);
	}
	
	[Guid("634BC172-5A8E-412E-886A-CA42AEDB9631")]
	[TUnitNameAttribute("SVOSIG")]
	public interface ISIG_Notify_ApplicationVisualisationControl
	{
		void SIG_Notify_ApplicationVisualisationControl(TSIGApplicationVisualisationControl SIG);
	}
	
	[Guid("50546ED3-DA3C-4FCA-8B5D-DEB3B42B772F")]
	[TUnitNameAttribute("SVOSIG")]
	public interface ISIG_Notify_ConstructingImportFilters
	{
		/// <summary>
		/// This takes the base TSIGBase instead of a specific message class, so a handler sees only
		/// what TSIGBase exposes unless it casts.
		/// </summary>
		void SIG_Notify_ConstructingImportFilters(TSIGBase SIG);
	}
	
	[Guid("1734E01F-4A56-47EA-B474-CCA5036E0FC1")]
	[TUnitNameAttribute("SVOSIG")]
	public interface ISIG_Notify_PaletteChanged
	{
		/// <summary>
		/// The handler is called with a TSIGSVOPaletteChanged message; its GUID, like the others,
		/// must stay fixed.
		/// </summary>
		void SIG_Notify_PaletteChanged(TSIGSVOPaletteChanged SIG);
	}
	
	[Guid("EE24EFD6-53E2-434F-99F4-7435427A6DCF")]
	[TUnitNameAttribute("SVOSIG")]
	public interface ISIG_Notify_PavingSupportControl
	{
		void SIG_Notify_PavingSupportControl(TSIGPavingSupportControl SIG);
	}
}

/*
 * Builds the program's process-wide notification channels when the class is first used, and frees
 * their container at process exit. The static constructor forces the dependent units to initialize
 * and hooks process exit to Finalization. It then runs InitializeSubscriptions, which records the
 * current thread's id, creates one TSIGs container and each channel. Each channel is stored both
 * in its own static field and in the container's SIGs list, so callers can reach the same instance
 * either way. No code here reads the GUID fields.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Pas_DECL.Units;
using Pas_lang.Units;
using SIGs.Units;
using ThreadNames.Units;

namespace SIGs.Units
{

public sealed class SIGs
{
  public static Guid kISIG_Controller = new Guid("{8CD8924F-D301-480E-853E-356F4A75E88F}");

  public static Guid kISIG_Notify_MapViewMousePositionChangeGUID = new Guid("{053D088A-BCA1-4929-AF49-C882CB4B318C}");

  public static Guid kISIG_Notify_MapViewMouseButtonChangeGUID = new Guid("{D5FC9C81-E157-43CD-A8AA-373D732BA83B}");

  public static Guid kISIG_Notify_PVMDisplayProfileGUID = new Guid("{8096E008-23A3-4650-A5F6-901D9DAE9CE2}");

  public static Guid kISIG_Notify_LogMessageGUID = new Guid("{2A67376D-0200-48DA-B13A-0909FFB6B788}");

  public static Guid kISIG_Notify_LogProcessMessageGUID = new Guid("{78BD547C-D792-4CD7-814B-79546A3197A9}");

  public static Guid kISIG_Notify_SVOLegendNotificationGUID = new Guid("{DE6F0BF3-358D-44cb-B2B4-D829670429DF}");

  public static Guid kISIG_Notify_MapViewCompositeAndRePaintGUID = new Guid("{B56E977B-44C2-467D-A432-C8111B2D6E3F}");

  public static Guid kISIG_Notify_LayeredLiftConfigurationGUID = new Guid("{DFFAD760-5973-492A-93BF-33E9C7692217}");

  public static Guid kISIG_Notify_AlternateEntityDisplayGUID = new Guid("{8D75A14B-5E0C-4161-A543-B0FAF25A3660}");

  /// <summary>
  /// Each channel field is null until InitializeSubscriptions assigns it. Reading any static field
  /// of this class first runs the static constructor, so callers from outside see these set.
  /// </summary>
  public static TSIGMapViewMousePositionChange SIGMapViewMousePositionChange = null;

  public static TSIGMapViewMouseButtonChange SIGMapViewMouseButtonChange = null;

  public static TSIGDisplayProfileInfo SIGDisplayProfileInfo = null;

  public static TSIGLogMessage SIGLogMessage = null;

  public static TSIGLogProcessMessage SIGLogProcessMessage = null;

  public static TSIGSVOLegendNotification SIG_SVOLegendNotification = null;

  public static TSIGMapViewCompositeAndRePaint SIG_MapViewCompositeAndRePaint = null;

  public static TSIGLayeredLiftConfiguration SIG_LayeredLiftConfiguration = null;

  public static TSIGAlternateEntityDisplay SIG_AlternateEntityDisplay = null;

  public static TSIGs SpecialInterestGroups = null;

  /// <summary>
  /// Holds the id of whichever thread first touched this class, because the static constructor runs
  /// on that thread; it need not be the UI thread.
  /// </summary>
  internal static uint MainThreadId;
	static SIGs()
	{
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SIGs).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SyncObjs).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_lang.Units.Pas_lang).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ThreadNames.Units.ThreadNames).TypeHandle);

		// The anonymous delegate defers the call, so Finalization runs only when the process
		// exits.
		AppDomain.CurrentDomain.ProcessExit += delegate { Finalization(); };

		 InitializeSubscriptions();
	}

	/// <summary>
	/// FreeAndNil needs a ref to an object variable, so the field goes through a local and is
	/// copied back. The local comes back nil, so the field ends null.
	/// </summary>
	public static void Finalization()
	{
		 object Groups = SpecialInterestGroups;
		 SysUtils.FreeAndNil(ref Groups);
		 SpecialInterestGroups = Groups as TSIGs;
	}

  public static void InitializeSubscriptions()
  {
    // Taken before any channel exists, so the id is already set while the channels are being
    // created.
    MainThreadId = NativeApi.GetCurrentThreadId();
    SpecialInterestGroups = new TSIGs();
    SIGLogMessage = new TSIGLogMessage();
    // Only the log-message channel is added with true as the second argument; every other channel
    // passes false.
    SpecialInterestGroups.SIGs.Add(SIGLogMessage, true);
    SIGMapViewMousePositionChange = new TSIGMapViewMousePositionChange();
    SpecialInterestGroups.SIGs.Add(SIGMapViewMousePositionChange, false);
    SIGMapViewMouseButtonChange = new TSIGMapViewMouseButtonChange();
    SpecialInterestGroups.SIGs.Add(SIGMapViewMouseButtonChange, false);
    SIGDisplayProfileInfo = new TSIGDisplayProfileInfo();
    SpecialInterestGroups.SIGs.Add(SIGDisplayProfileInfo, false);
    SIGLogProcessMessage = new TSIGLogProcessMessage();
    SpecialInterestGroups.SIGs.Add(SIGLogProcessMessage, false);
    SIG_SVOLegendNotification = new TSIGSVOLegendNotification();
    SpecialInterestGroups.SIGs.Add(SIG_SVOLegendNotification, false);
    SIG_MapViewCompositeAndRePaint = new TSIGMapViewCompositeAndRePaint();
    SpecialInterestGroups.SIGs.Add(SIG_MapViewCompositeAndRePaint, false);
    SIG_LayeredLiftConfiguration = new TSIGLayeredLiftConfiguration();
    SpecialInterestGroups.SIGs.Add(SIG_LayeredLiftConfiguration, false);
    SIG_AlternateEntityDisplay = new TSIGAlternateEntityDisplay();
    SpecialInterestGroups.SIGs.Add(SIG_AlternateEntityDisplay, false);
  }

}//class SIGs

}//namespace

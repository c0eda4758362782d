using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using DQMtype.Units;
using SIGs.Units;
using System;
using System.Runtime.CompilerServices;

namespace DQMSIGs.Units
{
	#region DQMSIGs

	/// <summary>
	/// File(s): DQMSIGs.pas, DQMSIGs.cs
	/// Dependencies: System, SIGs, DQMtype, SysUtils
	/// Classes: DQMSIGs
	/// </summary>
	public sealed class DQMSIGs
	{
		/// <summary>
		/// File(s): DQMSIGs.pas
		/// </summary>
		public static Guid kSIG_DQM_EntityManagementGUID = new Guid("{559FAA40-4E99-4FAA-A7A1-56C02E8CE8E7}");

		/// <summary>
		/// File(s): DQMSIGs.pas
		/// </summary>
		public static Guid kSIG_DQM_EntitySelectionGUID = new Guid("{917F9B77-7BC7-4A9F-A3AE-173AEBB77DB1}");

		/// <summary>
		/// File(s): DQMSIGs.pas
		/// </summary>
		public static TSIG_DQM_EntityManagement SIG_DQM_EntityManagement = null;

		/// <summary>
		/// File(s): DQMSIGs.pas
		/// </summary>
		public static TSIG_DQM_EntitySelection SIG_DQM_EntitySelection = null;

		/// <summary>
		/// The static constructor registers both signals the first time this class is touched, so
		/// reading either field from outside never sees null.
		/// </summary>
		static DQMSIGs()
		{
			// This is a plain public method, so calling it again builds new signal objects and
			// adds them to the group list a second time.
			RegisterSignals();
		}

		/// <summary>
		/// File(s): DQMSIGs.pas
		/// </summary>
		public static void RegisterSignals()
		{
			// Each signal is created and added straight away, so the field and the registered
			// entry are the same object.
			SIG_DQM_EntityManagement = new TSIG_DQM_EntityManagement();
			// The false argument is passed the same way for every signal in this program.
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_DQM_EntityManagement, false);

			SIG_DQM_EntitySelection = new TSIG_DQM_EntitySelection();
			SIGs.Units.SIGs.SpecialInterestGroups.SIGs.Add(SIG_DQM_EntitySelection, false);
		}
	}

	#endregion
}

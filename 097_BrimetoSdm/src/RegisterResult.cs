/*
 * Wraps a native registration-result object. The public constructor has the library create it and
 * then calls Register(); the internal constructor instead adopts the object already held by an
 * SdeObject. Delete frees it through the library. Once a registration call has filled the object
 * through its handle, the two properties read the corrected move GPS file path and the
 * scan-matching statistics. Every read goes back to the library and throws on any status other
 * than SDE_OK.
 */
using System;
using System.Runtime.InteropServices;
using Sde = Brimeto.Sde;

namespace Brimeto.Sdm
{
	/// <summary>
	/// This class contains results of a run to run registration
	/// </summary>
	public class RegisterResult : Sde.HandleObject
	{
		private const String SDM_API_DLL = "SDM_API_x64.dll";

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_registerResult_Create(out Sde.SdeOpaquePtr registerResult);

		/// <summary>
		/// Constructs an empty RegisterResult object
		/// </summary>
		public RegisterResult()
		{
			// The native call fills opaque through the out parameter. If creation fails, the
			// exception is thrown before Register() runs.
			Sde.SdeResult code = (Sde.SdeResult)sdm_registerResult_Create(out opaque);
			if (code != Sde.SdeResult.SDE_OK)
			{
			    throw Sde.SdeException.Get(code);
			}

			Register();
		}

		/// <summary>
		/// Makes no create call; the handle comes from obj through the base constructor.
		/// </summary>
		internal RegisterResult(Sde.SdeObject obj)
			: base(obj)
		{ }

		[DllImport(SDM_API_DLL, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_registerResult_Delete(ref Sde.SdeOpaquePtr registerResult);

		protected override void Delete()
		{
			// The handle is passed by ref, so the native delete receives the field itself rather
			// than a copy.
			sdm_registerResult_Delete(ref opaque);
		}

		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_registerResult_SetRefCorrectedGpsFile(Sde.SdeOpaquePtr registerResult, [MarshalAs(UnmanagedType.LPArray)] byte[] fullCorrectedTrajectoryPath);

		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_registerResult_GetRefCorrectedGpsFile(Sde.SdeOpaquePtr registerResult, out Sde.SdeStringOut fullCorrectedTrajectoryPath);

		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_registerResult_SetMoveCorrectedGpsFile(Sde.SdeOpaquePtr registerResult, [MarshalAs(UnmanagedType.LPArray)] byte[] fullCorrectedTrajectoryPath);

		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_registerResult_GetMoveCorrectedGpsFile(Sde.SdeOpaquePtr registerResult, out Sde.SdeStringOut fullCorrectedTrajectoryPath);

		/// <summary>
		/// Allows to retrieving the fullCorrectedTrajectoryPath
		/// </summary>
		public String CorrectedMoveGpsFile
		{
			get
			{
                Sde.SdeStringOut str;
                Sde.SdeResult code = (Sde.SdeResult)sdm_registerResult_GetMoveCorrectedGpsFile(opaque, out str);
				if (code != Sde.SdeResult.SDE_OK)
				{
					throw Sde.SdeException.Get(code);
				}
                // Builds a string from the returned character buffer, which may carry null padding
                // after the path.
                string lResult = new string(str.str);
                if (!string.IsNullOrEmpty(lResult))
                { 
				    // Cuts at the first null character; for example, "corr.gps" followed by nulls
				    // yields "corr.gps".
				    return lResult.Remove(lResult.IndexOf('\0'));
                }
                // An empty buffer gives an empty string rather than null.
                return "";
			}
		}

		[DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
		private static extern long sdm_registerResult_GetMatchingStatisticsList(Sde.SdeOpaquePtr registerResult, Sde.SdeOpaquePtr matchingStatisticsList);

		/// <summary>
		/// Get the list of statistics concerning the scan matching
		/// </summary>
		public System.Collections.Generic.ICollection<ScanMatchingStatistics> MatchingStatisticsList
		{
			get
			{
				// A new managed list is built on every read, so changing the returned collection
				// does not affect the native object.
				System.Collections.Generic.List<ScanMatchingStatistics> lResults = new System.Collections.Generic.List<ScanMatchingStatistics>();

				using (Sde.List lStatisticsList = new Sde.List())
				{
					// The native call fills the temporary list, which is disposed when the using
					// block ends.
					Sde.SdeResult code = (Sde.SdeResult)sdm_registerResult_GetMatchingStatisticsList(opaque, lStatisticsList.opaque);
					if (code != Sde.SdeResult.SDE_OK)
					{
						throw Sde.SdeException.Get(code);
					}

					foreach (Sde.SdeObject sObject in lStatisticsList)
					{
						// Wraps each native element in a ScanMatchingStatistics, keeping the order
						// in which the list enumerates them.
						ScanMatchingStatistics lStatistics = new ScanMatchingStatistics(sObject);
						lResults.Add(lStatistics);
					}
				}

				return lResults;
			}
		}
	}
}

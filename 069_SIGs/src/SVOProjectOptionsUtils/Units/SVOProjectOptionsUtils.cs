/*
 * Turns machine-system, hardware-platform and export-target enum values into display text, NFF
 * file versions and emulator or memory-check executable names, and locates the folders those
 * executables live in. Each mapper is a static switch over an enum. The byte version argument is
 * cast to a different version enum depending on the machine-system type, so the same byte means
 * different versions for different families. Callers should pass the same type and version pair to
 * GetMachineSystemVersionString, GetMachineSystemNFFFileVersion and the executable-name methods if
 * the results are meant to describe one configuration. Emulator and options-file paths both start
 * from TonkaEmulatorEXEPath, which probes a folder beside the running module and otherwise falls
 * back to a base folder taken from the environment. The set helpers are thin wrappers over
 * SetOperators that cast the result back to the matching enum.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using GarteRex.Units;
using Pas_lang.Units;
using SVODecls.Units;
using SVOGradeCheckerDecls.Units;
using SVOSiteVision.Units;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SetOperators.Units;

namespace SVOProjectOptionsUtils.Units
{

	/// <summary>
	/// Static lookups only, with no fields, so each result depends only on the arguments, the
	/// already-initialized types, the module's file location and the environment. Enum values that
	/// a switch does not handle go to __na9e2653a6652c9751c5e0669 with an "Assertion failure" text
	/// and a number; if that call returns, the method returns whatever result already holds.
	/// </summary>
	public sealed class SVOProjectOptionsUtils
	{

		/// <summary>
		/// RunClassConstructor forces each listed type's static initializer to run, in this order,
		/// before any member of this class executes. Without this, the tables and DVMstr texts used
		/// below could be reached before the type that owns them was initialized; removing an entry
		/// changes when that type's initializer runs.
		/// </summary>
		static SVOProjectOptionsUtils()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SetOperators.Units.SetOperators).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SVODecls.Units.SVODecls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SVOGradeCheckerDecls.Units.SVOGradeCheckerDecls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(NFFTypes.Units.NFFTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SVOSiteVision.Units.SVOSiteVision).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Pas_lang.Units.Pas_lang).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GarteRex.Units.GarteRex).TypeHandle);
		}

		public static string GetHardwarePlatformString(SVODecls.THardwarePlatform HardwarePlatform)
		{

			// Stays null unless a listed case assigns it.
			string result = default;


			checked
			{
				// hpUnknown gets a DVMstr text by fixed id rather than a literal. hpCB450OrCB460
				// maps to the single label CB450, so the two platforms that one value covers
				// cannot be told apart from this string.
				switch (HardwarePlatform)
				{
					case SVODecls.THardwarePlatform.hpUnknown:
						{
							result = Pas_lang.Units.Pas_lang.DVMstr(26332);
							break;
						}

					case SVODecls.THardwarePlatform.hpSV170:
						{
							result = "SV170";
							break;
						}

					case SVODecls.THardwarePlatform.hpCD550A:
						{
							result = "CD550A";
							break;
						}

					case SVODecls.THardwarePlatform.hpCB430:
						{
							result = "CB430";
							break;
						}

					case SVODecls.THardwarePlatform.hpCD700:
						{
							result = "CD700";
							break;
						}

					case SVODecls.THardwarePlatform.hpCB450OrCB460:
						{
							result = "CB450";
							break;
						}

					default:
						{
							// Reached for any value outside the six listed members, for example a
							// raw cast from a stored byte; if the call returns, result is still
							// null.
							Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", @"C:\Dev v7.6-CYRAREX\svo\SVOProjectOptionsUtils.pas", 90);
							break;
						}

				}
			}

			return result;
		}

		/// <summary>
		/// Returns the display name for a machine-system type. mstUnknown uses the same DVMstr id,
		/// 26332, as hpUnknown in GetHardwarePlatformString, and every other listed member returns
		/// a fixed literal.
		/// </summary>
		public static string GetMachineSystemTypeString(SVODecls.TMachineSystemType MachineSystemType)
		{

			string result = default;


			checked
			{
				switch (MachineSystemType)
				{
					case SVODecls.TMachineSystemType.mstUnknown:
						{
							result = Pas_lang.Units.Pas_lang.DVMstr(26332);
							break;
						}

					case SVODecls.TMachineSystemType.mstGCS900:
						{
							result = "GCS900";
							break;
						}

					case SVODecls.TMachineSystemType.mstAccuGrade:
						{
							result = "AccuGrade";
							break;
						}

					case SVODecls.TMachineSystemType.mstSiteVision:
						{
							result = "SiteVision";
							break;
						}

					case SVODecls.TMachineSystemType.mstCAESBasic:
						{
							result = "CAESbasic";
							break;
						}

					case SVODecls.TMachineSystemType.mstSCS900:
						{
							result = "SCS900";
							break;
						}

					case SVODecls.TMachineSystemType.mstBladePro:
						{
							result = "Terramodel/BladePro 3D";
							break;
						}

					case SVODecls.TMachineSystemType.mstCAESUltra:
						{
							result = "CAESultra";
							break;
						}

					case SVODecls.TMachineSystemType.mstGoogleEarth:
						{
							result = "Google Earth";
							break;
						}

					case SVODecls.TMachineSystemType.mstCCS900:
						{
							result = "CCS900";
							break;
						}

					case SVODecls.TMachineSystemType.mstPCS900:
						{
							result = "PCS900";
							break;
						}

					case SVODecls.TMachineSystemType.mstAccuGradeForPaving:
						{
							result = "AccuGrade For Paving";
							break;
						}

					case SVODecls.TMachineSystemType.mstCATGradeControl:
						{
							result = "CAT Grade Control";
							break;
						}

					default:
						{
							// Covers members not listed above and out-of-range casts; result then
							// stays null if the call returns.
							Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", @"C:\Dev v7.6-CYRAREX\svo\SVOProjectOptionsUtils.pas", 111);
							break;
						}

				}
			}

			return result;
		}

		/// <summary>
		/// Formats the version byte using the version scheme of the type's family. The byte is cast
		/// to the SiteVision, SCS900, CAESUltra or paving version enum and handed to that family's
		/// formatter. For example, with mstPCS900 the byte is read as TSVOPavingSystemVersion, but
		/// with mstGCS900 the same byte is read as TSVOSiteVisionVersion, so the two can yield
		/// different text.
		/// </summary>
		public static string GetMachineSystemVersionString(SVODecls.TMachineSystemType MachineSystemType, byte MachineSystemVersion)
		{

			string result = default;


			checked
			{
				switch (MachineSystemType)
				{
					// A fixed placeholder; mstGoogleEarth below returns the same one, since
					// neither has a version scheme here.
					case SVODecls.TMachineSystemType.mstUnknown:
						{
							result = "?.?";
							break;
						}

					// These six types share the SiteVision numbering, so any change to that enum
					// or its formatter changes the text for all of them at once.
					case SVODecls.TMachineSystemType.mstGCS900:
					case SVODecls.TMachineSystemType.mstAccuGrade:
					case SVODecls.TMachineSystemType.mstCATGradeControl:
					case SVODecls.TMachineSystemType.mstSiteVision:
					case SVODecls.TMachineSystemType.mstCAESBasic:
					case SVODecls.TMachineSystemType.mstCCS900:
						{
							result = SVOSiteVision.Units.SVOSiteVision.SiteVisionVersionString((SVOSiteVision.TSVOSiteVisionVersion)MachineSystemVersion);
							break;
						}

					case SVODecls.TMachineSystemType.mstSCS900:
						{
							// Goes through this class's GetSCS900VersionString, which indexes a
							// string table with no range check.
							result = GetSCS900VersionString((SVOGradeCheckerDecls.TSCS900Version)MachineSystemVersion);
							break;
						}

					case SVODecls.TMachineSystemType.mstCAESUltra:
						{
							result = SVOSiteVision.Units.SVOSiteVision.SVOCAESUltraVersionString((SVOSiteVision.TSVOCAESUltraVersion)MachineSystemVersion);
							break;
						}

					case SVODecls.TMachineSystemType.mstGoogleEarth:
						{
							result = "?.?";
							break;
						}

					// Both paving types read the byte as a paving version. The NFF-version method
					// and the executable-name methods apply the same cast to these types.
					case SVODecls.TMachineSystemType.mstPCS900:
					case SVODecls.TMachineSystemType.mstAccuGradeForPaving:
						{
							result = SVOSiteVision.Units.SVOSiteVision.PCS900VersionString((SVOSiteVision.TSVOPavingSystemVersion)MachineSystemVersion);
							break;
						}

					default:
						{
							// Types with no branch here, for example mstBladePro, land in this
							// branch.
							Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", @"C:\Dev v7.6-CYRAREX\svo\SVOProjectOptionsUtils.pas", 131);
							break;
						}

				}
			}

			return result;
		}

		/// <summary>
		/// Chooses the NFF file version for a machine-system type and version byte. The two paving
		/// types are tested first against their own enum. Every other type is read as a SiteVision
		/// version. For example, mstGCS900 with the byte for vSVVersion12p3 falls into the last
		/// group and yields nffVersion1_6.
		/// </summary>
		public static NFFTypes.TNFFFileVersion GetMachineSystemNFFFileVersion(SVODecls.TMachineSystemType MachineSystemType, byte MachineSystemVersion, SVODecls.THardwarePlatform HardwarePlatform)
		{
			// nffVersion1_1 is what the caller receives if the unknown/default branch's call
			// returns, because that branch assigns nothing.
			NFFTypes.TNFFFileVersion result = NFFTypes.TNFFFileVersion.nffVersion1_1;


			checked
			{
				if (MachineSystemType == SVODecls.TMachineSystemType.mstPCS900 || MachineSystemType == SVODecls.TMachineSystemType.mstAccuGradeForPaving)
				{
					SVOSiteVision.TSVOPavingSystemVersion pavingVersion = (SVOSiteVision.TSVOPavingSystemVersion)MachineSystemVersion;
					// Paving version 1 is the only paving value that maps to 1.4.
					if (pavingVersion == SVOSiteVision.TSVOPavingSystemVersion.vPCSVersion1)
					{
						result = NFFTypes.TNFFFileVersion.nffVersion1_4;
					}
					else if (pavingVersion >= SVOSiteVision.TSVOPavingSystemVersion.vPCSVersion11 && pavingVersion <= SVOSiteVision.TSVOPavingSystemVersion.vPCSVersion22)
					{
						// The range test above depends on enum declaration order: every member
						// whose value lies between vPCSVersion11 and vPCSVersion22, inclusive,
						// reaches this line.
						result = NFFTypes.TNFFFileVersion.nffVersion1_6;
					}
					else
					{
						// Values that fail both tests are still given 1.6 before the assertion
						// call, so if that call returns, the caller gets the same version as the
						// newer paving builds.
						result = NFFTypes.TNFFFileVersion.nffVersion1_6;
						Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", @"C:\Dev v7.6-CYRAREX\svo\SVOProjectOptionsUtils.pas", 156);
					}
				}
				else
				{
					// Every non-paving type's byte is interpreted with the SiteVision version enum
					// in this switch.
					switch ((SVOSiteVision.TSVOSiteVisionVersion)MachineSystemVersion)
					{
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion3:
							{
								// Version 3 has no NFF mapping. SysUtils.Abort raises Delphi's
								// silent EAbort, so the caller's operation is cancelled instead of
								// receiving a version.
								SysUtils.Abort();
								break;
							}

						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion4:
							{
								result = NFFTypes.TNFFFileVersion.nffVersion1_1;
								break;
							}

						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion5:
							{
								result = NFFTypes.TNFFFileVersion.nffVersion1_2;
								break;
							}

						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion5p5:
							{
								result = NFFTypes.TNFFFileVersion.nffVersion1_3;
								break;
							}

						// 6, 6.01 and 6.1 all map to 1.4, and so does the 10 to 11.1 group below.
						// The format changes only at these steps: 4 gives 1.1, 5 gives 1.2, 5.5
						// gives 1.3, and 11.2 onward gives 1.6.
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion6:
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion6p01:
							{
								result = NFFTypes.TNFFFileVersion.nffVersion1_4;
								break;
							}

						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion6p1:
							{
								result = NFFTypes.TNFFFileVersion.nffVersion1_4;
								break;
							}

						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10:
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10p5:
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10p7:
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10p8:
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11:
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p1:
							{
								result = NFFTypes.TNFFFileVersion.nffVersion1_4;
								break;
							}

						// From 11.2 onward every listed version writes 1.6. A new SiteVision
						// version must be added here, or it reaches the assertion branch with
						// result still at 1.1.
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p2:
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p21:
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p3:
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p4:
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12:
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p1:
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p2:
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p3:
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p4:
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p5:
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p6:
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p7:
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p8:
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p81:
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion13:
							{
								result = NFFTypes.TNFFFileVersion.nffVersion1_6;
								break;
							}

						// vSVVersion_Unknown is grouped explicitly with the default; both leave
						// the initial nffVersion1_1 in place.
						case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion_Unknown:
						default:
							{
								Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", @"C:\Dev v7.6-CYRAREX\svo\SVOProjectOptionsUtils.pas", 198);
								break;
							}

					}
				}
			}

			return result;
		}

		/// <summary>
		/// The result does not depend on the arguments: every call returns the emulator folder from
		/// TonkaEmulatorEXEPath. It ends in a backslash, so a name from
		/// GetMachineSystemEmulatorProgramNameString can be appended directly.
		/// </summary>
		public static string GetMachineSystemEmulatorProgramPathString(SVODecls.TMachineSystemType MachineSystemType, byte MachineSystemVersion)
		{
			string result = TonkaEmulatorEXEPath();
			return result;
		}

		/// <summary>
		/// Picks the emulator executable name for a type and version. RegDspOrMchEmulation matters
		/// only for SiteVision versions 5.5 and 6 in the mstGCS900/mstCCS900 and mstAccuGrade
		/// branches: true selects the _v600 build and false the _v601 build. From 11.3 onward, the
		/// three SiteVision-numbered branches share the MCEmu executables, and two versions can
		/// share one file; for example, 11.3 and 12 both give MCEmu_v1130v1200.exe.
		/// </summary>
		public static string GetMachineSystemEmulatorProgramNameString(SVODecls.TMachineSystemType MachineSystemType, byte MachineSystemVersion, SVODecls.THardwarePlatform HardwarePlatform, bool RegDspOrMchEmulation)
        {

            string result = default;


			checked
			{
				switch (MachineSystemType)
				{
					// mstUnknown and mstSCS900 both return an empty string, not null, so callers
					// get no program name instead of a missing value.
					case SVODecls.TMachineSystemType.mstUnknown:
						{
							result = "";
							break;
						}

					case SVODecls.TMachineSystemType.mstPCS900:
					case SVODecls.TMachineSystemType.mstAccuGradeForPaving:
						{
							// Same paving name table as in
							// GetMachineSystemMemCheckProgramNameString.
							switch ((SVOSiteVision.TSVOPavingSystemVersion)MachineSystemVersion)
							{
								case SVOSiteVision.TSVOPavingSystemVersion.vPCSVersion1:
									{
										result = "PCS900_v100.exe";
										break;
									}

								case SVOSiteVision.TSVOPavingSystemVersion.vPCSVersion11:
									{
										result = "PCS900_v110.exe";
										break;
									}

								case SVOSiteVision.TSVOPavingSystemVersion.vPCSVersion20:
									{
										result = "PCS900_v200.exe";
										break;
									}

								case SVOSiteVision.TSVOPavingSystemVersion.vPCSVersion21:
									{
										result = "PCS900_v210.exe";
										break;
									}

								case SVOSiteVision.TSVOPavingSystemVersion.vPCSVersion22:
									{
										result = "PCS900_v220.exe";
										break;
									}

								// Unlisted paving values, including vPCS_Unknown, fall back to the
								// newest named build, PCS900_v220.exe, without an assertion.
								case SVOSiteVision.TSVOPavingSystemVersion.vPCS_Unknown:
								default:
									{
										result = "PCS900_v220.exe";
										break;
									}

							}
							break;
						}

					case SVODecls.TMachineSystemType.mstGCS900:
					case SVODecls.TMachineSystemType.mstCCS900:
						{
							SVOSiteVision.TSVOSiteVisionVersion siteVisionVersion = (SVOSiteVision.TSVOSiteVisionVersion)MachineSystemVersion;
							switch (siteVisionVersion)
							{
								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion5p5:
								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion6:
									{
										// Only this case consults RegDspOrMchEmulation; 6.01 below
										// always gets the _v601 build whatever the flag holds.
										if (RegDspOrMchEmulation)
										{
											result = "GCS900_v600.exe";
										}
										else
										{
											result = "GCS900_v601.exe";
										}
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion6p01:
									{
										result = "GCS900_v601.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion6p1:
									{
										result = "GCS900_v611.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10:
									{
										result = "GCS900_v1001.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10p5:
									{
										result = "GCS900_v1050.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10p7:
									{
										result = "GCS900_v1070.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10p8:
									{
										result = "GCS900_v1080.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11:
									{
										result = "GCS900_v1100.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p1:
									{
										result = "GCS900_v1110.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p2:
									{
										result = "GCS900_v1120.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p21:
									{
										result = "GCS900_v1121.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p3:
								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12:
									{
										// Shared executable: versions 11.3 and 12 launch the same
										// emulator, as do 11.4 and 12.1 in the next case.
										result = "MCEmu_v1130v1200.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p4:
								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p1:
									{
										result = "MCEmu_v1140v1210.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p2:
									{
										result = "MCEmu_v1220.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p3:
									{
										result = "MCEmu_v1230.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p4:
									{
										result = "MCEmu_v1240.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p5:
									{
										result = "MCEmu_v1250.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p6:
									{
										result = "MCEmu_v1260.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p7:
									{
										result = "MCEmu_v1270.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p8:
									{
										result = "MCEmu_v1280.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p81:
									{
										result = "MCEmu_v1281.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion13:
									{
										result = "MCEmu_v1300.exe";
										break;
									}

								// Unlisted versions fall back to the newest MCEmu build instead of
								// asserting. This includes 3, 4, 5 and vSVVersion_Unknown.
								default:
									{
										result = "MCEmu_v1300.exe";
										break;
									}

							}
							break;
						}

					// Same version split as the mstGCS900/mstCCS900 branch. Versions below 11.3
					// use the AccuGrade_ file names; from 11.3 onward the names match that branch
					// exactly.
					case SVODecls.TMachineSystemType.mstAccuGrade:
						{
							SVOSiteVision.TSVOSiteVisionVersion siteVisionVersion = (SVOSiteVision.TSVOSiteVisionVersion)MachineSystemVersion;
							switch (siteVisionVersion)
							{
								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion5p5:
								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion6:
									{
										if (RegDspOrMchEmulation)
										{
											result = "AccuGrade_v600.exe";
										}
										else
										{
											result = "AccuGrade_v601.exe";
										}

										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion6p01:
									{
										result = "AccuGrade_v601.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion6p1:
									{
										result = "AccuGrade_v611.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10:
									{
										result = "AccuGrade_v1001.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10p5:
									{
										result = "AccuGrade_v1050.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10p7:
									{
										result = "AccuGrade_v1070.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10p8:
									{
										result = "AccuGrade_v1080.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11:
									{
										result = "AccuGrade_v1100.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p1:
									{
										result = "AccuGrade_v1110.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p2:
									{
										result = "AccuGrade_v1120.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p21:
									{
										result = "AccuGrade_v1121.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p3:
								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12:
									{
										result = "MCEmu_v1130v1200.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p4:
								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p1:
									{
										result = "MCEmu_v1140v1210.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p2:
									{
										result = "MCEmu_v1220.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p3:
									{
										result = "MCEmu_v1230.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p4:
									{
										result = "MCEmu_v1240.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p5:
									{
										result = "MCEmu_v1250.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p6:
									{
										result = "MCEmu_v1260.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p7:
									{
										result = "MCEmu_v1270.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p8:
									{
										result = "MCEmu_v1280.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p81:
									{
										result = "MCEmu_v1281.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion13:
									{
										result = "MCEmu_v1300.exe";
										break;
									}

								default:
									{
										result = "MCEmu_v1300.exe";
										break;
									}

							}
							break;
						}

					// Only versions 12 through 13 are listed; anything else, including 11.x and
					// 12.81, gets the default MCEmu_v1300.exe.
					case SVODecls.TMachineSystemType.mstCATGradeControl:
						{
							switch ((SVOSiteVision.TSVOSiteVisionVersion)MachineSystemVersion)
							{
								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12:
									{
										result = "MCEmu_v1130v1200.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p1:
									{
										result = "MCEmu_v1140v1210.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p2:
									{
										result = "MCEmu_v1220.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p3:
									{
										result = "MCEmu_v1230.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p4:
									{
										result = "MCEmu_v1240.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p5:
									{
										result = "MCEmu_v1250.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p6:
									{
										result = "MCEmu_v1260.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p7:
									{
										result = "MCEmu_v1270.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p8:
									{
										result = "MCEmu_v1280.exe";
										break;
									}

								case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion13:
									{
										result = "MCEmu_v1300.exe";
										break;
									}

								default:
									{
										result = "MCEmu_v1300.exe";
										break;
									}

							}
							break;
						}

					// These two types have one fixed executable each, whatever the version byte
					// holds.
					case SVODecls.TMachineSystemType.mstSiteVision:
						{
							result = "SiteVision55.exe";
							break;
						}

					case SVODecls.TMachineSystemType.mstCAESBasic:
						{
							result = "CAESBasic.exe";
							break;
						}

					case SVODecls.TMachineSystemType.mstSCS900:
						{
							result = "";
							break;
						}

					default:
						{
							// Reached for types with no emulator entry, such as mstCAESUltra,
							// mstBladePro and mstGoogleEarth; result stays null if the call
							// returns.
							Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", @"C:\Dev v7.6-CYRAREX\svo\SVOProjectOptionsUtils.pas", 368);
							break;
						}

				}
			}

			return result;
		}
		/// <summary>
		/// Tests the type's bit in the 16-bit mask kCaterpillarMachineTypes.
		/// </summary>
		public static bool MachineSystemTypeIsCaterpillar(SVODecls.TMachineSystemType MachineSystemType)
		{

			// The ordinal guard keeps the shift inside the mask's 16 bits. Ordinals of 16 or more
			// return false, and the short-circuit skips the shift. Example: ordinal 3 tests 1 << 3
			// = 8, so the result is true only when bit 3 of the mask is set.
			bool result = (byte)MachineSystemType < 16 && ((ushort)SVODecls.Units.SVODecls.kCaterpillarMachineTypes & (1 << (int)MachineSystemType)) != 0;
			return result;
		}

		/// <summary>
		/// Names the executable used for a memory check. It mirrors the emulator-name table without
		/// RegDspOrMchEmulation. Unlike that method, it distinguishes mstSiteVision versions and
		/// sends mstUnknown and mstSCS900 to the assertion instead of returning an empty string.
		/// </summary>
		public static string GetMachineSystemMemCheckProgramNameString(SVODecls.TMachineSystemType MachineSystemType, byte MachineSystemVersion, SVODecls.THardwarePlatform HardwarePlatform)
		{
			string result = default;
			switch (MachineSystemType)
			{
				case SVODecls.TMachineSystemType.mstGCS900:
				case SVODecls.TMachineSystemType.mstCCS900:
					{
						SVOSiteVision.TSVOSiteVisionVersion siteVisionVersion = (SVOSiteVision.TSVOSiteVisionVersion)MachineSystemVersion;
						switch (siteVisionVersion)
						{
							// Version 5.5 gives SiteVision55.exe here, whereas the emulator-name
							// method gives a GCS900_v600 or _v601 build for 5.5.
							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion5p5:
								{
									result = "SiteVision55.exe";
									break;
								}

							// 6 and 6.01 both give the _v601 build; this method has no _v600
							// choice.
							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion6:
							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion6p01:
								{
									result = "GCS900_v601.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion6p1:
								{
									result = "GCS900_v611.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10:
								{
									result = "GCS900_v1001.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10p5:
								{
									result = "GCS900_v1050.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10p7:
								{
									result = "GCS900_v1070.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10p8:
								{
									result = "GCS900_v1080.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11:
								{
									result = "GCS900_v1100.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p1:
								{
									result = "GCS900_v1110.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p2:
								{
									result = "GCS900_v1120.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p21:
								{
									result = "GCS900_v1121.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p3:
							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12:
								{
									result = "MCEmu_v1130v1200.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p4:
							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p1:
								{
									result = "MCEmu_v1140v1210.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p2:
								{
									result = "MCEmu_v1220.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p3:
								{
									result = "MCEmu_v1230.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p4:
								{
									result = "MCEmu_v1240.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p5:
								{
									result = "MCEmu_v1250.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p6:
								{
									result = "MCEmu_v1260.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p7:
								{
									result = "MCEmu_v1270.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p8:
								{
									result = "MCEmu_v1280.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p81:
								{
									result = "MCEmu_v1281.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion13:
								{
									result = "MCEmu_v1300.exe";
									break;
								}

							// Unlisted versions, including those before 5.5 and
							// vSVVersion_Unknown, fall back to MCEmu_v1300.exe.
							default:
								{
									result = "MCEmu_v1300.exe";
									break;
								}

						}
						break;
					}

				case SVODecls.TMachineSystemType.mstPCS900:
				case SVODecls.TMachineSystemType.mstAccuGradeForPaving:
					{
						// Identical to the paving table in the emulator-name method; unlisted
						// values fall back to PCS900_v220.exe.
						switch ((SVOSiteVision.TSVOPavingSystemVersion)MachineSystemVersion)
						{
							case SVOSiteVision.TSVOPavingSystemVersion.vPCSVersion1:
								{
									result = "PCS900_v100.exe";
									break;
								}

							case SVOSiteVision.TSVOPavingSystemVersion.vPCSVersion11:
								{
									result = "PCS900_v110.exe";
									break;
								}

							case SVOSiteVision.TSVOPavingSystemVersion.vPCSVersion20:
								{
									result = "PCS900_v200.exe";
									break;
								}

							case SVOSiteVision.TSVOPavingSystemVersion.vPCSVersion21:
								{
									result = "PCS900_v210.exe";
									break;
								}

							case SVOSiteVision.TSVOPavingSystemVersion.vPCSVersion22:
								{
									result = "PCS900_v220.exe";
									break;
								}

							case SVOSiteVision.TSVOPavingSystemVersion.vPCS_Unknown:
							default:
								{
									result = "PCS900_v220.exe";
									break;
								}

						}
						break;
					}

				// Same as the mstGCS900/mstCCS900 table above, except that versions 6 through
				// 11.21 use AccuGrade_ file names; 5.5 also gives SiteVision55.exe here.
				case SVODecls.TMachineSystemType.mstAccuGrade:
					{
						SVOSiteVision.TSVOSiteVisionVersion siteVisionVersion = (SVOSiteVision.TSVOSiteVisionVersion)MachineSystemVersion;
						switch (siteVisionVersion)
						{
							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion5p5:
								{
									result = "SiteVision55.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion6:
							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion6p01:
								{
									result = "AccuGrade_v601.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion6p1:
								{
									result = "AccuGrade_v611.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10:
								{
									result = "AccuGrade_v1001.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10p5:
								{
									result = "AccuGrade_v1050.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10p7:
								{
									result = "AccuGrade_v1070.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10p8:
								{
									result = "AccuGrade_v1080.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11:
								{
									result = "AccuGrade_v1100.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p1:
								{
									result = "AccuGrade_v1110.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p2:
								{
									result = "AccuGrade_v1120.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p21:
								{
									result = "AccuGrade_v1121.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p3:
							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12:
								{
									result = "MCEmu_v1130v1200.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion11p4:
							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p1:
								{
									result = "MCEmu_v1140v1210.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p2:
								{
									result = "MCEmu_v1220.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p3:
								{
									result = "MCEmu_v1230.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p4:
								{
									result = "MCEmu_v1240.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p5:
								{
									result = "MCEmu_v1250.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p6:
								{
									result = "MCEmu_v1260.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p7:
								{
									result = "MCEmu_v1270.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p8:
								{
									result = "MCEmu_v1280.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p81:
								{
									result = "MCEmu_v1281.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion13:
								{
									result = "MCEmu_v1300.exe";
									break;
								}

							default:
								{
									result = "MCEmu_v1300.exe";
									break;
								}

						}
						break;
					}

				case SVODecls.TMachineSystemType.mstCATGradeControl:
					{
						// As in the emulator-name method, only 12 through 13 are listed and every
						// other value gets MCEmu_v1300.exe.
						switch ((SVOSiteVision.TSVOSiteVisionVersion)MachineSystemVersion)
						{
							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12:
								{
									result = "MCEmu_v1130v1200.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p1:
								{
									result = "MCEmu_v1140v1210.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p2:
								{
									result = "MCEmu_v1220.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p3:
								{
									result = "MCEmu_v1230.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p4:
								{
									result = "MCEmu_v1240.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p5:
								{
									result = "MCEmu_v1250.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p6:
								{
									result = "MCEmu_v1260.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p7:
								{
									result = "MCEmu_v1270.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion12p8:
								{
									result = "MCEmu_v1280.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion13:
								{
									result = "MCEmu_v1300.exe";
									break;
								}

							default:
								{
									result = "MCEmu_v1300.exe";
									break;
								}

						}
						break;
					}

				// The only branch here where an unknown version yields an empty string. Versions
				// after 5.5 are not listed and reach the assertion.
				case SVODecls.TMachineSystemType.mstSiteVision:
					{
						SVOSiteVision.TSVOSiteVisionVersion siteVisionVersion = (SVOSiteVision.TSVOSiteVisionVersion)MachineSystemVersion;
						switch (siteVisionVersion)
						{
							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion_Unknown:
								{
									result = "";
									break;
								}

							// Versions 3, 4 and 5 share one executable.
							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion3:
							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion4:
							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion5:
								{
									result = "SiteVision30-50.exe";
									break;
								}

							case SVOSiteVision.TSVOSiteVisionVersion.vSVVersion5p5:
								{
									result = "SiteVision55.exe";
									break;
								}

							default:
								{
									Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", @"C:\Dev v7.6-CYRAREX\svo\SVOProjectOptionsUtils.pas", 526);
									break;
								}

						}
						break;
					}

				case SVODecls.TMachineSystemType.mstCAESBasic:
					{
						result = "CAESBasic.exe";
						break;
					}

				// mstUnknown asserts here, while the emulator-name method returns an empty string
				// for it. mstSCS900, mstCAESUltra, mstBladePro and mstGoogleEarth also end up
				// here.
				case SVODecls.TMachineSystemType.mstUnknown:
				default:
					{
						Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", @"C:\Dev v7.6-CYRAREX\svo\SVOProjectOptionsUtils.pas", 533);
						break;
					}

			}

			return result;
		}

		/// <summary>
		/// Returns the full display text for an export target. All but one of these texts come from
		/// DVMstr by fixed id, and GetAbbreviatedExportTargetString reuses some of those ids.
		/// </summary>
		public static string GetExportTargetString(SVODecls.TExportTarget ExportTarget)
		{

			string result = default;


			checked
			{
				switch (ExportTarget)
				{
					case SVODecls.TExportTarget.etCard:
						{
							result = Pas_lang.Units.Pas_lang.DVMstr(26333);
							break;
						}

					case SVODecls.TExportTarget.etMachine:
						{
							result = Pas_lang.Units.Pas_lang.DVMstr(26334);
							break;
						}

					case SVODecls.TExportTarget.etEMail:
						{
							result = Pas_lang.Units.Pas_lang.DVMstr(26335);
							break;
						}

					case SVODecls.TExportTarget.etBrimetoOfficeSyncFolder:
						{
							result = Pas_lang.Units.Pas_lang.DVMstr(26336);
							break;
						}

					case SVODecls.TExportTarget.etOtherSyncFolder:
						{
							result = Pas_lang.Units.Pas_lang.DVMstr(26337);
							break;
						}

					// The one target returned as a fixed literal rather than a DVMstr text; the
					// abbreviated form returns the same literal.
					case SVODecls.TExportTarget.etGoogleEarth:
						{
							result = "Google Earth";
							break;
						}

					case SVODecls.TExportTarget.etUSBStick:
						{
							result = Pas_lang.Units.Pas_lang.DVMstr(28735);
							break;
						}

					default:
						{
							// result stays null if this call returns for an unlisted target.
							Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", @"C:\Dev v7.6-CYRAREX\svo\SVOProjectOptionsUtils.pas", 548);
							break;
						}

				}
			}

			return result;
		}

		/// <summary>
		/// Short form of GetExportTargetString. etCard and etUSBStick reuse the full-text ids 26333
		/// and 28735, etMachine and etEMail switch to other ids, and both sync-folder targets share
		/// one text, so the short form cannot tell those two apart.
		/// </summary>
		public static string GetAbbreviatedExportTargetString(SVODecls.TExportTarget ExportTarget)
		{

			string result = default;


			checked
			{
				switch (ExportTarget)
				{
					case SVODecls.TExportTarget.etCard:
						{
							result = Pas_lang.Units.Pas_lang.DVMstr(26333);
							break;
						}

					case SVODecls.TExportTarget.etMachine:
						{
							result = Pas_lang.Units.Pas_lang.DVMstr(26338);
							break;
						}

					case SVODecls.TExportTarget.etEMail:
						{
							result = Pas_lang.Units.Pas_lang.DVMstr(27170);
							break;
						}

					case SVODecls.TExportTarget.etBrimetoOfficeSyncFolder:
					case SVODecls.TExportTarget.etOtherSyncFolder:
						{
							result = Pas_lang.Units.Pas_lang.DVMstr(26339);
							break;
						}

					case SVODecls.TExportTarget.etGoogleEarth:
						{
							result = "Google Earth";
							break;
						}

					case SVODecls.TExportTarget.etUSBStick:
						{
							result = Pas_lang.Units.Pas_lang.DVMstr(28735);
							break;
						}

					default:
						{
							Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", @"C:\Dev v7.6-CYRAREX\svo\SVOProjectOptionsUtils.pas", 565);
							break;
						}

				}
			}

			return result;
		}

		/// <summary>
		/// Looks the version up by its byte value in SCS900VersionStrings. There is no range check
		/// here, so the value must be a valid index into that table.
		/// </summary>
		public static string GetSCS900VersionString(SVOGradeCheckerDecls.TSCS900Version Version)
		{

			string result = SVOGradeCheckerDecls.Units.SVOGradeCheckerDecls.SCS900VersionStrings[(int)(byte)Version];
			return result;
		}

		/// <summary>
		/// Casts the result of SetOperators.LowestValueInSet back to the machine-system enum. All
		/// TMachineSystemTypes wrappers here pass 2 as the second argument, while the
		/// TSimulatorVehicles, THardwarePlatforms and TExportTargets wrappers pass 1.
		/// </summary>
		public static SVODecls.TMachineSystemType LowestValueInSet([System.Runtime.InteropServices.In] SVODecls.TMachineSystemTypes MachineSystemTypes)
		{

			checked
			{
				SVODecls.TMachineSystemType result = (SVODecls.TMachineSystemType)SetOperators.Units.SetOperators.LowestValueInSet(MachineSystemTypes, 2);
				return result;
			}
		}

		/// <summary>
		/// Counterpart of the TMachineSystemTypes LowestValueInSet, with the same second argument
		/// of 2.
		/// </summary>
		public static SVODecls.TMachineSystemType HighestValueInSet([System.Runtime.InteropServices.In] SVODecls.TMachineSystemTypes MachineSystemTypes)
		{
			checked
			{
				SVODecls.TMachineSystemType result = (SVODecls.TMachineSystemType)SetOperators.Units.SetOperators.HighestValueInSet(MachineSystemTypes, 2);
				return result;
			}
		}

		/// <summary>
		/// Overloads are chosen by the set's type, so each set type has its own wrapper that casts
		/// the result back to its own enum.
		/// </summary>
		public static SVODecls.TSimulatorVehicle LowestValueInSet([System.Runtime.InteropServices.In] SVODecls.TSimulatorVehicles SimulatorVehicles)
		{
			checked
			{
				SVODecls.TSimulatorVehicle result = (SVODecls.TSimulatorVehicle)SetOperators.Units.SetOperators.LowestValueInSet(SimulatorVehicles, 1);
				return result;
			}
		}

		/// <summary>
		/// Returns SetOperators' count for the machine-system set as a byte, again passing 2.
		/// </summary>
		public static byte NumberOfItemsInSet([System.Runtime.InteropServices.In] SVODecls.TMachineSystemTypes MachineSystemTypes)
		{
			checked
			{
				byte result = SetOperators.Units.SetOperators.NumberOfItemsInSet(MachineSystemTypes, 2);
				return result;
			}
		}

		/// <summary>
		/// Highest member of a simulator-vehicle set, passing 1 as the other simulator-vehicle
		/// wrappers do.
		/// </summary>
		public static SVODecls.TSimulatorVehicle HighestValueInSet([System.Runtime.InteropServices.In] SVODecls.TSimulatorVehicles SimulatorVehicles)
		{
			checked
			{
				SVODecls.TSimulatorVehicle result = (SVODecls.TSimulatorVehicle)SetOperators.Units.SetOperators.HighestValueInSet(SimulatorVehicles, 1);
				return result;
			}
		}

		/// <summary>
		/// Passes sizeof(IntPtr) as the second argument, which is 4 in a 32-bit process and 8 in a
		/// 64-bit one, so this call differs between the two.
		/// </summary>
		public static unsafe byte HighestValueInSet([System.Runtime.InteropServices.In] byte[] Versions)
		{
			checked
			{
				byte result = SetOperators.Units.SetOperators.HighestValueInSet(Versions, sizeof(IntPtr));
				return result;
			}
		}

		/// <summary>
		/// Highest member of a hardware-platform set, cast back to THardwarePlatform.
		/// </summary>
		public static SVODecls.THardwarePlatform HighestValueInSet([System.Runtime.InteropServices.In] SVODecls.THardwarePlatforms HardwarePlatforms)
		{
			checked
			{
				SVODecls.THardwarePlatform result = (SVODecls.THardwarePlatform)SetOperators.Units.SetOperators.HighestValueInSet(HardwarePlatforms, 1);
				return result;
			}
		}

		/// <summary>
		/// Count of a simulator-vehicle set, passing 1.
		/// </summary>
		public static byte NumberOfItemsInSet([System.Runtime.InteropServices.In] SVODecls.TSimulatorVehicles SimulatorVehicles)
		{
			checked
			{
				byte result = SetOperators.Units.SetOperators.NumberOfItemsInSet(SimulatorVehicles, 1);
				return result;
			}
		}

		/// <summary>
		/// Lowest member of an export-target set, cast back to TExportTarget.
		/// </summary>
		public static SVODecls.TExportTarget LowestValueInSet([System.Runtime.InteropServices.In] SVODecls.TExportTargets ExportTargets)
		{
			checked
			{
				SVODecls.TExportTarget result = (SVODecls.TExportTarget)SetOperators.Units.SetOperators.LowestValueInSet(ExportTargets, 1);
				return result;
			}
		}

		/// <summary>
		/// Highest member of an export-target set, with the same second argument as the lowest.
		/// </summary>
		public static SVODecls.TExportTarget HighestValueInSet([System.Runtime.InteropServices.In] SVODecls.TExportTargets ExportTargets)
		{
			checked
			{
				SVODecls.TExportTarget result = (SVODecls.TExportTarget)SetOperators.Units.SetOperators.HighestValueInSet(ExportTargets, 1);
				return result;
			}
		}

		/// <summary>
		/// Count of an export-target set, passing 1.
		/// </summary>
		public static byte NumberOfItemsInSet([System.Runtime.InteropServices.In] SVODecls.TExportTargets ExportTargets)
		{
			checked
			{
				byte result = SetOperators.Units.SetOperators.NumberOfItemsInSet(ExportTargets, 1);
				return result;
			}
		}

		/// <summary>
		/// Finds the emulator folder in two steps. It first tries a "Machine Control Emulator"
		/// subfolder beside the module that HInstance names. If that folder is missing, it uses the
		/// same subfolder under an AppBase folder inside the directory held by an environment
		/// variable. Example: a module in folder D gives D\Machine Control Emulator\ when that
		/// folder exists.
		/// </summary>
		public static string TonkaEmulatorEXEPath()
		{

			// ExtractFilePath keeps the trailing backslash, so appending the subfolder name gives
			// a well-formed path. IncludeTrailingBackslash then leaves the path unchanged, because
			// it already ends in one.
			string text = SysUtils.IncludeTrailingBackslash(SysUtils.ExtractFilePath(GarteRex.Units.GarteRex.GetModuleName(WinUtils.HInstance())) + "Machine Control Emulator\\");
			if (!Directory.Exists(text))
			{
				// GetEnvironmentVariable returns null when the variable is unset. The next line
				// passes that value and a message to __n5c13c701d68c16d38d30a747 and calls the
				// assertion routine when that returns 0.
				string environmentVariable = Environment.GetEnvironmentVariable("UTSymphonyRuntimeData");
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(environmentVariable, "The environment variable \"UTSymphonyRuntimeData\" is undefined!") == 0)
                {
                    Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", @"C:\Dev v7.6-CYRAREX\svo\SVOProjectOptionsUtils.pas", 646);
                }
				// This path is returned without an existence check. If the variable is null, C#
				// string concatenation treats it as empty and the result is \AppBase\Machine
				// Control Emulator\. It ends in a backslash because the second argument to
				// Path.Combine does.
				text = Path.Combine(environmentVariable + "\\AppBase", "Machine Control Emulator\\");
			}
			string result = text;
			return result;
		}

        /// <summary>
        /// Same search as TonkaEmulatorEXEPath, except that the first candidate folder comes from
        /// the module WinUtils.MainInstance names instead of HInstance. The fallback and the
        /// trailing backslash work the same way.
        /// </summary>
        public static string TonkaEmulatorEXEPathMainInstance()
        {

            string text = SysUtils.IncludeTrailingBackslash(SysUtils.ExtractFilePath(GarteRex.Units.GarteRex.GetModuleName(WinUtils.MainInstance())) + "Machine Control Emulator\\");
            if (!Directory.Exists(text))
            {
                string environmentVariable = Environment.GetEnvironmentVariable("UTSymphonyRuntimeData");
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(environmentVariable, "The environment variable \"UTSymphonyRuntimeData\" is undefined!") == 0)
                {
                    Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", @"C:\Dev v7.6-CYRAREX\svo\SVOProjectOptionsUtils.pas", 666);
                }
                text = Path.Combine(environmentVariable + "\\AppBase", "Machine Control Emulator\\");
            }
            string result = text;
            return result;
        }

        /// <summary>
        /// Builds the simulator executable path beside the module HInstance names. Unlike the
        /// emulator folder lookup, it has no existence check and no environment fallback.
        /// </summary>
        public static string TonkaSimExePath()
		{

			string result = SysUtils.ExtractFilePath(GarteRex.Units.GarteRex.GetModuleName(WinUtils.HInstance())) + "Machine Control Simulator\\" + "Simulator.exe";
			return result;
		}

		/// <summary>
		/// Depends on THardwarePlatform declaration order: hpCB430 and every member declared after
		/// it return true, and members declared before it return false.
		/// </summary>
		public static bool HardwarePlatformRequiresOptionsFile(SVODecls.THardwarePlatform HardwarePlatform)
		{
			checked
			{
				bool result = HardwarePlatform >= SVODecls.THardwarePlatform.hpCB430;
				return result;
			}
		}

		/// <summary>
		/// Builds the emulator folder plus Options\ plus one of two options file names, chosen by
		/// MachineSystemTypeIsCaterpillar. The folder is whichever one TonkaEmulatorEXEPath
		/// resolves, so the options file follows the emulator when that is found through the
		/// environment fallback. IncludeTrailingPathDelimiter leaves the already-terminated folder
		/// unchanged.
		/// </summary>
		public static string HardwarePlatformOptionsFilePath(SVODecls.TMachineSystemType MachineSystemType)
		{
			checked
			{
				string result = SysUtils.IncludeTrailingPathDelimiter(TonkaEmulatorEXEPath()) + "Options\\" + ((!MachineSystemTypeIsCaterpillar(MachineSystemType)) ? "GCS trmb _Options.bin" : "GCS cat _Options.bin");
				return result;
			}
		}
	}
}

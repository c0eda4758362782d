/*
 * Maps machine system types and groups to version bytes, version display strings and lists of
 * machine types. Version lookups scan every byte from 1 to 255 and keep those that pass the
 * __n46ad78fe9814556cf167f535 check against GetValidMachineSystemVersions.
 * GetMachineSystemVersionString turns each kept byte into text, and GetVersionByteFromString goes
 * the other way, from text back to a byte. GetValidVersionsStrings also filters through
 * IsVersionAvailable, so a version must pass both tests to be offered. FilterCYRAREXMachineTypes
 * sizes its array from MaxNumberOfVersions, so the two switches must stay in step. Every member is
 * static, and the class holds no shared state.
 */
using System;
using SVODecls.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using SVOProjectOptionsUtils.Units;
using SVOSiteVision.Units;

namespace SVOProjectOptionsDotNetFriendly.Units {
    public sealed partial class SVOProjectOptionsDotNetFriendly {
        /// <summary>
        /// These counts size the array in FilterCYRAREXMachineTypes and must equal the number of slots
        /// its matching case fills: 4 for grade control, 2 for paving, 6 otherwise. A smaller count
        /// raises IndexOutOfRangeException there, and a larger one leaves trailing entries at the
        /// enum's default value.
        /// </summary>
        public static int MaxNumberOfVersions([System.Runtime.InteropServices.InAttribute()] SVODecls.TMachineSystemGroupType MachineSystemGroup) {
            int Result = 0;
            switch (MachineSystemGroup) {
                case SVODecls.TMachineSystemGroupType.msgtGradeControl:
                    Result = 4;
                    break;
                case SVODecls.TMachineSystemGroupType.msgtPaving:
                    Result = 2;
                    break;
                // Every group other than grade control and paving lands here, including values not
                // named in this switch, and gets the six slots that the default branch of
                // FilterCYRAREXMachineTypes fills.
                default:
                    Result = 6;
                    break;

            }
            return Result;
        }

        /// <summary>
        /// Returns the lowest byte that passes the __n46ad78fe9814556cf167f535 check for this
        /// machine type and whose version string makes __n5c13c701d68c16d38d30a747 return 0 against
        /// MachineVersionString. When no byte matches, the result stays 0, so callers get 0 as the
        /// not-found value.
        /// </summary>
        public static byte GetVersionByteFromString([System.Runtime.InteropServices.InAttribute()] SVODecls.TMachineSystemType MachineSystemType, 
                                             [System.Runtime.InteropServices.InAttribute()] string MachineVersionString) {
            byte Result = 0;
            byte Index = 0;
            // Index starts at 1, and Index++ wraps 255 to 0, which ends the loop. Every value from
            // 1 to 255 is tested, and 0 never is.
            for (Index = 1; Index != 0; Index++) {
                if (Borland.Delphi.Units.System.__n46ad78fe9814556cf167f535(GetValidMachineSystemVersions(MachineSystemType), Index, (1 << 5)) && 
                    Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(MachineVersionString, SVOProjectOptionsUtils.Units.SVOProjectOptionsUtils.GetMachineSystemVersionString(MachineSystemType, Index)) == 0) {
                    Result = Index;
                    break;
                }
            }
            return Result;
        }

        /// <summary>
        /// Reads Version as a TSVOSiteVisionVersion for grade control and SiteVision types, and as
        /// a TSVOPavingSystemVersion for paving types. Any other machine type, and any byte outside
        /// the accepted sets, yields false.
        /// </summary>
        internal static bool IsVersionAvailable([System.Runtime.InteropServices.InAttribute()] SVODecls.TMachineSystemType MachineSystemType, [System.Runtime.InteropServices.InAttribute()] byte Version) {
            bool Result = false;
            if ((MachineSystemType == SVODecls.TMachineSystemType.mstGCS900) || (MachineSystemType == SVODecls.TMachineSystemType.mstAccuGrade)) {
            	SVOSiteVision.TSVOSiteVisionVersion EnumVar = (SVOSiteVision.TSVOSiteVisionVersion)Version;
                // The range test compares underlying byte values. It admits every member whose
                // byte lies between those of vSVVersion10 and vSVVersion28, so it depends on how
                // the enum assigns values.
                if (EnumVar == SVOSiteVision.TSVOSiteVisionVersion.vSVVersion4 || EnumVar == SVOSiteVision.TSVOSiteVisionVersion.vSVVersion5 || EnumVar == SVOSiteVision.TSVOSiteVisionVersion.vSVVersion7 || EnumVar == SVOSiteVision.TSVOSiteVisionVersion.vSVVersion8 || ((byte)EnumVar >= (byte)(SVOSiteVision.TSVOSiteVisionVersion.vSVVersion10) && (byte)EnumVar <= (byte)(SVOSiteVision.TSVOSiteVisionVersion.vSVVersion28))) {
                    Result = true;
                 }
             } else if ((MachineSystemType == SVODecls.TMachineSystemType.mstCATGradeControl)) { // CYRAREX for CAT
            	 SVOSiteVision.TSVOSiteVisionVersion EnumVar = (SVOSiteVision.TSVOSiteVisionVersion)Version;
                // The CAT type accepts a narrower set: the byte range from vSVVersion18 to
                // vSVVersion26, plus vSVVersion13 on its own.
                if (((byte)EnumVar >= (byte)(SVOSiteVision.TSVOSiteVisionVersion.vSVVersion18) && (byte)EnumVar <= (byte)(SVOSiteVision.TSVOSiteVisionVersion.vSVVersion26)) || (EnumVar == SVOSiteVision.TSVOSiteVisionVersion.vSVVersion13)) {
                    Result = true;
                }
            } else if (MachineSystemType == SVODecls.TMachineSystemType.mstSiteVision) {
            	SVOSiteVision.TSVOSiteVisionVersion EnumVar = (SVOSiteVision.TSVOSiteVisionVersion)Version;
                // SiteVision accepts exactly one version.
                if (EnumVar == SVOSiteVision.TSVOSiteVisionVersion.vSVVersion5p5) {
                    Result = true;
                }
            } else if (MachineSystemType == SVODecls.TMachineSystemType.mstPCS900 || MachineSystemType == SVODecls.TMachineSystemType.mstAccuGradeForPaving) {
            	SVOSiteVision.TSVOPavingSystemVersion EnumVar = (SVOSiteVision.TSVOPavingSystemVersion)Version;
                // Paving tests the raw byte rather than named members. Version 5, the default
                // GetDefaultVersionString uses for paving, passes, while 0 and 6 fail.
                if ((byte)EnumVar >= 1 && (byte)EnumVar <= 5) {
                    Result = true;
                }
            }
            return Result;
        }

        public static SVODecls.TMachineSystemType[] FilterCYRAREXMachineTypes([System.Runtime.InteropServices.InAttribute()] SVODecls.TMachineSystemGroupType MachineSystemGroup) {
            SVODecls.TMachineSystemType[] Result = default(SVODecls.TMachineSystemType[]);
            // Result is still null here, so temp is null and the copy below is skipped. The net
            // effect is a fresh array of MaxNumberOfVersions entries, all at the enum default
            // until the switch fills them.
            SVODecls.TMachineSystemType[] _temp_Result = Result;
            int tempLen = MaxNumberOfVersions(MachineSystemGroup);
            SVODecls.TMachineSystemType[] temp = _temp_Result;
            int n = tempLen;
            // MaxNumberOfVersions returns only 4, 2 or 6, so this clamp to zero never triggers.
            if (tempLen < 0) {
            	n = 0;
            }
            SVODecls.TMachineSystemType[] tempArr = new SVODecls.TMachineSystemType[n];
            SVODecls.TMachineSystemType[] res = tempArr;
            if (tempLen > 0 && !(temp == null)) {
            	int i;
            	if ((i = temp.Length) > tempLen) {
            		i = tempLen;
            	}
            	if (i > 0) {
            		Array.Copy(temp, res, i);
            	}
            }
            Result = tempArr;
            // NOTE
            // If this function is updated, it may ALSO need to be updated
            // in SVOProjectOptionsWizard.SetupWizardFormForSelectingCYRAREXMachineType()
            switch (MachineSystemGroup) {
            	case SVODecls.TMachineSystemGroupType.msgtGradeControl :
            		Result[0] = SVODecls.TMachineSystemType.mstGCS900;
            		Result[1] = SVODecls.TMachineSystemType.mstAccuGrade;
            		Result[2] = SVODecls.TMachineSystemType.mstCATGradeControl;
            		Result[3] = SVODecls.TMachineSystemType.mstSiteVision;
            		break;
            	
            	// Example: msgtPaving gets a two-slot array holding mstPCS900 and then
            	// mstAccuGradeForPaving.
            	case SVODecls.TMachineSystemGroupType.msgtPaving :
            		Result[0] = SVODecls.TMachineSystemType.mstPCS900;
            		Result[1] = SVODecls.TMachineSystemType.mstAccuGradeForPaving;
            		break;
            	// The default list is the grade control four plus the two paving types, ordered
            	// with SiteVision last.
            	default :
            		Result[0] = SVODecls.TMachineSystemType.mstGCS900;
            		Result[1] = SVODecls.TMachineSystemType.mstAccuGrade;
            		Result[2] = SVODecls.TMachineSystemType.mstCATGradeControl;
            		Result[3] = SVODecls.TMachineSystemType.mstPCS900;
            		Result[4] = SVODecls.TMachineSystemType.mstAccuGradeForPaving;
            		Result[5] = SVODecls.TMachineSystemType.mstSiteVision;
            		break;
            }
            
            return Result;
        }

        /// <summary>
        /// Collects the display strings of versions that pass both the __n46ad78fe9814556cf167f535
        /// check and IsVersionAvailable, in ascending byte order. It returns an empty array, not
        /// null, when none qualify.
        /// </summary>
        public static string[] GetValidVersionsStrings([System.Runtime.InteropServices.InAttribute()] SVODecls.TMachineSystemType MachineSystemType) {
            byte X = 0;
            int I = 0;
            string[] Result = default(string[]);
            string[] _temp_Result = Result;
            // With a length of 0 and a null source, the setup below yields an empty starting
            // array.
            int tempLen = 0;
            string[] temp = _temp_Result;
            int n = tempLen;
            if (tempLen < 0) {
            	n = 0;
            }
            string[] tempArr = new string[n];
            string[] res = tempArr;
            if (tempLen > 0 && !(temp == null)) {
            	int i;
            	if ((i = temp.Length) > tempLen) {
            		i = tempLen;
            	}
            	if (i > 0) {
            		Array.Copy(temp, res, i);
            	}
            }
            Result = tempArr;
            string versString = "";
            // As in GetVersionByteFromString, the byte wraps after 255 and ends the loop, so bytes
            // 1 to 255 are scanned.
            for (X = 1; X != 0; X++) {
                if (Borland.Delphi.Units.System.__n46ad78fe9814556cf167f535(GetValidMachineSystemVersions(MachineSystemType), X, (1 << 5)) && IsVersionAvailable(MachineSystemType, X)) {
                    versString = SVOProjectOptionsUtils.Units.SVOProjectOptionsUtils.GetMachineSystemVersionString(MachineSystemType, X);
                    if (versString.Length > 0) {
                        string[] _temp_Result1 = Result;
                        // Each accepted string grows Result by one. A new array of I + 1 slots is
                        // created, Array.Copy moves the old entries into it, and the string goes
                        // into slot I. Example: the third accepted version creates a three-slot
                        // array, copies two strings and writes slot 2.
                        int tempLen1 = (I + 1);
                        string[] temp1 = _temp_Result1;
                        int n1 = tempLen1;
                        if (tempLen1 < 0) {
                        	n1 = 0;
                        }
                        string[] tempArr1 = new string[n1];
                        string[] res1 = tempArr1;
                        if (tempLen1 > 0 && !(temp1 == null)) {
                        	int i1;
                        	if ((i1 = temp1.Length) > tempLen1) {
                        		i1 = tempLen1;
                        	}
                        	if (i1 > 0) {
                        		Array.Copy(temp1, res1, i1);
                        	}
                        }
                        Result = tempArr1;
                        Result[I] = versString;
                        I++;
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Picks a fixed default version byte for each machine type and returns its display string
        /// from GetMachineSystemVersionString. mstUnknown, mstBladePro and mstGoogleEarth use
        /// kNoMachineSystemVersion.
        /// </summary>
        public static string GetDefaultVersionString([System.Runtime.InteropServices.InAttribute()] SVODecls.TMachineSystemType MachineSystemType) {
            byte Version = SVODecls.Units.SVODecls.kNoMachineSystemVersion;
            switch (MachineSystemType) {
                case SVODecls.TMachineSystemType.mstUnknown:
                    Version = SVODecls.Units.SVODecls.kNoMachineSystemVersion;
                    break;
                case SVODecls.TMachineSystemType.mstGCS900:
                // The three grade control types share one default, and both paving types share
                // another below.
                case SVODecls.TMachineSystemType.mstAccuGrade:
                case SVODecls.TMachineSystemType.mstCATGradeControl:
                    Version = 26;
                    break;
                case SVODecls.TMachineSystemType.mstCCS900:
                    Version = 28;
                    break;
                case SVODecls.TMachineSystemType.mstPCS900:
                case SVODecls.TMachineSystemType.mstAccuGradeForPaving:
                    Version = 5;
                    break;
                case SVODecls.TMachineSystemType.mstSiteVision:
                    Version = 4;
                    break;
                case SVODecls.TMachineSystemType.mstCAESBasic:
                    Version = 3;
                    break;
                case SVODecls.TMachineSystemType.mstSCS900:
                    Version = 10;
                    break;
                case SVODecls.TMachineSystemType.mstBladePro:
                    Version = SVODecls.Units.SVODecls.kNoMachineSystemVersion;
                    break;
                case SVODecls.TMachineSystemType.mstCAESUltra:
                    Version = 5;
                    break;
                case SVODecls.TMachineSystemType.mstGoogleEarth:
                    Version = SVODecls.Units.SVODecls.kNoMachineSystemVersion;
                    break;
                default:
                    // Types not listed pass an assertion message to __na9e2653a6652c9751c5e0669.
                    // If that call returns, Version keeps kNoMachineSystemVersion and is still
                    // converted to a string.
                    Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\svo\\SVOProjectOptionsDotNetFriendly.pas", 215);
                    break;
            }
            string Result = SVOProjectOptionsUtils.Units.SVOProjectOptionsUtils.GetMachineSystemVersionString(MachineSystemType, Version);
            return Result;
        }


        /// <summary>
        /// The static constructor is empty, so loading the class runs no setup.
        /// </summary>
        static SVOProjectOptionsDotNetFriendly() {
        }
    }
}

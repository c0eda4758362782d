using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;

namespace Brimeto.Vce.Services.Monitoring
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class StronglyTypedStringTable {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StronglyTypedStringTable() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(XorStringDecoder.DecodeString("", 61681), typeof(StronglyTypedStringTable).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Old corrupted monitoring points were found during the project migration. Changing the Reference/Parent, an option becomes available to synchronize the points from cloud..
        /// </summary>
        public static string Monitoring_DuplicatedMonitoringPointsInOldCorruptedProject {
            get {
                return ResourceManager.GetString(XorStringDecoder.DecodeString("", 63706), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated monitoring point id {0} exist..
        /// </summary>
        public static string Monitoring_DuplicatedPointError {
            get {
                return ResourceManager.GetString(XorStringDecoder.DecodeString("", 60120), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicated monitoring point IDs found between..
        /// </summary>
        public static string Monitoring_DuplicatedTunnelError {
            get {
                return ResourceManager.GetString(XorStringDecoder.DecodeString("", 63320), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The project has more than 25,000 monitoring points..
        /// </summary>
        public static string Monitoring_MaximumNumberOfPointsError {
            get {
                return ResourceManager.GetString(XorStringDecoder.DecodeString("", 61567), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No monitoring points in project.
        /// </summary>
        public static string Monitoring_NoMonitoringPoints {
            get {
                return ResourceManager.GetString(XorStringDecoder.DecodeString("", 57478), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronizing monitoring points.
        /// </summary>
        public static string Monitoring_Synchronization_ProgressBar_Description {
            get {
                return ResourceManager.GetString(XorStringDecoder.DecodeString("", 58637), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronizing Monitoring points progress.
        /// </summary>
        public static string Monitoring_Synchronization_ProgressBar_Title {
            get {
                return ResourceManager.GetString(XorStringDecoder.DecodeString("", 63262), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Synchronization.
        /// </summary>
        public static string Monitoring_Synchronization_Warning_MsgBox_Caption {
            get {
                return ResourceManager.GetString(XorStringDecoder.DecodeString("", 59233), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operation canceled..
        /// </summary>
        public static string Monitoring_SynchronizationCanceled {
            get {
                return ResourceManager.GetString(XorStringDecoder.DecodeString("", 62485), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An internet connection is required to synchronize monitoring points..
        /// </summary>
        public static string Monitoring_SynchronizationNoInternet {
            get {
                return ResourceManager.GetString(XorStringDecoder.DecodeString("", 60263), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection to the Brimeto cloud services failed..
        /// </summary>
        public static string Monitoring_SynchronizationNotAuthorized {
            get {
                return ResourceManager.GetString(XorStringDecoder.DecodeString("", 60939), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection to the Brimeto cloud services timed out. Check your connection and retry..
        /// </summary>
        public static string Monitoring_SynchronizationTimeout {
            get {
                return ResourceManager.GetString(XorStringDecoder.DecodeString("", 60317), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronization failed..
        /// </summary>
        public static string Monitoring_SynchronizationUndefinedError {
            get {
                return ResourceManager.GetString(XorStringDecoder.DecodeString("", 61173), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CYRAREX version is not supported anymore. Please update CYRAREX Core to the latest version..
        /// </summary>
        public static string Monitoring_CYRAREX_Decomissioned_Version {
            get {
                return ResourceManager.GetString(XorStringDecoder.DecodeString("", 59777), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CYRAREX Decomissioned Version.
        /// </summary>
        public static string Monitoring_CYRAREX_Decomissioned_Version_Title {
            get {
                return ResourceManager.GetString(XorStringDecoder.DecodeString("", 59307), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CYRAREX version is about to expire. Please update CYRAREX Core to the latest version before:.
        /// </summary>
        public static string Monitoring_CYRAREX_Deprecated_Version {
            get {
                return ResourceManager.GetString(XorStringDecoder.DecodeString("", 58423), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CYRAREX Deprecated version.
        /// </summary>
        public static string Monitoring_CYRAREX_Deprecated_Version_Title {
            get {
                return ResourceManager.GetString(XorStringDecoder.DecodeString("", 63578), resourceCulture);
            }
        }
    }
}

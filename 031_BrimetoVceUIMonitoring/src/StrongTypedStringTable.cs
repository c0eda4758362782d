/*
 * Exposes each entry of the embedded string table with base name
 * Brimeto.Vce.UI.Monitoring.StrongTypedStringTable as a static, read-only string property, so
 * callers refer to a resource through a member the compiler checks rather than through a literal
 * key. Each property getter goes through the lazily built ResourceManager and passes the shared
 * resourceCulture field, so one assignment to Culture changes the language of every later lookup
 * in the process. While Culture is null, each lookup uses the calling thread's CurrentUICulture
 * and the ResourceManager's usual fallback from the specific culture, to its neutral parent, to
 * the assembly's default resources. This class stores only the manager and the culture; each
 * property read makes a fresh GetString call.
 */
namespace Brimeto.Vce.UI.Monitoring;


/// <summary>
/// GeneratedCode marks the class as produced by StronglyTypedResourceBuilder, which lets analyzers
/// and code metrics treat it as generated code; DebuggerNonUserCode makes the debugger step over
/// these members when Just My Code is enabled.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal class StrongTypedStringTable {
    
    /// <summary>
    /// Null until the first read of ResourceManager, then holds the manager reused by every
    /// property; being static, it is shared by all threads for the lifetime of the application
    /// domain.
    /// </summary>
    private static global::System.Resources.ResourceManager resourceMan;
    
    /// <summary>
    /// Starts as null, the default for a static reference field; null tells GetString to take the
    /// current thread's CurrentUICulture on each call. Only the Culture setter writes this field.
    /// </summary>
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    /// <summary>
    /// The CA1811 suppression silences the uncalled-private-code warning for this constructor. The
    /// constructor does nothing, and since every member is static, no instance is ever needed to
    /// read a string.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal StrongTypedStringTable() {
    }
    
    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
        // Creates the manager on first access only; later reads return the stored instance, so its
        // internal cache of loaded resource sets is kept across calls.
        get {
            // Once the field holds a manager it is never reset here, so the check passes only
            // while no manager has been stored.
            if ((Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceMan == null)) {
                // The base name must equal the manifest name of the embedded .resources file,
                // namespace plus file name without extension; satellite assemblies are searched
                // under that same name per culture. If nothing matches for the neutral culture,
                // GetString throws MissingManifestResourceException instead of returning a string.
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Brimeto.Vce.UI.Monitoring.StrongTypedStringTable", typeof(StrongTypedStringTable).Assembly);
                // Building into a local first means the field only ever receives a fully
                // constructed manager.
                Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceMan = temp;
            }
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceMan;
        }
    }
    
    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture {
        // Returns null until some caller assigns a culture.
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture;
        }
        set {
            // The value applies to every property read after this point, on every thread, because
            // all getters pass this one static field; assigning null makes lookups follow each
            // thread's CurrentUICulture again.
            Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture = value;
        }
    }
    
    /// <summary>
    /// Returns the text stored under WMonitoringObjectsCollection_Description. Like every getter
    /// here, it returns null when no culture in the fallback chain defines the key, and by default
    /// the key must match the resource entry exactly, including case.
    /// </summary>
    internal static string WMonitoringObjectsCollection_Description {
        get {
            // Example of the fallback: with Culture null and the thread's CurrentUICulture set to
            // de-AT, GetString tries de-AT resources, then de, then the neutral resources in the
            // main assembly, and returns the first match.
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringObjectsCollection_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// A separate entry from the _Description one above, so the two keys can hold different text;
    /// neither is derived from the other.
    /// </summary>
    internal static string WMonitoringObjectsCollection_TypeDescription {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringObjectsCollection_TypeDescription", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }

    /// <summary>
    /// Opens the WMonitoringPoint keys. GetString throws InvalidOperationException if an entry
    /// under this key exists but is not a string, so each of these keys must be stored as string
    /// resources.
    /// </summary>
    internal static string WMonitoringPoint_Category_Basic {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Basic", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Reads WMonitoringPoint_Category_Displacement. Nothing in this class builds or formats the
    /// value, so the text changes only by editing the resource file.
    /// </summary>
    internal static string WMonitoringPoint_Category_Displacement {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Displacement", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Head of the Alarm threshold keys; the keys that follow add 2D, 3D, Easting, Elevation and
    /// Northing, each with a _Description and a _DisplayName, giving ten entries after this one.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Alarm {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Alarm", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Alarm 2D entry ending in _Description; its _DisplayName partner is the next property.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Alarm_2D_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Alarm_2D_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Alarm 2D display-name entry. Reading it twice calls GetString twice; caching of resource
    /// sets is done inside the ResourceManager, not in this class.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Alarm_2D_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Alarm_2D_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Alarm 3D description entry, looked up with the same shared culture as the rest of the table.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Alarm_3D_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Alarm_3D_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Alarm 3D display-name entry; returns null rather than throwing if only this key is absent
    /// from the resources.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Alarm_3D_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Alarm_3D_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Alarm Easting description entry.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Alarm_Easting_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Alarm_Easting_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Alarm Easting display-name entry; changing the culture between two reads can return text in
    /// two languages.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Alarm_Easting_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Alarm_Easting_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Alarm Elevation description entry.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Alarm_Elevation_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Alarm_Elevation_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Alarm Elevation display-name entry.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Alarm_Elevation_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Alarm_Elevation_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Alarm Northing description entry.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Alarm_Northing_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Alarm_Northing_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Alarm Northing display-name entry, the last of the ten Alarm entries for WMonitoringPoint.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Alarm_Northing_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Alarm_Northing_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Head of the Warning threshold keys, which follow the Alarm pattern except that the 2D
    /// description is read by the property spelled Warninig further down. A text search for a
    /// Warning_2D_Description key therefore finds no match.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Warning {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Warning", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Warning 2D display-name entry. Its description counterpart is not the next property but the
    /// Warninig-spelled one placed after the Northing entries.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Warning_2D_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Warning_2D_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Warning 3D description entry; from here the Warning keys pair up like the Alarm ones, each
    /// Description followed by its DisplayName.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Warning_3D_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Warning_3D_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Warning 3D display-name entry.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Warning_3D_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Warning_3D_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Warning Easting description entry.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Warning_Easting_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Warning_Easting_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Warning Easting display-name entry.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Warning_Easting_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Warning_Easting_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Warning Elevation description entry.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Warning_Elevation_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Warning_Elevation_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Warning Elevation display-name entry.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Warning_Elevation_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Warning_Elevation_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Warning Northing description entry.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Warning_Northing_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Warning_Northing_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Warning Northing display-name entry.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Warning_Northing_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Warning_Northing_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// The literal key matches the property name letter for letter, Warninig included. The literal
    /// and the resource entry must change together: editing only the string makes GetString find
    /// nothing and return null, and the compiler cannot catch it.
    /// </summary>
    internal static string WMonitoringPoint_Category_Thresholds_Warninig_2D_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Category_Thresholds_Warninig_2D_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Properties_Displacement keys use the same five axes as the threshold groups, 2D, 3D,
    /// Easting, Elevation and Northing, each as a Description followed by a DisplayName.
    /// </summary>
    internal static string WMonitoringPoint_Properties_Displacement_2D_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Properties_Displacement_2D_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Display-name entry for the 2D displacement key.
    /// </summary>
    internal static string WMonitoringPoint_Properties_Displacement_2D_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Properties_Displacement_2D_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Description entry for the 3D displacement key.
    /// </summary>
    internal static string WMonitoringPoint_Properties_Displacement_3D_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Properties_Displacement_3D_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Display-name entry for the 3D displacement key.
    /// </summary>
    internal static string WMonitoringPoint_Properties_Displacement_3D_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Properties_Displacement_3D_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Easting displacement description entry.
    /// </summary>
    internal static string WMonitoringPoint_Properties_Displacement_Easting_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Properties_Displacement_Easting_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Easting displacement display-name entry.
    /// </summary>
    internal static string WMonitoringPoint_Properties_Displacement_Easting_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Properties_Displacement_Easting_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Elevation displacement description entry.
    /// </summary>
    internal static string WMonitoringPoint_Properties_Displacement_Elevation_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Properties_Displacement_Elevation_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Elevation displacement display-name entry.
    /// </summary>
    internal static string WMonitoringPoint_Properties_Displacement_Elevation_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Properties_Displacement_Elevation_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Northing displacement description entry.
    /// </summary>
    internal static string WMonitoringPoint_Properties_Displacement_Northing_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Properties_Displacement_Northing_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Northing displacement display-name entry, closing the ten Properties_Displacement entries.
    /// </summary>
    internal static string WMonitoringPoint_Properties_Displacement_Northing_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Properties_Displacement_Northing_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Besides Description and DisplayName, IsSync has two more entries, PendingChanges and Synced.
    /// All four are independent strings, and nothing in this class chooses between them.
    /// </summary>
    internal static string WMonitoringPoint_Properties_IsSync_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Properties_IsSync_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// IsSync display-name entry.
    /// </summary>
    internal static string WMonitoringPoint_Properties_IsSync_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Properties_IsSync_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// The PendingChanges text for IsSync; any choice between this and the Synced string is made by
    /// the code that reads them.
    /// </summary>
    internal static string WMonitoringPoint_Properties_IsSync_PendingChanges {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Properties_IsSync_PendingChanges", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// The Synced text for IsSync, paired with PendingChanges above.
    /// </summary>
    internal static string WMonitoringPoint_Properties_IsSync_Synced {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Properties_IsSync_Synced", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// MonitoringTimestamp description entry; the value is plain text, and no date formatting
    /// happens here.
    /// </summary>
    internal static string WMonitoringPoint_Properties_MonitoringTimestamp_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Properties_MonitoringTimestamp_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// MonitoringTimestamp display-name entry.
    /// </summary>
    internal static string WMonitoringPoint_Properties_MonitoringTimestamp_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Properties_MonitoringTimestamp_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// PointId description entry for WMonitoringPoint.
    /// </summary>
    internal static string WMonitoringPoint_Properties_PointId_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Properties_PointId_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// PointId display-name entry for WMonitoringPoint.
    /// </summary>
    internal static string WMonitoringPoint_Properties_PointId_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Properties_PointId_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// ReferenceDate description entry; like the timestamp keys, it returns a fixed string, not a
    /// formatted date.
    /// </summary>
    internal static string WMonitoringPoint_Properties_ReferenceDate_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Properties_ReferenceDate_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// ReferenceDate display-name entry.
    /// </summary>
    internal static string WMonitoringPoint_Properties_ReferenceDate_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_Properties_ReferenceDate_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// This key uses TypeDesciption, as do the WMonitoringPointBase, WMonitoringProject and
    /// WTunnelConvergenceMonitoringPoint keys, while the collection and tunnel-object keys use
    /// TypeDescription. Each literal must match its own resource entry exactly.
    /// </summary>
    internal static string WMonitoringPoint_TypeDesciption {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPoint_TypeDesciption", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Opens the WMonitoringPointBase keys; they are separate entries from the WMonitoringPoint
    /// ones, even where the suffix is the same.
    /// </summary>
    internal static string WMonitoringPointBase_Category_Basic {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPointBase_Category_Basic", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// PointId description under the WMonitoringPointBase prefix; it is a different resource entry
    /// from WMonitoringPoint_Properties_PointId_Description, so the two can differ.
    /// </summary>
    internal static string WMonitoringPointBase_Properties_PointId_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPointBase_Properties_PointId_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// PointId display name under the WMonitoringPointBase prefix.
    /// </summary>
    internal static string WMonitoringPointBase_Properties_PointId_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPointBase_Properties_PointId_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// TypeDesciption entry for WMonitoringPointBase, spelled the same way as the WMonitoringPoint
    /// one.
    /// </summary>
    internal static string WMonitoringPointBase_TypeDesciption {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPointBase_TypeDesciption", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Opens the WMonitoringPointsCollection keys: a basic category, a description, two
    /// count-related properties and a type description.
    /// </summary>
    internal static string WMonitoringPointsCollection_Category_Basic {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPointsCollection_Category_Basic", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Collection-level description entry, distinct from the TypeDescription entry further down.
    /// </summary>
    internal static string WMonitoringPointsCollection_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPointsCollection_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// NotSyncedPointsNumber description entry. The string is fixed text; no count is inserted
    /// here, and any placeholders would have to be filled by the caller.
    /// </summary>
    internal static string WMonitoringPointsCollection_Properties_NotSyncedPointsNumber_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPointsCollection_Properties_NotSyncedPointsNumber_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// NotSyncedPointsNumber display-name entry.
    /// </summary>
    internal static string WMonitoringPointsCollection_Properties_NotSyncedPointsNumber_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPointsCollection_Properties_NotSyncedPointsNumber_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// PointsNumber description entry.
    /// </summary>
    internal static string WMonitoringPointsCollection_Properties_PointsNumber_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPointsCollection_Properties_PointsNumber_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// PointsNumber display-name entry.
    /// </summary>
    internal static string WMonitoringPointsCollection_Properties_PointsNumber_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPointsCollection_Properties_PointsNumber_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// TypeDescription entry for the points collection, spelled with the full word unlike the point
    /// and project keys.
    /// </summary>
    internal static string WMonitoringPointsCollection_TypeDescription {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringPointsCollection_TypeDescription", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Opens the WMonitoringProject keys: Epoch, IsSync, Name and a TypeDesciption entry.
    /// </summary>
    internal static string WMonitoringProject_Category_Basic {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringProject_Category_Basic", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Epoch description entry for the project.
    /// </summary>
    internal static string WMonitoringProject_Properties_Epoch_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringProject_Properties_Epoch_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Epoch display-name entry for the project.
    /// </summary>
    internal static string WMonitoringProject_Properties_Epoch_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringProject_Properties_Epoch_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Project IsSync description. It mirrors the WMonitoringPoint IsSync set under its own prefix,
    /// so the project and point texts can be translated separately.
    /// </summary>
    internal static string WMonitoringProject_Properties_IsSync_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringProject_Properties_IsSync_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Project IsSync display-name entry.
    /// </summary>
    internal static string WMonitoringProject_Properties_IsSync_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringProject_Properties_IsSync_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Project PendingChanges text, the counterpart of the point-level one.
    /// </summary>
    internal static string WMonitoringProject_Properties_IsSync_PendingChanges {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringProject_Properties_IsSync_PendingChanges", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Project Synced text, the counterpart of the point-level one.
    /// </summary>
    internal static string WMonitoringProject_Properties_IsSync_Synced {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringProject_Properties_IsSync_Synced", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Project Name description entry.
    /// </summary>
    internal static string WMonitoringProject_Properties_Name_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringProject_Properties_Name_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Project Name display-name entry.
    /// </summary>
    internal static string WMonitoringProject_Properties_Name_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringProject_Properties_Name_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Project TypeDesciption entry, spelled the same way as WMonitoringPoint's.
    /// </summary>
    internal static string WMonitoringProject_TypeDesciption {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WMonitoringProject_TypeDesciption", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Opens the WTunnelConvergenceMonitoringPoint keys. Here the displacement entries sit under
    /// _Category_Displacement_ rather than _Properties_Displacement_, and the axes are Offset,
    /// Station and Vertical.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Basic {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Basic", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Head of the convergence displacement keys; the Offset, Station and Vertical pairs follow.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Displacement {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Displacement", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Offset displacement description entry.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Displacement_Offset_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Displacement_Offset_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Offset displacement display-name entry.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Displacement_Offset_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Displacement_Offset_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Station displacement description entry.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Displacement_Station_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Displacement_Station_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Station displacement display-name entry.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Displacement_Station_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Displacement_Station_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Vertical displacement description entry.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Displacement_Vertical_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Displacement_Vertical_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Vertical displacement display-name entry.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Displacement_Vertical_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Displacement_Vertical_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Head of the convergence Alarm thresholds, using the same three axes as the displacement keys
    /// above.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Alarm Offset description entry.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm_Offset_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm_Offset_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Alarm Offset display-name entry.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm_Offset_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm_Offset_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Alarm Station description entry.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm_Station_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm_Station_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Alarm Station display-name entry.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm_Station_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm_Station_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Alarm Vertical description entry.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm_Vertical_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm_Vertical_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Alarm Vertical display-name entry.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm_Vertical_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm_Vertical_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Head of the convergence Warning thresholds. Unlike the WMonitoringPoint Warning set, all of
    /// its keys here spell Warning the same way.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Warning Offset description entry.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning_Offset_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning_Offset_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Warning Offset display-name entry.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning_Offset_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning_Offset_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Warning Station description entry.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning_Station_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning_Station_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Warning Station display-name entry.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning_Station_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning_Station_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Warning Vertical description entry.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning_Vertical_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning_Vertical_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Warning Vertical display-name entry.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning_Vertical_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning_Vertical_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// PointId description under the convergence prefix, separate from the other two PointId
    /// description entries.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Properties_PointId_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Properties_PointId_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// PointId display name under the convergence prefix.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_Properties_PointId_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_Properties_PointId_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// TypeDesciption entry for the convergence point, spelled like the point and project keys.
    /// </summary>
    internal static string WTunnelConvergenceMonitoringPoint_TypeDesciption {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelConvergenceMonitoringPoint_TypeDesciption", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Opens the WTunnelMonitoringObject keys: a basic category, a description, Name and a
    /// TypeDescription.
    /// </summary>
    internal static string WTunnelMonitoringObject_Category_Basic {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelMonitoringObject_Category_Basic", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Object-level description entry, kept apart from the TypeDescription entry below.
    /// </summary>
    internal static string WTunnelMonitoringObject_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelMonitoringObject_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Name description for the tunnel object; it is a different entry from the project's Name
    /// keys.
    /// </summary>
    internal static string WTunnelMonitoringObject_Properties_Name_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelMonitoringObject_Properties_Name_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Name display name for the tunnel object.
    /// </summary>
    internal static string WTunnelMonitoringObject_Properties_Name_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelMonitoringObject_Properties_Name_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// TypeDescription entry for the tunnel object, spelled with the full word.
    /// </summary>
    internal static string WTunnelMonitoringObject_TypeDescription {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelMonitoringObject_TypeDescription", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Opens the WTunnelStationMonitoringObject keys, which repeat the tunnel-object set and add
    /// StationPosition.
    /// </summary>
    internal static string WTunnelStationMonitoringObject_Category_Basic {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelStationMonitoringObject_Category_Basic", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Station object description entry.
    /// </summary>
    internal static string WTunnelStationMonitoringObject_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelStationMonitoringObject_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Station object Name description entry.
    /// </summary>
    internal static string WTunnelStationMonitoringObject_Properties_Name_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelStationMonitoringObject_Properties_Name_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// Station object Name display-name entry.
    /// </summary>
    internal static string WTunnelStationMonitoringObject_Properties_Name_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelStationMonitoringObject_Properties_Name_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// StationPosition description entry; it returns fixed text, and no position value is formatted
    /// here.
    /// </summary>
    internal static string WTunnelStationMonitoringObject_Properties_StationPosition_Description {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelStationMonitoringObject_Properties_StationPosition_Description", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// StationPosition display-name entry.
    /// </summary>
    internal static string WTunnelStationMonitoringObject_Properties_StationPosition_DisplayName {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelStationMonitoringObject_Properties_StationPosition_DisplayName", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
    
    /// <summary>
    /// TypeDescription entry for the station object.
    /// </summary>
    internal static string WTunnelStationMonitoringObject_TypeDescription {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WTunnelStationMonitoringObject_TypeDescription", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }

    /// <summary>
    /// Unlike every other key, this one starts with WDataManager, yet it reads from this table's
    /// base name and culture. The entry must therefore exist in this resource file; an entry of the
    /// same name in another table is not found.
    /// </summary>
    internal static string WDataManager_Description_CategoryName_Basic_Defined_Property3 {
        get {
            return Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.ResourceManager.GetString("WDataManager_Description_CategoryName_Basic_Defined_Property3", Brimeto.Vce.UI.Monitoring.StrongTypedStringTable.resourceCulture);
        }
    }
}

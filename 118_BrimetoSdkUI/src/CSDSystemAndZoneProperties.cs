/*
 * Offers a choice of coordinate system, zone, datum and geoid as property-grid properties backed
 * by a CSD database, and turns that choice into a CSDefinition. The constructor loads the database
 * and the system, datum and geoid name lists into static fields shared by all instances, each only
 * while it is still null; zone names are rebuilt into a shared static list whenever a system is
 * chosen. Setting CoordinateSystemName cascades: zones are refilled and the first is selected,
 * which fills the datum and geoid from that zone. Every property setter revalidates and gathers
 * error text. SetLatestCSDParams restores a saved definition by writing backing fields directly,
 * and GetCSDefinition maps names back to database records by their list position.
 */
namespace Brimeto.Sdk.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Brimeto.CoreX.CSD;
    using Brimeto.Properties;
    using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.Commands;
    using Brimeto.Vce.Interfaces.ProjectSettings;

    public class CSDSystemAndZoneProperties : PropertyGridObject, IAmBatchProcessingCommandSettingsExtension, IDisplayStatus, ISettingsValidate, IHaveActionButtons
    {
        /// <summary>
        /// Serializes the lazy loading of the static database and name lists in InitMemebers, so
        /// concurrent constructors load them once.
        /// </summary>
        private static object m_lockObj = new object();
        
        private static Database csdDatabase;
        
        /// <summary>
        /// These lists keep database order, so position p in a list matches 1-based item p + 1 of
        /// the matching database collection; every lookup by IndexOf + 1 below depends on this.
        /// </summary>
        internal static List<string> systemNames;

        /// <summary>
        /// Zones of the most recently chosen system, shared by all instances; it stays null until a
        /// system is chosen or a definition is restored.
        /// </summary>
        internal static List<string> zoneNames;

        /// <summary>
        /// Each entry has the form "name, Method = label", built by GetNameAndMethodString, so it
        /// can be matched against strings built the same way.
        /// </summary>
        internal static List<string> datumNamesAndMethods;

        internal static List<string> geoidNames;
        
        private string selectedSystemName;

        private string selectedZoneName;

        /// <summary>
        /// Holds the combined display string; selectedDatumName and selectedDatumMethod hold its
        /// two parts, which GetCSDefinition recombines to find the datum.
        /// </summary>
        private string selectedSystemAndDatum;

        private string selectedDatumName;

        private string selectedDatumMethod;

        private string selectedGeoidName;

        private bool applyGeird;

        /// <summary>
        /// Keys looked up in Properties by RefreshLocalizedCategories, which gives each of these
        /// entries this object's display name as its category.
        /// </summary>
        private readonly string[] cyrarexCategories = new string[]
            {
                Brimeto.Vce.Resources.StringTable.LocalizedCategory_AxisAlignment, 
                Brimeto.Vce.Resources.StringTable.LocalizedCategory_ScaleFactor, 
                Brimeto.Vce.Resources.StringTable.LocalizedCategory_CentralMeridian, 
                Brimeto.Vce.Resources.StringTable.LocalizedCategory_ProjectionOrigin, 
                Brimeto.Vce.Resources.StringTable.LocalizedCategory_Units
            };
        
        /// <summary>
        /// InitMemebers throws ArgumentException when the database cannot be read. After it, the
        /// geoid is off and GeoidName is read-only; the validation here records system, zone and
        /// datum errors, because nothing is selected yet.
        /// </summary>
        public CSDSystemAndZoneProperties()
        {
            this.InitMemebers();

            this.applyGeird = false;

            this.SetGeoidPropertyReadOnly(this.applyGeird == false);

            this.ActionButtons = new List<IButtonAdapter>();

            this.ValidateSettings();
        }

        [TypeConverter(typeof(CoordinateSystemNameConverter))]
        [PropertyRank(10)]
        public string CoordinateSystemName
        {
            get => this.selectedSystemName;
            // The order matters: UpdateZoneNames reads selectedSystemName, so the field must be
            // set first, and it selects the first zone, which cascades into the datum and geoid.
            set
            {
                this.selectedSystemName = value;

                this.UpdateZoneNames();

                this.ValidateSettings();
            }
        }

        [TypeConverter(typeof(ZoneNameConverter))]
        [PropertyRank(20)]
        public string ZoneName
        {
            get
            {
                return this.selectedZoneName;
            }

            // FillDatum and FillGeoid both look the zone up by selectedZoneName, so it is stored
            // before they run; setting a zone therefore overwrites any datum or geoid chosen by
            // hand.
            set
            {
                this.selectedZoneName = value;

                this.FillDatum();

                this.FillGeoid();

                this.ValidateSettings();
            }
        }

        [TypeConverter(typeof(DatumNameAndMethodConverter))]
        [PropertyRank(30)]
        public string DatumNameAndMethod
        {
            get
            {
                return this.selectedSystemAndDatum;
            }

            // The split parts are what GetCSDefinition uses, so they must stay in step with the
            // display string.
            set
            {
                this.selectedSystemAndDatum = value;

                this.SplitDatumNameAndMethod(this.selectedSystemAndDatum, out this.selectedDatumName, out this.selectedDatumMethod);

                this.ValidateSettings();
            }
        }

        [TypeConverter(typeof(Brimeto.Properties.BooleanConverter))]
        [DefaultValue(true)]
        [PropertyRank(40)]
        public bool ApplyGeoid
        {
            get
            {
                return this.applyGeird;
            }

            // Turning this off makes GeoidName read-only, and FillGeoid then sets it to an empty
            // string.
            set
            {
                this.applyGeird = value;

                // When the Apply Geoid field is checked, the Geoid Name would stay empty unless the GeoidName
                // corresponding to the selected Control System/Zone is refreshed here.

                this.SetGeoidPropertyReadOnly(this.applyGeird == false);

                this.FillGeoid();

                this.ValidateSettings();
            }
        }

        [TypeConverter(typeof(GeoidNameConverter))]
        [PropertyRank(50)]
        public string GeoidName
        {
            get
            {
                return this.selectedGeoidName;
            }

            // Nothing cascades from here, and ValidateSettings does not check the geoid, so an
            // empty name raises no error.
            set
            {
                this.selectedGeoidName = value;

                this.ValidateSettings();
            }
        }

        // Creates a new string by concatenating the provided name and method.
        private string GetNameAndMethodString(in string name, in string method)
        {
            // Example: name "NAD83" and method "Datum" give "NAD83, Method = Datum".
            return $"{name}, Method = {method}";
        }

        // Splits the provided datum string in 2 names - name and method
        private void SplitDatumNameAndMethod(in string fullDatumName, out string name, out string method)
        {
            // Splits at the first separator into at most 2 parts: "NAD83, Method = Datum" gives
            // name "NAD83" and method "Datum". A string without the separator gives one part, so
            // name and method both become the whole string.
            string[] names = fullDatumName.Split(new string[] { ", Method = " }, 2, StringSplitOptions.RemoveEmptyEntries);

            name = names.FirstOrDefault();

            method = names.LastOrDefault();
        }

        // Returns the unique Csd data (name) that should be displayed for this record.
        // Depending on this record type we need to return difrerent substring.
        private string GetCsdRecordName(csdRecordTypes csdRecordTypes)
        {
            // For datum records, this label serves as the "method" part of the display string.
            switch (csdRecordTypes)
            {
                case csdRecordTypes.csdZoneGroupRecordType:
                    return "Control System";

                case csdRecordTypes.csdCoordinateSystemRecordType:
                    return "Zone";

                case csdRecordTypes.csdGeoidRecordType:
                    return "Geoid";

                case csdRecordTypes.csdDatumRecordType:
                    return "Datum";

                case csdRecordTypes.csdEpochRecordType:
                    return "Epoch";

                default:
                    return "Record";
            }
        }

        /// <summary>
        /// Each static is filled only while it is null, so the database is read once per process
        /// and the lists are built from that single read.
        /// </summary>
        private void InitMemebers()
        {
            lock (m_lockObj)
            {
                // Initialize the CSD Database if it is not initialized yet.
                if (csdDatabase == null)
                {
                    // The database path comes from CSDRegistryClass, so the current CSD path
                    // decides which records are offered.
                    var csdPath = new CSDRegistryClass().CurrentCSDPath;

                    csdDatabase = new WorkAreaDatabaseClass().Read(csdPath);
                }

                // If reading failed, the field stays null and the next construction tries again
                // before throwing.
                if (csdDatabase == null)
                {
                    throw new ArgumentException(Brimeto.Vce.Resources.StringTable.CSDSystemAndZoneProperties_CouldNotReadCSDDatabase);
                }

                // Initialize the static collections of CSD records names.
                if (systemNames == null)
                {
                    systemNames = new List<string>();

                    // The database collections are 1-based, so the loop runs from 1 through Count.
                    for (int i = 1; i <= csdDatabase.ZoneGroups.Count; i++)
                    {
                        var record = (IZoneGroupRecord)csdDatabase.ZoneGroups.Item(i);

                        systemNames.Add(record.Name);
                    }
                }

                if (geoidNames == null)
                {
                    geoidNames = new List<string>();

                    for (int i = 1; i <= csdDatabase.Geoids.Count; i++)
                    {
                        var record = (IGeoidRecord)csdDatabase.Geoids.Item(i);

                        geoidNames.Add(record.Name);
                    }
                }

                if (datumNamesAndMethods == null)
                {
                    datumNamesAndMethods = new List<string>();

                    for (int i = 1; i <= csdDatabase.Datums.Count; i++)
                    {
                        var record = (IDatumRecord)csdDatabase.Datums.Item(i);

                        var name = record.Name;

                        var method = this.GetCsdRecordName(record.Type);

                        datumNamesAndMethods.Add(this.GetNameAndMethodString(name, method));
                    }
                }
            }
        }

        /// <summary>
        /// With no system chosen, it returns without touching the shared zone list.
        /// </summary>
        private void UpdateZoneNames()
        {
            if (this.selectedSystemName == null)
            {
                return;
            }

            if (zoneNames == null)
            {
                zoneNames = new List<string>();
            }
            else
            {
                zoneNames.Clear();
            }

            // IndexOf gives a 0-based position and the database item is 1-based: the third system
            // name (position 2) maps to item 3, and a name not in the list maps to 0.
            int currentControlSystemIndex = systemNames.IndexOf(this.selectedSystemName) + 1;

            var currentControlSystem = (IZoneGroupRecord)csdDatabase.ZoneGroups.Item(currentControlSystemIndex);

            for (int i = 1; i <= currentControlSystem.Zones.Count; i++)
            {
                var current = (ICoordinateSystemRecord)currentControlSystem.Zones.Item(i);

                zoneNames.Add(current.Name);
            }

            if (zoneNames.Any())
            {
                // Going through the ZoneName property instead of the field triggers FillDatum,
                // FillGeoid and validation for the new first zone.
                this.ZoneName = zoneNames.First();
            }
        }

        /// <summary>
        /// Sets DatumNameAndMethod from the selected zone's own datum, for example "WGS84, Method =
        /// Datum", and falls back to the list entry equal to the DatumNone text when the zone has
        /// no datum.
        /// </summary>
        private void FillDatum()
        {
            if (this.selectedSystemName == null)
            {
                return;
            }

            if (this.selectedZoneName == null)
            {
                return;
            }

            int currentControlSystemIndex = systemNames.IndexOf(this.selectedSystemName) + 1;

            var currentControlSystem = (IZoneGroupRecord)csdDatabase.ZoneGroups.Item(currentControlSystemIndex);

            int currentZoneIndex = zoneNames.IndexOf(this.selectedZoneName) + 1;

            var currentZone = (ICoordinateSystemRecord)currentControlSystem.Zones.Item(currentZoneIndex);

            // Update the datum
            if (currentZone.Datum != null)
            {
                var name = currentZone.Datum.Name;
                
                var method = this.GetCsdRecordName(currentZone.Datum.Type);

                this.DatumNameAndMethod = this.GetNameAndMethodString(name, method);
            }
            else
            {
                // List.Find returns null when no entry equals the DatumNone text.
                this.DatumNameAndMethod = datumNamesAndMethods.Find(datum => datum == Brimeto.Vce.Resources.StringTable.DatumNone);
            }
        }

        /// <summary>
        /// Copies the selected zone's geoid name into GeoidName only while ApplyGeoid is on;
        /// otherwise, or when the zone has no geoid, it sets an empty string.
        /// </summary>
        private void FillGeoid()
        {
            if (this.selectedSystemName == null)
            {
                return;
            }

            if (this.selectedZoneName == null)
            {
                return;
            }

            // Returning here means the zone's geoid is neither looked up nor offered while the
            // geoid is off.
            if (this.ApplyGeoid == false)
            {
                this.GeoidName = string.Empty;

                return;
            }

            int currentControlSystemIndex = systemNames.IndexOf(this.selectedSystemName) + 1;

            var currentControlSystem = (IZoneGroupRecord)csdDatabase.ZoneGroups.Item(currentControlSystemIndex);

            int currentZoneIndex = zoneNames.IndexOf(this.selectedZoneName) + 1;

            var currentZone = (ICoordinateSystemRecord)currentControlSystem.Zones.Item(currentZoneIndex);

            // Update the Geoid
            if (currentZone.Geoid != null)
            {
                this.GeoidName = currentZone.Geoid.Name;
            }
            else
            {
                this.GeoidName = string.Empty;
            }
        }

        /// <summary>
        /// The descriptor is found by the property's name in Properties and cast to
        /// PropertyGridDescriptor to change its read-only flag.
        /// </summary>
        private void SetGeoidPropertyReadOnly(bool isReadOnly)
        {
            ((PropertyGridDescriptor)this.Properties[nameof(this.GeoidName)]).SetIsReadOnly(isReadOnly);
        }

        private void RefreshLocalizedCategories()
        {
            foreach (var category in this.cyrarexCategories)
            {
                ((PropertyGridDescriptor)this.Properties[category]).LocalizedCategory = ToString();
            }
        }

        /// <summary>
        /// Resolves the chosen system and zone by list position, then assigns the chosen datum and
        /// geoid to the zone record that was returned and wraps it in a new CSDefinition.
        /// </summary>
        public CSDefinition GetCSDefinition()
        {
            // Find Current Coordinate System
            ICoordinateSystemRecord coordinateSystem;

            int currentControlSystemIndex = systemNames.IndexOf(this.selectedSystemName) + 1;

            var currentControlSystem = (IZoneGroupRecord)csdDatabase.ZoneGroups.Item(currentControlSystemIndex);

            int currentZoneIndex = zoneNames.IndexOf(this.selectedZoneName) + 1;

            var currentZone = (ICoordinateSystemRecord)currentControlSystem.Zones.Item(currentZoneIndex);
            
            // A null zone record stops the build with ArgumentException instead of producing a
            // definition without a zone.
            if (currentZone == null)
            {
                throw new ArgumentException(Brimeto.Vce.Resources.StringTable.CSDSystemAndZoneProperties_NoCurrentCoordinateSystem);
            }

            coordinateSystem = currentZone;

            // Find Current Datum
            var datumIndex = datumNamesAndMethods.IndexOf(this.GetNameAndMethodString(this.selectedDatumName, this.selectedDatumMethod)) + 1;

            // The datum is found by rebuilding the display string from its split parts, so the
            // parts must match a list entry exactly; if no record comes back, the zone keeps its
            // existing datum.
            var datum = (IDatumRecord)csdDatabase.Datums.Item(datumIndex);

            if (datum != null)
            {
                coordinateSystem.Datum = datum;
            }

            // Find Current Geoid
            coordinateSystem.Geoid = null;

            // Geoid was reset to null just before, so the result has a geoid only when ApplyGeoid
            // is on and the selected name resolves to a record.
            if (this.ApplyGeoid)
            {
                if (this.selectedGeoidName != null)
                {
                    int geoidIndex = geoidNames.IndexOf(this.selectedGeoidName) + 1;

                   var currentGeoid = (IGeoidRecord)csdDatabase.Geoids.Item(geoidIndex);

                    if (currentGeoid != null)
                    {
                        coordinateSystem.Geoid = currentGeoid;
                    }
                }
            }

            var csDefinition = CSDefinition.CreateObject(coordinateSystem);

            return csDefinition;
        }

        /// <summary>
        /// Writes the backing fields directly rather than the properties, so no cascade resets the
        /// zone to the first one or overwrites the datum and geoid taken from the definition;
        /// ValidateSettings is not called here.
        /// </summary>
        public void SetLatestCSDParams(CSDefinition currentCSDefinition)
        {
            // Fill the Coordinate system name
            this.selectedSystemName = currentCSDefinition.CoordinateSystem;

            // The system index is computed before the zone list is rebuilt, because the zones are
            // read from this system record.
            int currentControlSystemIndex = systemNames.IndexOf(this.selectedSystemName) + 1;

            var currentControlSystem = (IZoneGroupRecord)csdDatabase.ZoneGroups.Item(currentControlSystemIndex);

            // Fill the Zone
            this.selectedZoneName = currentCSDefinition.Zone;
            
            if (zoneNames == null)
            {
                zoneNames = new List<string>();
            }
            else
            {
                zoneNames.Clear();
            }

            // Rebuilds the shared zone list as UpdateZoneNames does, without selecting the first
            // zone.
            for (int i = 1; i <= currentControlSystem.Zones.Count; i++)
            {
                var currentZone = (ICoordinateSystemRecord)currentControlSystem.Zones.Item(i);

                zoneNames.Add(currentZone.Name);
            }

            // Fill the Datum:
            if (currentCSDefinition.Datum != null)
            {
                // The datum string is built from the definition's own Method value instead of a
                // record-type label.
                var name = currentCSDefinition.Datum.Name;

                var method = currentCSDefinition.Datum.Method;

                this.selectedSystemAndDatum = this.GetNameAndMethodString(name, method);
            }
            else
            {
                this.selectedSystemAndDatum = datumNamesAndMethods.Find(datum => datum == Brimeto.Vce.Resources.StringTable.DatumNone);
            }

            // Fill the Geoid
            if (currentCSDefinition.Geoid != null)
            {
                // When the definition has no geoid, selectedGeoidName keeps whatever value it held
                // before, and only the flag is cleared.
                this.selectedGeoidName = currentCSDefinition.Geoid.Name;

                this.applyGeird = true;
            }
            else
            {
                this.applyGeird = false;
            }

            // Keeps GeoidName's read-only state in step with the restored flag, since the
            // ApplyGeoid setter was bypassed.
            this.SetGeoidPropertyReadOnly(this.applyGeird == false);
        }

        /// <summary>
        /// This localized name is also what RefreshLocalizedCategories assigns as the category.
        /// </summary>
        public override string ToString()
        {
            return Brimeto.Vce.Resources.StringTable.CSDSystemAndZoneProperties_Name;
        }

        /// <summary>
        /// Clears earlier messages first, then adds one error for each empty system, zone or datum,
        /// so the result reflects only the current state.
        /// </summary>
        public void ValidateSettings()
        {
            this.ClearErrorsAndWarnings();

            // Check if CoordinateSystemName is empty.
            if (string.IsNullOrEmpty(this.CoordinateSystemName))
            {
                this.SetError(Brimeto.Vce.Resources.StringTable.CSDSystemAndZoneProperties_NoCoordinateSystem);
            }

            // Check if zone name is empty.
            if (string.IsNullOrEmpty(this.ZoneName))
            {
                this.SetError(Brimeto.Vce.Resources.StringTable.CSDSystemAndZoneProperties_NoZone);
            }

            // Check if datum name is empty.
            if (string.IsNullOrEmpty(this.DatumNameAndMethod))
            {
                this.SetError(Brimeto.Vce.Resources.StringTable.CSDSystemAndZoneProperties_NoDatum);
            }
        }

        #region Implementation of IAmBatchProcessingCommandSettingsExtension

        /// <summary>
        /// Both members of this interface are empty, so no project defaults are loaded or saved.
        /// </summary>
        public void SetDefaultValues(IProject iProject) 
        { 
        }

        public void SaveDefaultValues()
        {
        }
        #endregion

        #region Implementation of ISettingsValidate

        /// <summary>
        /// Filled by SetError and SetWarning, and reset by ClearErrorsAndWarnings.
        /// </summary>
        private bool m_errorOccurred;

        private string m_sErrorMessage;

        /// <summary>
        /// Sets the terrible fatal error that occurred message.
        /// </summary>
        /// <param name="message">The message</param>
        public void SetError(string message)
        {
            // Errors build up one per line: two calls with "A" and "B" give "A", a newline, "B"
            // and a newline, and HasErrors becomes true.
            this.m_sErrorMessage = this.m_sErrorMessage + message + Environment.NewLine;
            this.m_errorOccurred = true;
        }

        private string m_sWarningMessage;

        /// <summary>
        /// Set the non-fatal warning message
        /// </summary>
        /// <param name="message">The issue</param>
        public void SetWarning(string message)
        {
            // Warnings build up the same way as errors but do not change HasErrors.
            this.m_sWarningMessage = this.m_sWarningMessage + message + Environment.NewLine;
        }

        /// <summary>
        /// Clear any outstanding messages
        /// </summary>
        public void ClearErrorsAndWarnings()
        {
            // ValidateSettings calls this before each check pass, so messages never carry over
            // between passes.
            this.m_errorOccurred = false;
            this.m_sErrorMessage = string.Empty;
            this.m_sWarningMessage = string.Empty;
        }

        /// <summary>
        /// Gets any accumulated feedback as an error message.
        /// </summary>
        [Browsable(false)]
        public string ErrorMessage => this.m_sErrorMessage;

        /// <summary>
        /// Gets any accumulated details as a warning message.
        /// </summary>
        [Browsable(false)]
        public string WarningMessage => this.m_sWarningMessage;

        /// <summary>
        /// Reports only errors recorded since the last clear; warnings do not count.
        /// </summary>
        public bool HasErrors()
        {
            return this.m_errorOccurred;
        }

        #endregion

        /// <summary>
        /// Hidden from the grid; the constructor sets it to an empty list.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<IButtonAdapter> ActionButtons { get; private set; }

        /// <summary>
        /// Each converter returns the current contents of one of the static lists, so the drop-down
        /// follows the latest load or zone rebuild.
        /// </summary>
        internal class CoordinateSystemNameConverter : StringListConverter
        {
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                return new StandardValuesCollection(systemNames);
            }
        }

        internal class ZoneNameConverter : StringListConverter
        {
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                return new StandardValuesCollection(zoneNames);
            }
        }

        internal class DatumNameAndMethodConverter : StringListConverter
        {
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                return new StandardValuesCollection(datumNamesAndMethods);
            }
        }

        internal class GeoidNameConverter : StringListConverter
        {
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                return new StandardValuesCollection(geoidNames);
            }
        }

        /// <summary>
        /// Marking the standard values as supported and exclusive makes the property grid offer a
        /// drop-down limited to the list, instead of free text.
        /// </summary>
        internal abstract class StringListConverter : StringConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }
        }
    }
}

/*
 * Groups one or more point cloud stations into a single selectable entry, with an enabled flag per
 * station and the Guid of a registration set. CanApplyRegistration and IsLeveled check every
 * station. Name builds a display label from the sorted station names, and CompareTo orders
 * selections by that label. Both constructors set every flag to true. Enable then changes single
 * flags, and EnabledPointCloudStations reads them back in station order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.Services;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Scanning;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.ViewModel.WPF.Scanning;

namespace Brimeto.Vce.UI.ScanningCommands
{
    public class EntitySelection : IComparable<EntitySelection>
    {
        private List<IPointCloudStation> mPointCloudStations;
        private Dictionary<IPointCloudStation, bool> mEnabled;
        private Guid mRegistrationSet;
        private bool mIsRegistrationSet;

        public List<IPointCloudStation> PointCloudStations { get { return mPointCloudStations; } }

        /// <summary>
        /// Builds a new list on each call, with one serial number per station in list order, so
        /// editing the result leaves the selection unchanged.
        /// </summary>
        public List<uint> PointCloudStationsSerialNumbers
        {
            get { return mPointCloudStations.Select(s => s.SerialNumber).ToList(); }
        }

        public Guid RegistrationSet { get { return mRegistrationSet; } }

        /// <summary>
        /// True only when every station reports that it can apply registration, and an empty
        /// selection gives true. Each station is cast to PointCloudStation, so another
        /// implementation of the interface makes the cast throw.
        /// </summary>
        public bool CanApplyRegistration
        {
            get
            {
                foreach (var station in PointCloudStations)
                {
                    if (!((PointCloudStation)station).CanApplyRegistration)
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Runs the same all-stations test as CanApplyRegistration, applied to IsLeveled. It uses
        /// the same cast and also gives true for no stations.
        /// </summary>
        public bool IsLeveled
        {
            get
            {
                foreach (var station in PointCloudStations)
                {
                    if (!((PointCloudStation)station).IsLeveled)
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Orders selections by their computed Name using Helpers.CompareId, the same comparer Name
        /// uses to sort station names.
        /// </summary>
        public int CompareTo(EntitySelection obj)
        {
            return Helpers.CompareId(this.Name, obj.Name);
        }

        /// <summary>
        /// Walks PointCloudStations rather than the dictionary, so the result keeps list order. A
        /// station with no flag entry is left out, as is one whose flag is false.
        /// </summary>
        public List<IPointCloudStation> EnabledPointCloudStations
        {
            get
            {
                List<IPointCloudStation> enabledPointCloudStations = new List<IPointCloudStation>();
                foreach (var station in PointCloudStations)
                {
                    if (mEnabled.ContainsKey(station))
                    {
                        if (mEnabled[station])
                            enabledPointCloudStations.Add(station);
                    }
                }
                return enabledPointCloudStations;
            }
        }

        /// <summary>
        /// Names come from PairwiseScanRegistrationCmd.GetPointCloudStationName. A single station
        /// shows its own name, and no stations give an empty string. With two or more, only the
        /// first two sorted names appear: stations sorted as A then B give "A - B...". A
        /// registration set also adds the "Registration: " prefix.
        /// </summary>
        public string Name
        {
            get
            {
                List<string> names = new List<string>();
                foreach (IPointCloudStation station in PointCloudStations)
                {
                    names.Add(PairwiseScanRegistrationCmd.GetPointCloudStationName(station));
                }

                names.Sort((name1, name2) => Helpers.CompareId(name1, name2));

                if (names.Count == 0)
                    return String.Empty;
                if (names.Count == 1)
                    return names[0];


                // multiple selection name
                string name = "";
                if (mIsRegistrationSet)
                    name += "Registration: ";

                string firstName = names[0];
                name += firstName;
                string secondName = names[1];
                // An empty second name skips the separator, so the label becomes the first name
                // followed by the ellipsis.
                if (!String.IsNullOrEmpty(secondName))
                {
                    name += " - ";
                    name += secondName;
                }
                name += "...";
                if (mIsRegistrationSet)
                    name += ")";
                return name;
            }
        }


        /// <summary>
        /// Makes a one-station selection that is enabled and takes its registration set from the
        /// station. It is never marked as a registration set.
        /// </summary>
        public EntitySelection(IPointCloudStation aPointCloudStation)
        {
            mPointCloudStations = new List<IPointCloudStation>();
            mPointCloudStations.Add(aPointCloudStation);
            mEnabled = new Dictionary<IPointCloudStation, bool>();
            mEnabled[aPointCloudStation] = true;
            mRegistrationSet = aPointCloudStation.ScanRegistrationSet;
            mIsRegistrationSet = false;
        }

        /// <summary>
        /// Keeps the caller's list itself rather than a copy, so later changes to that list change
        /// this selection. A station listed twice gets one flag entry. aIsRegistrationSet defaults
        /// to true and only affects Name.
        /// </summary>
        public EntitySelection(List<IPointCloudStation> aPointCloudStations, Guid aGuid, bool aIsRegistrationSet = true)
        {
            mPointCloudStations = aPointCloudStations;
            mEnabled = new Dictionary<IPointCloudStation, bool>();
            foreach (IPointCloudStation station in PointCloudStations)
            {
                mEnabled[station] = true;
            }
            mRegistrationSet = aGuid;
            mIsRegistrationSet = aIsRegistrationSet;
        }

        /// <summary>
        /// Returns true only when the flag actually changes. A station not in the selection, or one
        /// already in the requested state, returns false and changes nothing. The ref parameter is
        /// read but never reassigned.
        /// </summary>
        public bool Enable(ref IPointCloudStation aPointCloudStation, bool aActivate)
        {
            if (!mEnabled.ContainsKey(aPointCloudStation))
                return false;

            if (mEnabled[aPointCloudStation] != aActivate)
            {
                mEnabled[aPointCloudStation] = aActivate;
                return true;
            }

            return false;

        }
    }
}

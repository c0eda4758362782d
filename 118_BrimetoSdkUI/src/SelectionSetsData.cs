using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Wrapper for Selection Set Data
    /// </summary>
    public class SelectionSetsData : EmbeddableControlEditDataBase, IComparable
    {
        /// <summary>
        /// The sequence is stored as given and never copied, so a lazy Select is re-run each time
        /// it is enumerated and a caller's collection stays shared.
        /// </summary>
        private IEnumerable<(string SelectionSetName, bool? Checked)> DataValue;
        private Guid m_guid = Guid.Empty;

        public SelectionSetsData()
        {
        }

        /// <summary>
        /// Data Constructor
        /// </summary>
        /// <param name="ss">Selection Set where the data is derived from</param>
        /// <param name="project">InputProject</param>
        public SelectionSetsData(ISnapIn ss, Vce.Core.Components.Project project)
        {
            IAccessSelectionSets ssas = new Vce.Core.Components.StaticSelectionAccessor(Vce.Core.Helper.GetHostProject(ss), ss.SerialNumber);
            // Every grouping read from the snap-in's accessor starts out checked.
            DataValue = ssas.GroupingArray.Select(x => (x, (bool?)true));
            InputProject = project;
        }

        /// <summary>
        /// Data Constructor
        /// </summary>
        /// <param name="selectionSetsAndCheckedState">Selection Sets and their check state</param>
        /// <param name="alternativeText">Alternative Text</param>
        /// <param name="showAlternativeText">Show Alternative text</param>
        /// <param name="isUnusedEditor">Used editor</param>
        /// <param name="statusMessage">Status Message</param>
        /// <param name="messageType">Message Type</param>
        /// <param name="invalidText">Invalid text</param>
        /// <param name="isValueSet">Value Set</param>
        public SelectionSetsData(IEnumerable<(string SelectionSetName, bool? Checked)> selectionSetsAndCheckedState,
            string alternativeText,
            bool showAlternativeText,
            bool isUnusedEditor,
            string statusMessage,
            StatusMessageType messageType,
            string invalidText,
            bool isValueSet) : 
            base(alternativeText, showAlternativeText, isUnusedEditor, statusMessage, messageType, invalidText, isValueSet)
        {
            DataValue = selectionSetsAndCheckedState;
        }

        /// <summary>
        /// The data that can be set and retrieved using the property. 
        /// This property can be used to place or update any data associated with the control.
        /// </summary>
        public override object Data {
            get => DataValue;
            set {
                // The setter accepts either name tuples, as the getter returns, or StaticSelection
                // tuples, which are projected to names.
                if (value is IEnumerable<(string SelectionSetName, bool? Checked)> names)
                    DataValue = names;
                else
                    DataValue = ((IEnumerable<(Vce.Core.Components.StaticSelection, bool?)>)value).Select(x => (x.Item1.Name, x.Item2));
            }
        }


        /// <summary>
        /// Control's container
        /// </summary>
        public Vce.Interfaces.Client.IProject InputProject {
            get => Project;
            set => Project = value;
        }

        /// <summary>
        /// The control and contents are unable to be edited.
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// Clones the SelectionSetsData
        /// </summary>
        /// <returns>A deep copy of the object.</returns>
        public override object Clone()
        {
            // The same DataValue reference goes into the copy, so the tuple sequence is shared
            // between clone and original, not duplicated.
            return new SelectionSetsData(DataValue, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet)
            {
                InputProject = InputProject,
                StatusMessageType = StatusMessageType,
                m_guid = m_guid,
                ReadOnly = ReadOnly
            };
        }

        /// <summary>
        /// Member function that gets the string representation of the current selection set
        /// </summary>
        /// <returns>Property selection set name</returns>
        public override string ToString()
        {
            // A null sequence, as left by the parameterless constructor, gives an empty string
            // here rather than an exception.
            return (DataValue?.GetGroupingString()) ?? string.Empty;
        }

        /// <summary>
        /// Checks if two SelectionSetsData objects are equal
        /// </summary>
        /// <param name="EditData"></param>
        /// <returns></returns>
        public override bool IsEqualTo(IEmbeddableControlEditData EditData)
        {
            if (!(EditData is SelectionSetsData selectionSetsData))
                return false;
            // Equality rests only on the ordinal grouping string; checked states count only
            // insofar as that string reflects them, and base properties such as status or
            // alternative text are ignored. A null DataValue on either side throws here, unlike
            // ToString.
            if (string.Compare(DataValue.GetGroupingString(), selectionSetsData.DataValue.GetGroupingString(), StringComparison.Ordinal)!=0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that indicates whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object..
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>Less or More than 0</returns>
        public int CompareTo(object obj)
        {
            // Any object that is not SelectionSetsData, null included, sorts before this one.
            if (!(obj is SelectionSetsData selectionSetsData))
                return 1;
            // Ordinal comparison keeps sorting consistent with IsEqualTo: a result of 0 here
            // matches true there.
            return string.Compare(DataValue.GetGroupingString(), selectionSetsData.DataValue.GetGroupingString(), StringComparison.Ordinal);
        }
    }

    /// <summary>
    /// SelectionSetsChangedEventArgs class will store the SelectionSetsData object.
    /// </summary>
    public class SelectionSetsChangedEventArgs : System.EventArgs
    {
        private SelectionSetsData selectionSetsData;

        /// <summary>
        /// Return SelectionSetsData class typed object data
        /// </summary>
        /// <returns>SelectionSetsData</returns>
        public SelectionSetsData SelectionSetsData
        {
            get
            {
                return selectionSetsData;
            }
            private set
            {
                selectionSetsData = value;
            }
        }


        /// <summary>
        /// Constructor for event arguments class. The object is set as property.
        /// </summary>
        /// <param name="selectionSetsData">SelectionSetsData</param>
        public SelectionSetsChangedEventArgs(SelectionSetsData selectionSetsData)
        {
            // The instance is stored by reference; the handler sees the same object the raiser
            // holds.
            SelectionSetsData = selectionSetsData;
        }
    }

}

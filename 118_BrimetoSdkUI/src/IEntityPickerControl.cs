using System;
using System.Collections;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Combo of project entities filtered by type; changes are reported as values along with the
    /// input method that caused them.
    /// </summary>
    public interface IEntityPickerControl
    {
        /// <summary>
        /// Obsolete overload that binds a fixed IProjectInternals; prefer the
        /// IObservable&lt;IProject&gt; overloads.
        /// </summary>
        [Obsolete("The InputProject is managed by the InputSettings.AssumedProject property, if you really need to set the Project on the control to a different Project, create a BehaviorSubject<IProject> which implements IObservable and use the other SetEntity() methods.")]
        void SetEntityType(Type entityType, IProjectInternals project,
                        bool inheriting = false);

        /// <summary>
        /// Array form of the obsolete overload above.
        /// </summary>
        [Obsolete("The InputProject is managed by the InputSettings.AssumedProject property, if you really need to set the Project on the control to a different Project, create a BehaviorSubject<IProject> which implements IObservable and use the other SetEntity() methods.")]
        void SetEntityType(Type[] entityTypes, IProjectInternals project,
            bool inheriting = false);

        /// <summary>
        /// Shows entities of one type; inheriting also takes in derived types.
        /// </summary>
        void SetEntityType(Type entityType, bool inheriting = false);

        /// <summary>
        /// Array form: entities matching any of the types.
        /// </summary>
        void SetEntityType(Type[] entityTypes, bool inheriting = false);

        /// <summary>
        /// The project comes from an observable, so the list follows project changes.
        /// </summary>
        void SetEntityType(Type entityType, IObservable<IProject> project, bool inheriting = false);

        /// <summary>
        /// Array form of the observable-project overload.
        /// </summary>
        void SetEntityType(Type[] entityTypes, IObservable<IProject> project, bool inheriting = false);

        /// <summary>
        /// Serial number of the container searched for entities.
        /// </summary>
        uint SearchContainer { get; set; }

        /// <summary>
        /// Whether the control listens to model events other than additions.
        /// </summary>
        bool RegisteredForModelEventsExceptAdded { get; set; }

        /// <summary>
        /// Whether the control listens to entity-added events.
        /// </summary>
        bool RegisteredForEntityAdded { get; set; }

        // Sorted List of entities - guaranteed to be the same order as the list displayed
        // to the user
        SortedList EntitySerialNumbers { get; }

        // extra serials to exclude - must also call ReloadEntities() to cause 
        // the exclusion to take affect
        uint[] ExcludedSerials { get; }

        //For csd to assign callback
        ValidateSnapInDelegate ValidateSnapInCallback { get; set; }

        //set callback for EmbeddedControlData
        AssignRelatedSnapInDelegate AssignRelatedSnapInCallback { get; set; }

        //track what last input method is
        InputMethod LastInputMethod { get; set; }

        //if true, uses two phase selection otherwise does not
        bool UseSelectionEngine { get; set; }

        // Allows the end-user to indicate whether content nested inside
        // a container should be searched for entities
        bool SearchSubContainer { get; set; }

        //flag to prevent ReportValueChanged occurring while the control is being updated
        bool UpdatingControl { get; set; }

        // Returns the types that this picker will display
        Type[] EntityType { get; }

        /// <summary>
        /// Like ExcludedSerials, this only takes effect after ReloadEntities is called.
        /// </summary>
        void SetExcludedEntities(IList<uint> serialsToExclude);


        // Causes the entity picker to sweep the selected project for appropriate gems
        // and load them
        void ReloadEntities();

        // sets the combo box to the entity with the given serial number
        void SelectBySerialNumber(uint SerialNumber);

        // sets the combo box to the entity with the given name
        void SelectByEntityName(string strName);

        // Removes the specified entity from the list
        void RemoveEntity(ISnapIn entity);

        // Informs the consumer of this control when the method was used in finding
        // the member. 
        void ReportValueChanged(InputMethod method);

        // If CUI sets the selection back to the same serial number, no change has occurred
        // This method determines whether the selection change should ben reported
        bool UpdateIsNeeded(IEntityWrapper oldEntity, IEntityWrapper newEntity);
        /// <summary>
        /// Custom entity source per project, used in place of the default sweep.
        /// </summary>
        Func<IProject, IEnumerable<ISnapIn>> GetEntities { get; set; }

    }
}

/*
 * Abstract base for mission commands that carry a destination location and a heading at that
 * destination. The location is a nested object held inside the command: message handling,
 * dependency recording, ownership changes and reading and writing are passed on to it after the
 * base class has handled them. This keeps the location attached to the same owner as the command
 * and stores it within the command's own body.
 */
using System;
using Brimeto.BestPractices.SnapIns.Interfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;
using static Brimeto.BestPractices.SnapIns.SnapInStrings;

namespace Brimeto.BestPractices.SnapIns.Model
{
    /// <summary>
    /// Represents a location where the vehicle should proceed towards.
    /// </summary>
    public abstract class GoToLocationCommand : MissionCommand, IGoToLocation
    {
        private ILocation _location;
        /// <summary>
        /// NaN marks a heading that has not been set or read yet.
        /// </summary>
        private double _heading = Double.NaN;

        /// <summary>
        /// Gets or sets the heading at destination
        /// </summary>
        public double Heading
        {
            get => _heading;
            set => BodyTransact.PropertyChanged(GetOwner(), v => _heading = v, value);
        }

        /// <summary>
        /// Sets the destination
        /// </summary>
        public ILocation Location
        {
            get => _location;
            set => BodyTransact.PropertyChanged(GetOwner(), v => _location = v, value);
        }

        /// <inheritdoc />
        public override void Message(NotificationMessage Msg, object obj)
        {
            base.Message(Msg, obj);
            // The message reaches the location only if it implements IPersistentObject; otherwise
            // it is skipped without error.
            var smartObj = _location as IPersistentObject;
            smartObj?.Message(Msg, obj);
        }

        /// <inheritdoc />
        public override void RecordDependencies(IDuplicatorInternals duplicator)
        {
            base.RecordDependencies(duplicator);
            _location?.RecordDependencies(duplicator);
        }

        /// <inheritdoc />
        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            base.ReadBody(concordance, transactionManager, source);
            // The current location is passed in and the returned object replaces it, read from the
            // entry under the location key.
            _location = PersistenceManager.ReadBody(_location, GetOwner(), concordance, transactionManager, source, strLocation);
            _heading = source.GetDouble(strHeading);
        }

        /// <inheritdoc />
        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            base.WriteBody(concordance, sink);
            sink.AddValue(strHeading, _heading);
            // A null location adds no location entry to the sink, while the heading is always
            // written.
            if (_location != null)
                PersistenceManager.WriteBody(_location, concordance, sink, strLocation);
        }

        /// <inheritdoc />
        public override void SetOwner(IPersistentSnapIn owner)
        {
            base.SetOwner(owner);
            // The location gets the same owner as the command, so its own property changes are
            // recorded against that owner; one that does not implement IOwnedObject is left
            // unchanged.
            var smartObj = _location as IOwnedObject;
            smartObj?.SetOwner(owner);
        }

        /// <inheritdoc />
        public override void ClearOwner()
        {
            base.ClearOwner();
            var smartObj = _location as IOwnedObject;
            smartObj?.ClearOwner();
        }
    }
}

/*
 * A persistent mission command that adds a speed to the destination and heading it inherits.
 * Setting the speed is recorded as a property change against the owner, and reading and writing
 * extend the inherited body with one extra value stored after the base fields.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.BestPractices.SnapIns.Interfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Persistence;
using static Brimeto.BestPractices.SnapIns.SnapInStrings;

namespace Brimeto.BestPractices.SnapIns.Model
{
    /// <summary>
    /// An implementation of a Drive Mission Command
    /// </summary>
    [PersistentObject]
    [Guid("1CC04C6A-5C7B-427E-AAE3-8FAC1325B710")]
    public class DriveCommand : GoToLocationCommand, IDriveCommand
    {
        /// <summary>
        /// Construct a new DriveCommand
        /// </summary>
        public DriveCommand()
        {
        }

        /// <summary>
        /// NaN marks a speed that has not been set or read yet.
        /// </summary>
        private double _speed = Double.NaN;

        /// <summary>
        /// The speed
        /// </summary>
        public double Speed
        {
            get => _speed;
            // The new value is applied through BodyTransact with the owner instead of being
            // written directly, so the change is recorded as a property change.
            set => BodyTransact.PropertyChanged(GetOwner(), v => _speed = v, value);
        }

        /// <inheritdoc />
        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager,
            IPersistentComponentSource source)
        {
            base.ReadBody(concordance, transactionManager, source);
            // The base fields are read first; the speed uses the same key that WriteBody stores it
            // under.
            _speed = source.GetDouble(strSpeed);
        }

        /// <inheritdoc />
        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            base.WriteBody(concordance, sink);
            sink.AddValue(strSpeed, _speed);
        }
    }
}

/*
 * Extends a go-to-location command with a speed and a hold value, both persisted alongside the
 * base command's data. The setters route changes through BodyTransact.PropertyChanged on the owner
 * instead of assigning the field directly, and they request a bounds update. ReadBody, by
 * contrast, loads the fields directly without that call.
 */
using Brimeto.BestPractices.SnapIns.Interfaces;

using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Persistence;
using System.Runtime.InteropServices;

namespace Brimeto.BestPractices.SnapIns.Model
{
    [PersistentObject]
    [Guid("4CFB22FE-CC36-4C89-B200-154AB6B8E9E3")]
    public class WaypointCommand : GoToLocationCommand, IWaypointCommand
    {
        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public double Speed
        {
            get
            {
                return speed;
            }
            set
            {
                BodyTransact.PropertyChanged(GetOwner(), delegate (double v)
                {
                    speed = v;
                },
                value, SendGraphicsChangedOptions.UpdateBounds);
            }
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public double Hold
        {
            get
            {
                return mHold;
            }
            set
            {
                BodyTransact.PropertyChanged(GetOwner(), delegate (double v)
                {
                    mHold = v;
                },
                value, SendGraphicsChangedOptions.UpdateBounds);
            }
        }

        /// <summary>
        /// Both values start as NaN, so a command whose speed and hold were never set or read
        /// reports NaN for them.
        /// </summary>
        private double speed = double.NaN;

        private double mHold = double.NaN;

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {

            base.ReadBody(concordance, transactionManager, source);
            // Base fields load first, then hold and speed by the same keys that WriteBody writes.
            // Changing one key without the other would stop saved values from reloading.
            this.mHold = source.GetDouble(Constants.XML_LOCATION_HOLD);
            this.speed = source.GetDouble(Constants.XML_WAYPOINT_SPEED);
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            base.WriteBody(concordance, sink);
            sink.AddValue(Constants.XML_WAYPOINT_SPEED, this.speed);
            sink.AddValue(Constants.XML_LOCATION_HOLD, this.mHold);
        }
    }
}

/*
 * Abstract entity container that stores its base body one level down inside a sub-sink, passes
 * graphics-cache filling to the children that can do it, and makes state deletion undoable.
 * DeleteState records a command ahead of the base deletion. When that command executes, it
 * serializes the collection's body into a buffer, and undoing it reads that buffer back through
 * ReadBody.
 */
using System;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;

namespace Brimeto.Vce.FeatureExtraction
{
    public abstract class FeatureExtractionCollection : EntityContainerBase, ICanPopulateGraphicsCache
    {
        protected FeatureExtractionCollection(uint serialNumber)
            : base(serialNumber)
        {
        }

        public override void DeleteState(IConcordanceAccess concordance, ITransactionCollector transactionManager)
        {
            // Recorded before base.DeleteState runs; the command stores only the serial number and
            // takes the body snapshot when it executes.
            transactionManager.Do(new DeleteStateCmd(this));

            base.DeleteState(concordance, transactionManager);
        }

        public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            // The base content goes into a new sub-sink, which is added to the outer sink as a
            // single value, so the base body sits one level down.
            var myBuffer = sink.NewSubSink();
            const string DummyPropName = "DummyProperty";
            sink.AddValue(DummyPropName, myBuffer);
            base.WriteBody(concordance, myBuffer);
        }

        public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
        {
            // Only the named sub-source is passed to the base, so the base reads from one nesting
            // level down.
            var myBuffer = source.GetSubSource("SAX1");
            base.ReadBody(concordance, transactionManager, myBuffer);
        }

        public void PopulateGraphicsCache(IGraphicsCacheFiller requestingCache)
        {
            // Children that do not implement ICanPopulateGraphicsCache are skipped.
            foreach (var span in this.OfType<ICanPopulateGraphicsCache>())
            {
                span.PopulateGraphicsCache(requestingCache);
            }
        }

        [Serializable]
        private class DeleteStateCmd : ITransactionCommand
        {
            /// <summary>
            /// The collection is looked up in the concordance by this serial number in both Execute
            /// and Unexecute rather than held by reference.
            /// </summary>
            private readonly uint _serialNumber;
            /// <summary>
            /// Holds the serialized body from Execute until Unexecute. It is null before Execute
            /// and after an undo.
            /// </summary>
            private StreamBuffer _serializationBuffer;

            public DeleteStateCmd(FeatureExtractionCollection fxCollection)
            {
                this._serialNumber = fxCollection.SerialNumber;
            }

            public void Execute(IConcordanceAccess concordanceAccess)
            {
                var fxcollection = concordanceAccess[this._serialNumber] as FeatureExtractionCollection;

                this._serializationBuffer = new StreamBuffer(fxcollection.GetType(), fxcollection.SerialNumber);
                fxcollection.WriteBody(concordanceAccess, this._serializationBuffer);
            }

            public void Unexecute(IConcordanceAccess concordanceAccess)
            {
                var fxcollection = concordanceAccess[this._serialNumber] as FeatureExtractionCollection;
                var transSvc = concordanceAccess[(uint)ConcordanceID.ConcordanceRoot].GetTransactionCollector();
                fxcollection.ReadBody(concordanceAccess, transSvc, this._serializationBuffer);
                // Releases the snapshot once it has been read back into the collection.
                this._serializationBuffer = null;
            }
        }
    }
}

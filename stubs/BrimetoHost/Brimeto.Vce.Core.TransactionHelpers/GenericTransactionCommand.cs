// Stand-in for Brimeto.Vce.Core.TransactionHelpers.GenericTransactionCommand of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core.TransactionHelpers
{
    /// <summary>A property change on a member, done and undone by swapping the value.</summary>
    [Serializable]
    public abstract class GenericTransactionCommand<TEntity, TValue> : ITransactionCommand where TEntity : class, ISnapIn
    {
        private readonly uint serialNumber;
        private TValue value;

        protected GenericTransactionCommand(TEntity entity, TValue value)
        {
            serialNumber = entity.SerialNumber;
            this.value = value;
        }

        protected abstract TValue GetValue(TEntity unique);
        protected abstract void SetValue(TEntity unique, TValue value);
        protected virtual void SetDirty(TEntity unique, bool dirty) { }
        protected virtual void MarkGraphicsDirty(TEntity unique) { }
        protected virtual ReasonForCalculate CalculationReason() => ReasonForCalculate.ChangedBlockData;

        public void Execute(IConcordanceAccess concordanceAccess) => Swap(concordanceAccess);
        public void Unexecute(IConcordanceAccess concordanceAccess) => Swap(concordanceAccess);

        private void Swap(IConcordanceAccess concordanceAccess)
        {
            var unique = (TEntity)concordanceAccess[serialNumber];
            var old = GetValue(unique);
            SetValue(unique, value);
            value = old;
            SetDirty(unique, true);
            MarkGraphicsDirty(unique);
        }
    }
}

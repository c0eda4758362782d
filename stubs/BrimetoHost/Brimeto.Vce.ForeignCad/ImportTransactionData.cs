// Stand-in for Brimeto.Vce.ForeignCad.EntityBase.ImportTransactionData of the host application's SDK: the values an
// importer makes a CAD entity from. Plain: a kind of data says whether it is complete and makes its entity in a container.
using System;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.ForeignCad
{
    public class ImportTransactionData
    {
        private readonly Func<bool> isDefined;
        private readonly Func<IMemberManagement, ISnapIn> createEntity;

        protected ImportTransactionData() { }

        /// <summary>Data of another form (such as a line's LineData) handed on as import data.</summary>
        public ImportTransactionData(Func<bool> isDefined, Func<IMemberManagement, ISnapIn> createEntity)
        {
            this.isDefined = isDefined;
            this.createEntity = createEntity;
        }

        /// <summary>Whether the values are enough to make the entity.</summary>
        public virtual bool IsDefined() => isDefined?.Invoke() ?? false;

        /// <summary>Makes the entity in the container.</summary>
        public virtual ISnapIn CreateEntity(IMemberManagement container) => createEntity?.Invoke(container);
    }
}

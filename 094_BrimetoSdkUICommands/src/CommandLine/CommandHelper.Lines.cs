using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    public static partial class CommandHelper
    {
        /// <summary>
        /// The lines among the entities (members with a plan line) that pass the validation.
        /// </summary>
        public static List<ISnapIn> GetLinesByEntities(ICollectionOfEntities entities, Func<ISnapIn, bool> validate = null)
        {
            if (entities == null)
                return new List<ISnapIn>();
            return entities.Where(e => e is IHorizontalPolyseg && (validate == null || validate(e))).ToList();
        }

        /// <summary>
        /// Whether the entity belongs to the host's machine-control data (its types live in Brimeto.Vce.Data.MachineControl); such lines
        /// are divided along their 3D length.
        /// </summary>
        public static bool IsMachineEntity(ISnapIn entity)
            => entity != null && entity.GetType().Namespace == "Brimeto.Vce.Data.MachineControl";
    }
}

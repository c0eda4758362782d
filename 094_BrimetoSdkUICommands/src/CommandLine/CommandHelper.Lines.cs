using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    public static partial class CommandHelper
    {
        /// <summary>
        /// The lines among the entities (members with a plan line) that pass the validation (written from its callers: no file of the
        /// part held it).
        /// </summary>
        public static List<ISnapIn> GetLinesByEntities(ICollectionOfEntities entities, Func<ISnapIn, bool> validate = null)
        {
            if (entities == null)
                return new List<ISnapIn>();
            return entities.Where(e => e is IHorizontalPolyseg && (validate == null || validate(e))).ToList();
        }
    }
}

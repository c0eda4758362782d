// Stand-in for Brimeto.Vce.Interfaces.Client.IProject of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.UnitServices;

namespace Brimeto.Vce.Interfaces.Client
{
    /// <summary>An open project of the host; enumerates the members at its top level.</summary>
    public interface IProject : IEnumerable<Brimeto.Vce.Interfaces.SnapIn.ISnapIn>
    {
        string Name { get; }
        ProjectUnits Units { get; }
        bool Modified { get; }
        EntityContainerBase GetMemberContainer(MandatoryContainers container);
        Brimeto.Vce.Interfaces.Core.ITransactionManager TransactionManager { get; }
        Brimeto.Vce.Interfaces.Core.ITransactionCollector TransactionCollector { get; }
        /// <summary>Brings computed members up to date.</summary>
        void Calculate(bool notifyUI);
        /// <summary>The project's table of members by serial number.</summary>
        Brimeto.Vce.Interfaces.Core.IConcordanceAccess Concordance { get; }
        /// <summary>Creates a member of the given type at the project's top level.</summary>
        Brimeto.Vce.Interfaces.SnapIn.ISnapIn Add(Type type);
        T Add<T>() where T : Brimeto.Vce.Interfaces.SnapIn.ISnapIn;
        /// <summary>A service the host (or a part's dependency injector) provides for this project; null when none.</summary>
        T ResolveService<T>() where T : class;
        /// <summary>The member of that serial number, or null.</summary>
        Brimeto.Vce.Interfaces.SnapIn.ISnapIn this[uint serialNumber] { get; }
        /// <summary>The project's identity.</summary>
        System.Guid Guid { get; }
            /// <summary>Whether the project keeps its data in a folder beside its file (else in the shared project data folder).</summary>
        bool UsingProjectFolder { get; }
        /// <summary>Whether the project was opened from the text-format project file of the OBDAVIO tools (its pins are not kept in a file).</summary>
        bool IsOBDAVIOTextProject { get; }

        /// <summary>Puts the entities of the replacement serial numbers in the place of the entity of the first: they take its layer, it leaves the project.</summary>
        void ReplaceEntity(uint serialNumber, uint[] replacements);
    }
}

// Stand-in for Brimeto.Vce.Interfaces.Core.IDuplicator of the host application's SDK: copies members into a container and maps the originals' serial numbers to the copies'.
namespace Brimeto.Vce.Interfaces.Core
{
    public interface IDuplicator
    {
        void Duplicate(Brimeto.Vce.Interfaces.Core.IContainerInternals container, Brimeto.Vce.Interfaces.SnapIn.ISnapIn member);
        void Execute();
        uint this[uint originalSerialNumber] { get; }
        void Duplicate(Brimeto.Vce.Interfaces.Core.IContainerInternals container, Brimeto.Vce.Interfaces.SnapIn.IDuplicatable member);
        void Duplicate<T>(Brimeto.Vce.Interfaces.Core.IContainerInternals container, T member) where T : Brimeto.Vce.Interfaces.SnapIn.IDuplicatable, Brimeto.Vce.Interfaces.SnapIn.ISnapIn;

        /// <summary>The serial numbers of the copies made.</summary>
        System.Collections.Generic.IEnumerable<uint> DuplicateSerials { get; }
    }
}

// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): an open scan database; it keeps the progress callback of the call running on it.
namespace Brimeto.Sde
{
    public class Database : HandleObject
    {
        public Database(string path)
        {
            Path = path;
            Register();
        }

        public string Path { get; }

        /// <summary>Keeps the delegate alive while native code may call it.</summary>
        public ProgressionDelegate ProgressCallback;

        protected override void Delete()
        {
            ProgressCallback = null;
            opaque = default(SdeOpaquePtr);
        }
    }
}

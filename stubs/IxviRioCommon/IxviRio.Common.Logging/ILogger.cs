// Stands in for the IxviRio common library: the logger the HTTP pipeline writes to.
namespace IxviRio.Common.Logging
{
    public interface ILogger
    {
        void Log(string message);
    }
}

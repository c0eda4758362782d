// Stand-in for the CAD library's Teigha.Runtime.Exception: an error carrying an ErrorStatus.
namespace Teigha.Runtime
{
    [System.Serializable]
    public class Exception : System.Exception
    {
        public Exception() : this(ErrorStatus.OK) { }
        public Exception(ErrorStatus status) : base(status.ToString()) { ErrorStatus = status; }
        public Exception(ErrorStatus status, string message) : base(status + ": " + message) { ErrorStatus = status; }

        public ErrorStatus ErrorStatus { get; }
    }
}

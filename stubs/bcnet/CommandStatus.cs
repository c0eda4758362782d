// Stands in for the B-rite runtime command library (bcnet): the result of a runtime command.
namespace bcnet
{
    public enum CommandStatus
    {
        Success = 0,
        Failed = 1
    }
}

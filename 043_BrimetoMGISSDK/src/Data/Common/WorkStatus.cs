/*
 * Work states numbered 1 to 5; default(WorkStatus) is 0, which matches no named member.
 */
namespace Brimeto.MGISSDK.Data.Common
{
    public enum WorkStatus
    {
        NoWorkAllowed = 1,

        NoWorkNeeded = 2,

        WorkNeeded = 3,

        WorkPartiallyComplete = 4,

        WorkComplete = 5,


    };
}

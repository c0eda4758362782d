// Stand-in for Brimeto.Vce.Core.Transactions.AddObserverCmd of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.Core;

namespace Brimeto.Vce.Core.Transactions
{
    /// <summary>Makes one member observe another (undone by removing the observation).</summary>
    public class AddObserverCmd : ITransactionCommand
    {
        private readonly uint observed;
        private readonly uint observer;

        public AddObserverCmd(uint observed, uint observer)
        {
            this.observed = observed;
            this.observer = observer;
        }

        public void Execute(IConcordanceAccess concordanceAccess) => concordanceAccess.AddObserver(observed, observer);

        public void Unexecute(IConcordanceAccess concordanceAccess) => concordanceAccess.RemoveObserver(observed, observer);
    }
}

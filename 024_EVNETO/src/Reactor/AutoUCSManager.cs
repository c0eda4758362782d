/*
 * Keeps one process-wide AutoUCSManager. CreateInstance builds it only when none exists, and
 * Terminate disposes it and clears Instance so a later CreateInstance can build a new one.
 */
namespace EVNETO.Reactor
{
    internal class AutoUCSManager : DocumentReactorManager<AutoUCSReactor>
    {
        public static AutoUCSManager Instance
        {
            get;private set;
        }
        public static void CreateInstance()
        {
            if (Instance == null)
            {
                Instance = new AutoUCSManager();
            }
        }
        public static void Terminate()
        {
            if (Instance != null)
            {
                Instance.Dispose();
                Instance = null;
            }
        }
        private AutoUCSManager() { }
    }
}

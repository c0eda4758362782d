namespace Brimeto.ExternalService.Core.Activity
{
    public static class ActionStatusExtension
    {
        /// <summary>
        /// Check whether the <see cref="ActionStatus" /> is able to be overriden or not.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static bool CanOverride(this ActionStatus status)
        {
            switch (status)
            {
                case ActionStatus.Paused:
                case ActionStatus.Resuming:
                case ActionStatus.Pausing:
                    return false;
                default:
                    return true;
            }
        }
    }
}

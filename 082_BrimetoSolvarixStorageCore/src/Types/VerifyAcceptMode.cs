namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum VerifyAcceptMode
    {
        /// <summary>
        /// Values start at 4, so 0 is not a member; a default instance holds an undefined value.
        /// </summary>
        unset = 4,
        average = 5,
        useold = 6,
        usenew = 7,
        stakeout = 8,

        // Remove is below 4: it is stored as the older 0/1 include flag.
        Remove = 0,
        Select_Include = 9,
        Local_Select_Include = 10
    }
}

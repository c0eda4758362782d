namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Lets a command swap in a more specific help topic and go back to the default one.
    /// </summary>
    public interface IHaveAHelpTopic
    {
        // Allow a command to replace the reset help topic to another object
        void ResetHelpTopic();

        // Allow a command to set the help topic to implement more specific help
        void SetHelpTopic(string topicName);
    }

}

/*
 * Keeps a key and caption for an ICommandTool. The caption lives in a fresh properties fake
 * exposed through SharedProps.
 */
namespace Brimeto.Sdk.UI.Testing
{
    using System;

    public class CommandToolFake : ICommandTool
    {
        public CommandToolFake( String key, String caption )
        {
            this.Key = key;
            this.SharedProps = new CommandToolPropertiesFake();
            this.SharedProps.Caption = caption;
        }

        public String Key { get; }

        /// <summary>
        /// Has no setter or initializer, so it is always false.
        /// </summary>
        public Boolean EnabledResolved { get; }

        public ICommandToolProperties SharedProps { get; }
    }
}

/*
 * A button command tool fake adding a settable OnClicked callback for tests to assign.
 */
namespace Brimeto.Sdk.UI.Testing
{
    using System;

    public class CommandToolButtonFake : CommandToolFake, ICommandToolButton
    {
        public CommandToolButtonFake( String key, String caption )
            : base( key, caption )
        {
        }

        public Action OnClicked { get; set; }
    }
}

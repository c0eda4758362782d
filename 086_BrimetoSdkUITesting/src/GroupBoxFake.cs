/*
 * Group box test double whose Content and Header are plain properties. UpdateContent throws
 * NotSupportedException, so tests must assign Content directly.
 */
using System;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI.Testing
{
    public class GroupBoxFake : UIElementAdapterFake, IGroupBoxAdapter
    {
        public GroupBoxFake()
        {
        }

        public IUIElementAdapter Content { get; set; }

        public IUIElementAdapter UpdateContent(Func<ICommandControlsService, IUIElementAdapter> contentFunc)
        {
            throw new NotSupportedException();
        }

        public IUIElementAdapter Header { get; set; }
    }
}

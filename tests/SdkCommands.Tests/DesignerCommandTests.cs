using System;
using Brimeto.Sdk.UI.Testing;
using Xunit;
using CreateCircle = Brimeto.Sdk.UI.Commands.UiCommands.CreateCircle;

namespace SdkCommands.Tests
{
    // 094's designer panels (circle, arc, rectangle) on 086's command host fakes.
    public class DesignerCommandTests
    {
        [Fact]
        public void TheCirclePanelStopsAtTheUiSdksHiddenToolCategoryNames()
        {
            var client = new ClientSupportFake(null);
            try
            {
                client.InputSettingsFake.CreateNewProject();

                // Its command base takes its category from 118's ToolCategoryStrings, whose texts are hidden strings: their decoder
                // finds no resource to read, so the panel is never made.
                var stop = Assert.Throws<TypeInitializationException>(() => new CreateCircle(client));
                Assert.Equal("Brimeto.Sdk.UI.ToolCategoryStrings", stop.TypeName);
            }
            finally
            {
                client.Dispose();
            }
        }
    }
}

using System;
using System.Linq;
using Moq;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Testing;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;
using Xunit;

namespace SdkCommands.Tests
{
    // 086's fakes as a command's UI test drives them.
    public class SdkUITestingTests
    {
        [Fact]
        public void AGridPlacesEachControlInTheCellWhoseFactoryMadeIt()
        {
            var service = new CommandControlsServiceFake(new ClientSupportFake(null), new UiElementFocusManager());
            ITextBlockAdapter a = null, b = null, c = null;

            var grid = (GridLayoutFake)service.CreateGrid(
                new[] { (1, CuiGridDistanceUnit.Auto), (1, CuiGridDistanceUnit.Auto) },
                new[] { (1, CuiGridDistanceUnit.Auto), (1, CuiGridDistanceUnit.Auto) },
                (1, 0, s => c = s.CreateTextBlock("c")),
                (0, 1, s => b = s.CreateTextBlock("b")),
                (0, 0, s => a = s.CreateTextBlock("a")));

            // The cells were given in reverse order, yet the children come out row by row, then
            // column by column.
            Assert.Equal(new[] { (0, 0), (0, 1), (1, 0) }, grid.Children.Select(x => (x.Row, x.Column)).ToArray());
            // Each child holds the control its own factory returned, so no control landed in
            // another factory's cell.
            Assert.Equal(new object[] { a, b, c }, grid.Children.Select(x => (object)x.Element).ToArray());
        }

        [Fact]
        public void ANewProjectBecomesTheAssumedOneWithAViewAndTheConstructionSettings()
        {
            var client = new ClientSupportFake(null);
            try
            {
                var project = client.InputSettingsFake.CreateNewProject();

                Assert.Same(project, client.InputSettings.AssumedProject);
                Assert.NotNull(client.InputSettings.AssumedCursorSupportingView);
                Assert.NotNull(((IClientSupport)client).CommandSettings);
            }
            finally
            {
                // Disposed even when an assertion fails.
                client.Dispose();
            }
        }

        [Fact]
        public void SettingTheSelectionThroughItsAlgebraReplacesItAndTellsTheListeners()
        {
            var client = new ClientSupportFake(null);
            var selection = client.GlobalSelectionFake;
            int edits = 0;
            selection.SelectionEdited += (sender, args) => edits++;
            selection.SetSelection(new uint[] { 3, 5 });

            // Set with true replaces the whole selection: 3 and 5 are gone and only 7 is left.
            selection.Items.Set(new uint[] { 7 }, true);

            // SetSelection and Items.Set each raise SelectionEdited once, so two edits.
            Assert.Equal(2, edits);
            Assert.True(selection.Items.Contains(7));
            Assert.False(selection.Items.Contains(3));
        }

        [Fact]
        public void ARegisteredWrapperTypeWrapsItsEntityAndAnUnregisteredOneFallsBackOrIsRefused()
        {
            var manager = new WrapperManagerFake();
            var settings = (IMockWrapperManagerSettings)manager;
            var registered = Mock.Of<ISnapIn>(x => x.SerialNumber == 5);
            var other = Mock.Of<ISnapIn>(x => x.SerialNumber == 6);
            settings.RegisterObject(typeof(EntityWrapprFake), 5);

            var wrapper = (EntityWrapprFake)manager.Create(registered);
            Assert.Same(registered, wrapper.Entity);
            // With the default wrapper on, the unregistered serial 6 still gets the same wrapper
            // type around its own entity.
            Assert.Same(other, ((EntityWrapprFake)manager.Create(other)).Entity);

            // With the default wrapper off, an unregistered serial is refused with
            // ArgumentException.
            settings.UseDefaultWrapper = false;
            Assert.Throws<ArgumentException>(() => manager.Create(other));
            // A type such as string is refused at registration, before any entity is wrapped.
            Assert.Throws<ArgumentException>(() => settings.RegisterObject(typeof(string), 7));
        }

        [Fact]
        public void TypedTextGoesToTheFocusedBoxAndAChangeIsReportedOnlyWhenTheTextDiffers()
        {
            var ui = new CommandUiFake();
            try
            {
                var first = ui.AddTextBox();
                var second = ui.AddTextBox();
                int changes = 0;
                first.OnTextChangedAction += () => changes++;
                // Focus must be on a control before EnterText, since typed text goes to the
                // focused box.
                ui.ResetFocusToFirstControl();

                ui.EnterText("12.5");
                // Snapshot after the first typing; typing the same text again must not move the
                // count.
                int changesAfterTyping = changes;
                ui.EnterText("12.5");
                // Tab moves focus to the second box, so "north" lands there.
                ui.PressTab();
                ui.EnterText("north");

                Assert.Equal("12.5", first.Text);
                Assert.True(changesAfterTyping > 0);
                Assert.Equal(changesAfterTyping, changes);
                Assert.Equal("north", second.Text);
                Assert.Same(second, ui.FocusedControlAndAdapter.Adapter);
            }
            finally
            {
                ui.Dispose();
            }
        }

        [Fact]
        public void AFreshListSelectsNothingUntilAnEntryIsChosen()
        {
            var focus = new UiElementFocusManager();
            var combo = new ComboBoxFake(focus);
            var list = new ControlWithListFake(focus);
            int comboChanges = 0, listChanges = 0;
            combo.OnSelectedIndexChangedAction = () => comboChanges++;
            list.OnSelectedIndexChangedAction = () => listChanges++;

            combo.Items.Add("a");
            list.Items.Add("a");
            // Adding an entry selects nothing and raises no change; only setting SelectedIndex
            // does, once each.
            Assert.Equal(-1, combo.SelectedIndex);
            Assert.Null(list.SelectedItem);
            Assert.Equal(0, comboChanges);

            combo.SelectedIndex = 0;
            list.SelectedIndex = 0;
            Assert.Equal("a", combo.SelectedItem);
            Assert.Equal("a", list.SelectedItem);
            Assert.Equal(1, comboChanges);
            Assert.Equal(1, listChanges);
        }

        [Fact]
        public void ShowingAndClosingACommandViewTellsWhoWatchesTheTopCommand()
        {
            var client = new ClientSupportFake(null);
            try
            {
                var host = new UiCommandHostFake(client);
                int changes = 0;
                host.TopCommandChanged += () => changes++;
                var command = Mock.Of<IUiCommand>(c => c.Key == "A");
                // The tool factory gives no buttons, so the view has only its text block.
                var view = (CommandViewFake)host.CreateCommandViewWithTools(command, s => s.CreateTextBlock("a"), s => new IButtonAdapter[0]);

                view.ShowInStack();
                Assert.Equal(1, changes);
                Assert.True(host.IsTopCommand(command));
                view.Close();
                // Showing and closing each raise TopCommandChanged once, and the stack is empty
                // after the close.
                Assert.Equal(2, changes);
                Assert.Equal(0, host.CommandStackCount);
            }
            finally
            {
                client.Dispose();
            }
        }
    }
}

using Borland.Delphi;
using Borland.Vcl;
using DQMlayer;
using Xunit;

namespace Delphi.Tests
{
    public class LayerTests
    {
        /// <summary>
        /// Uses the system default code page, so names outside ASCII depend on the machine.
        /// </summary>
        private static AnsiString A(string s) { AnsiString a = new AnsiString(); a.Data = System.Text.Encoding.Default.GetBytes(s); return a; }

        // Job: the layer manager adds layers by name, finds them by name whatever the case, and keeps ids.
        [Fact]
        public void LayersAreAddedAndFoundByName()
        {
            TLayerManager manager = new TLayerManager();
            short roads = 0, rivers = 0, again = 0;
            // add_layer returns 0 on success and gives the new id through the ref argument.
            Assert.Equal(0, manager.add_layer(A("Roads"), ref roads));
            Assert.Equal(0, manager.add_layer(A("Rivers"), ref rivers));
            Assert.NotEqual(roads, rivers);
            Assert.Equal(roads, manager.get_layer_id(A("ROADS")));
            // A name that differs only in case returns 1. A blank name returns 3.
            Assert.Equal(1, manager.add_layer(A("roads"), ref again));
            Assert.Equal(3, manager.add_layer(A("   "), ref again));
            Assert.True(manager.LayerExists("Rivers"));
        }

        [Fact]
        public void SelectingAndHidingChangeOnlyTheirOwnFlags()
        {
            TLayerManager manager = new TLayerManager();
            short roads = 0, rivers = 0;
            manager.add_layer(A("Roads"), ref roads);
            manager.add_layer(A("Rivers"), ref rivers);
            Assert.True(manager.layer_visible(roads));

            // Selecting a second layer clears the first, so only one stays selected.
            manager.select_layer_id(roads, true);
            manager.select_layer_id(rivers, true);
            Assert.False(manager.layer_selected(roads));
            Assert.True(manager.layer_selected(rivers));

            // Hiding a layer leaves its selection as it was.
            manager.Set_layer_visibility_id(rivers, false, false);
            Assert.False(manager.layer_visible(rivers));
            Assert.True(manager.layer_selected(rivers));
        }

        // An unknown name looked up while id slot 0 is free (a fresh manager) changes nothing.
        [Fact]
        public void UnknownNamesChangeNothing()
        {
            TLayerManager manager = new TLayerManager();
            manager.define_as_CAD(A("Nowhere"));
            manager.remove_layer_entry(A("Nowhere"));
            manager.select_layer(A("Nowhere"), false);
            // Renaming an unknown layer returns 3.
            Assert.Equal(3, manager.rename_layer(A("Nowhere"), A("Somewhere")));
            // None of the calls above creates a layer.
            Assert.Equal(0, manager.Layers.Count);
        }

        [Fact]
        public void LayersSurviveAStreamRoundTrip()
        {
            TLayerManager manager = new TLayerManager();
            short roads = 0, rivers = 0;
            manager.add_layer(A("Roads"), ref roads);
            manager.add_layer(A("Rivers"), ref rivers);
            manager.Set_layer_visibility_id(roads, false, false);
            TMemoryStream stream = new TMemoryStream();
            Assert.True(manager.SaveToStream(stream));

            // The stream must be rewound, or the load would start at its end.
            stream.Position = 0;
            TLayerManager loaded = new TLayerManager();
            Assert.True(loaded.LoadFromStream(stream));
            Assert.Equal(2, loaded.Layers.Count);
            // Ids and visibility flags survive the round trip, and lookup still ignores case.
            Assert.Equal(rivers, loaded.get_layer_id(A("rivers")));
            Assert.False(loaded.layer_visible(roads));
            Assert.True(loaded.layer_visible(rivers));
        }
    }
}

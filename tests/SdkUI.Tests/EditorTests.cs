using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Units;
using Xunit;

namespace SdkUI.Tests
{
    /// <summary>
    /// The edit controllers and their mouse input: a units box reads typed text, the alignment input measures
    /// a pick against a base line.
    /// </summary>
    public class EditorTests
    {
        [Fact]
        public void UnitsEditReadsATypedNumberAndRefusesTextThatIsNoNumber()
        {
            // The fake keeps the Text that is set, so reading it back shows what the box holds
            // after parsing.
            var textBox = new Fake<ITextBoxAdapter>();
            var status = new StatusLine();
            var controller = new UnitsEditController<NumericType>(null, NumericType.Double, new NumericUnit(), textBox.Object, null,
                new Fake<IFocusable>().Object, status, "Number", "A number", new Fake<IInputSettings>().Object);

            textBox.Object.Text = "12.5";
            // The controller's handler was kept under the event name when it subscribed. The event
            // fires only through Raise.
            textBox.Raise("OnTextChangedAction");
            Assert.Equal(12.5, controller.Value);
            Assert.True(string.IsNullOrEmpty(status.ErrorMessage));

            textBox.Object.Text = "twelve";
            textBox.Raise("OnTextChangedAction");
            // Unreadable text gives NaN instead of keeping 12.5, and the text stays in the box.
            Assert.True(double.IsNaN(controller.Value));
            Assert.False(string.IsNullOrEmpty(status.ErrorMessage));
            Assert.Equal("twelve", textBox.Object.Text);
        }

        [Fact]
        public void UnitsEditKeepsATypedValueOutsideItsRangeAndReportsIt()
        {
            var textBox = new Fake<ITextBoxAdapter>();
            var status = new StatusLine();
            var controller = new UnitsEditController<NumericType>(null, NumericType.Double, new NumericUnit(), textBox.Object, null,
                new Fake<IFocusable>().Object, status, "Number", "A number", new Fake<IInputSettings>().Object);
            // The typed 12.5 is not clamped to 10. The value becomes NaN and the text is kept. The
            // valid 5 is typed first, so the NaN comes from the range check.
            controller.MaxValue = 10;

            textBox.Object.Text = "5";
            textBox.Raise("OnTextChangedAction");
            textBox.Object.Text = "12.5";
            textBox.Raise("OnTextChangedAction");
            Assert.True(double.IsNaN(controller.Value));
            Assert.False(string.IsNullOrEmpty(status.ErrorMessage));
            Assert.Equal("12.5", textBox.Object.Text);
        }

        [Fact]
        public void ResolutionEditKeepsThePickedPresetWhenTheUnitsChange()
        {
            var project = new Brimeto.Vce.Core.Components.Project();
            var inputSettings = new Fake<IInputSettings>().With("AssumedProject", project)
                .With("AssumedProjectObservable", System.Reactive.Linq.Observable.Return<Brimeto.Vce.Interfaces.Client.IProject>(project));
            var clientSupport = new Fake<IClientSupport>().With("InputSettings", inputSettings.Object);
            var comboBox = new ComboBox();
            var controller = new ResolutionEditController(null, comboBox, clientSupport.Object, comboBox, comboBox);
            // According to the assertion below, the High preset maps to 0.5.
            controller.SetValues(0.1, 0.2, 0.5, 0, 1);

            controller.SelectValue(ResolutionType.High);
            // Closing the drop-down commits the selected preset.
            comboBox.ComboBoxDropDownClosedAction();
            // A linear unit change must not reset the picked preset; the value stays 0.5.
            project.Units.Linear.OnUnitChanged();
            Assert.True(controller.VerifyResolution());
            Assert.Equal(0.5, controller.Value);
        }

        [Fact]
        public void ValidatingOnePropertyKeepsTheErrorsOfAnother()
        {
            // A = 20 lies outside Range(1, 10), so errors exist right after construction.
            var model = new TwoNumbers { A = 20 };
            Assert.True(model.HasErrors);
            // B is valid, and validating it must leave A's error in place.
            model.B = 5;
            Assert.True(model.HasErrors);
            Assert.NotEmpty(model.GetErrors(nameof(TwoNumbers.A)));
            model.A = 5;
            Assert.False(model.HasErrors);
        }

        [Fact]
        public void SelectionSetsDataTakesBackWhatItGave()
        {
            var data = new SelectionSetsData(new[] { ("Fence", (bool?)true) }, null, false, false, string.Empty, StatusMessageType.Information, string.Empty, false);
            var copy = new SelectionSetsData();
            copy.Data = data.Data;
            Assert.Equal("Fence", copy.ToString());
        }

        [Fact]
        public void AlignmentInputMeasuresStationAndOffsetOnTheBaseLineAndRefusesPicksBeyondItsEnds()
        {
            // The base line runs from (0, 0) to (100, 0) along X.
            var baseLine = new Fake<IPolyseg>().With("ComputePolySeg", new PolySeg(new[] { new Point3D(0, 0, 0), new Point3D(100, 0, 0) }));
            var alignment = new Fake<ISupportAnchoredAtAlignmentInput>().With("BaseLine2", baseLine.Object);
            var component = NewAlignmentInput(alignment.Object);

            // The pick at (30, -5) lies right of the line, giving station 30 and offset +5. The
            // anchor is the foot on the line, (30, 0).
            Point3D anchor = component.FindAnchorPoint(new Point3D(30, -5, 0), out double station, out double offset);
            Assert.Equal(30.0, station, 6);
            Assert.Equal(5.0, offset, 6);
            Assert.Equal(30.0, anchor.X, 6);
            Assert.Equal(0.0, anchor.Y, 6);

            // Left of the line the offset is negative.
            component.FindAnchorPoint(new Point3D(60, 2, 0), out station, out offset);
            Assert.Equal(60.0, station, 6);
            Assert.Equal(-2.0, offset, 6);

            // Before the start: refused until PolysegExtend reaches that far, then measured along the first segment.
            Assert.True(component.FindAnchorPoint(new Point3D(-10, 0, 0), out station, out offset).IsUndefined);
            component.PolysegExtend = 20;
            anchor = component.FindAnchorPoint(new Point3D(-10, 0, 0), out station, out offset);
            Assert.Equal(-10.0, station, 6);
            Assert.Equal(-10.0, anchor.X, 6);
        }

        [Fact]
        public void AlignmentInputPrefersTheStationProviderAndFindsNothingWithoutALine()
        {
            var alignment = new Fake<ISupportAnchoredAtAlignmentInput>();
            var component = NewAlignmentInput(alignment.Object);

            // Without BaseLine2 or StationProvider, the fake returns null for both. The result is
            // an undefined point with NaN station and offset.
            Assert.True(component.FindAnchorPoint(new Point3D(1, 1, 0), out double station, out double offset).IsUndefined);
            Assert.True(double.IsNaN(station) && double.IsNaN(offset));

            var provider = new Fake<Brimeto.Vce.Interfaces.Client.IStationComputation>().With("FindClosestPoint", new Point3D(7, 0, 0));
            // The fake reads its values at each call, so setting them after the component is built
            // still takes effect.
            alignment.With("StationProvider", provider.Object)
                     .With("BaseLine2", new Fake<IPolyseg>().With("ComputePolySeg", new PolySeg(new[] { new Point3D(0, 0, 0), new Point3D(1, 0, 0) })).Object);
            // X = 7 comes from the provider, because the base line only reaches 1.
            Assert.Equal(7.0, component.FindAnchorPoint(new Point3D(7, 3, 0), out station, out offset).X, 6);
        }

        [Fact]
        public void SelectionSetsDataShowsTheSetsAnEntityBelongsToAndComparesByThem()
        {
            var project = new Brimeto.Vce.Core.Components.Project();
            var sets = project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.SelectionSetContainer);
            var fence = (Brimeto.Vce.Core.Components.StaticSelection)sets.Add(typeof(Brimeto.Vce.Core.Components.StaticSelection));
            var roads = (Brimeto.Vce.Core.Components.StaticSelection)sets.Add(typeof(Brimeto.Vce.Core.Components.StaticSelection));
            var trees = (Brimeto.Vce.Core.Components.StaticSelection)sets.Add(typeof(Brimeto.Vce.Core.Components.StaticSelection));
            fence.Name = "Fence";
            roads.Name = "Roads";
            trees.Name = "Trees";
            // Post and gate are added only to get serial numbers that can be put into the sets.
            var post = project.Add<Brimeto.Vce.Core.Components.StaticSelection>();
            var gate = project.Add<Brimeto.Vce.Core.Components.StaticSelection>();
            fence.Add(post.SerialNumber);
            trees.Add(post.SerialNumber);
            fence.Add(gate.SerialNumber);

            var postData = new SelectionSetsData(post, project);
            // The text lists the sets holding the entity, joined by ", ".
            Assert.Equal("Fence, Trees", postData.ToString());
            Assert.True(postData.IsEqualTo((SelectionSetsData)postData.Clone()));
            Assert.False(postData.IsEqualTo(new SelectionSetsData(gate, project)));

            trees.Add(gate.SerialNumber);
            // Comparison goes by set membership. Once gate is also in Trees, both entities are in
            // Fence and Trees, so they compare equal.
            Assert.True(postData.IsEqualTo(new SelectionSetsData(gate, project)));
        }

        [Fact]
        public void ChartTakesASeriesWithoutPoints()
        {
            var service = new Fake<ICommandControlsService>().With("CreateBorder", new Fake<IBorderAdapter>().Object);
            // There is no assertion; the test passes if a series with zero points does not throw.
            new ChartXY(service.Object, "Chart", "Axes", 5, 5).AddChartSeries("Empty", new (double, double)[0]);
        }

        /// <summary>
        /// Left = (800 - 200) / 2 = 300 and top = (600 - 100) / 2 = 250. Then come the width and
        /// height, followed by the half sizes 100 and 50.
        /// </summary>
        [Fact]
        public void InputWindowIsCentredWithItsWidthAndHeight()
        {
            // A 200 x 100 window on an 800 x 600 parent.
            Assert.Equal((300, 250, 200, 100, 100, 50), (0, 0, 800, 600).SetSizeAndCenterFunc(200, 100));
        }

        [Fact]
        public void NamedSnapInListSkipsANullMemberAndKeepsUpdating()
        {
            var members = new Subject<IEnumerable<INamedSnapIn>>();
            // The other three sources never emit, so only members drives the list.
            var service = new NamedSnapInService(members, Observable.Never<IList<INamedSnapIn>>(),
                Observable.Never<IList<INamedSnapIn>>(), Observable.Never<INamedSnapIn>()) { ListenForChanges = true };

            // The null member is skipped, and the list comes back as P1, P2.
            members.OnNext(new[] { new Fake<INamedSnapIn>().With("Name", "P2").Object, null, new Fake<INamedSnapIn>().With("Name", "P1").Object });
            Assert.Equal(new[] { "P1", "P2" }, service.Select(x => x.Name));
            // A new list replaces the earlier one rather than adding to it.
            members.OnNext(new[] { new Fake<INamedSnapIn>().With("Name", "P3").Object });
            Assert.Equal(new[] { "P3" }, service.Select(x => x.Name));
        }

        [Fact]
        public void RubberBoxTurnedByNinetyDegreesDrawsTheRectangleOfAnchorAndMouse()
        {
            var lines = new DrawnLines();
            var view = new Fake<IViewSupportsCursor>().With("NewDrawingControl", lines.GetTransparentProxy());
            // With rotation 90 and the mouse at (30, 40), the drawn rectangle has corners (0,0),
            // (30,0), (30,40) and (0,40). It is closed by repeating (0,0), giving five points.
            new BoxFromOrigin(90, new Fake<IInputSettings>().Object).Show(null, view.Object, new Point(30, 40));
            Assert.Equal(new[] { new Point(0, 0), new Point(30, 0), new Point(30, 40), new Point(0, 40), new Point(0, 0) }, lines.Points);
        }

        private static AnchoredAtAlignmentMouseInputComponent NewAlignmentInput(ISupportAnchoredAtAlignmentInput alignment)
        {
            // This is an empty list of view predicates for mouse input.
            var mouseInput = new Fake<IAllowMouseInput>().With("AllowMouseInputFuncs", new List<Func<IViewSupportsCursor, bool>>());
            var clientSupport = new Fake<IClientSupport>()
                .With("InputSettings", new Fake<IInputSettings>().Object)
                .With("GestureDispatcher", new Fake<IGestureDispatcher>().Object);
            // Only the alignment argument varies; every other dependency is a fake returning
            // defaults.
            return new AnchoredAtAlignmentMouseInputComponent(new Fake<IFocusable>().Object, new Fake<ICustomControl>().Object, mouseInput.Object,
                new Fake<IMouseInputProperties>().Object, new Fake<IAllowCoordinateMouseInput>().Object, alignment,
                new Fake<ISupportCoordinateMouseInput>().Object, new Fake<IUseVisualSnaps>().Object, new Fake<IHandleLoadedAndUnloaded>().Object,
                clientSupport.Object, null);
        }

        /// <summary>A view model with two numbers from 1 to 10.</summary>
        private class TwoNumbers : ViewModelBase
        {
            /// <summary>
            /// Both numbers start at 1, the range's lower bound, so a fresh model has no errors.
            /// </summary>
            private int a = 1, b = 1;

            [System.ComponentModel.DataAnnotations.Range(1, 10)]
            public int A { get => a; set => OnPropertyChanged(ref a, ref value); }

            [System.ComponentModel.DataAnnotations.Range(1, 10)]
            public int B { get => b; set => OnPropertyChanged(ref b, ref value); }
        }

        /// <summary>The UI SDK's combo box adapter, whose items are the ones added.</summary>
        private class ComboBox : ComboboxToSelectionAdapter, IComboBoxAdapter
        {
            /// <summary>
            /// Items are added here so that SetValues fills the combo box the controller reads.
            /// </summary>
            void IComboBoxAdapter.AddRange(object[] items)
            {
                foreach (var item in items)
                    Items.Add(item);
            }
        }

        /// <summary>A box cursor anchored at the page origin.</summary>
        private class BoxFromOrigin : RubberBoxCursor
        {
            public BoxFromOrigin(double rotation, IInputSettings inputSettings) : base(null, inputSettings, rotation)
            {
            }

            /// <summary>
            /// The anchor is fixed at (0, 0), so the expected points are measured from the page
            /// origin.
            /// </summary>
            protected override void GenerateDrawingInstructions(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
                => DrawAnchored(messagingView, new Point(0, 0), mousePosition);
        }

        /// <summary>A drawing surface that keeps the last polyline drawn on it.</summary>
        private class DrawnLines : RealProxy
        {
            public DrawnLines() : base(typeof(IViewNativeDrawingInstructions))
            {
            }

            public Point[] Points { get; private set; }

            /// <summary>
            /// Only the first argument of a DrawLine call is kept. A later DrawLine overwrites an
            /// earlier one, and every call returns null.
            /// </summary>
            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                if (call.MethodName == "DrawLine" && call.Args[0] is Point[] points)
                    Points = points;
                return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// The status line: keeps the error and the warning shown.
        /// </summary>
        private class StatusLine : IDisplayStatus
        {
            public string ErrorMessage { get; private set; }

            public string WarningMessage { get; private set; }

            public void SetError(string parseStatusMessage) => ErrorMessage = parseStatusMessage;

            public void SetWarning(string parseStatusMessage) => WarningMessage = parseStatusMessage;

            /// <summary>
            /// Clearing sets both messages to null, which is why the tests check with
            /// IsNullOrEmpty.
            /// </summary>
            public void ClearErrorsAndWarnings() => ErrorMessage = WarningMessage = null;
        }

        /// <summary>
        /// An interface answered by a proxy: a property or method returns what <see cref="With" /> gave for its name,
        /// else its type's default; a property set is kept; out parameters of a method are left at their defaults.
        /// </summary>
        private class Fake<T> : RealProxy where T : class
        {
            /// <summary>
            /// Property values, With values and event handlers share this dictionary, keyed by
            /// member name. An event and a property with the same name would overwrite each other.
            /// </summary>
            private readonly Dictionary<string, object> values = new Dictionary<string, object>();

            public Fake() : base(typeof(T))
            {
            }

            public T Object => (T)GetTransparentProxy();

            public void Raise(string name, params object[] arguments)
            {
                // Raising an event nobody subscribed to does nothing.
                values.TryGetValue(name, out var handlers);
                ((Delegate)handlers)?.DynamicInvoke(arguments);
            }

            public Fake<T> With(string member, object value)
            {
                values[member] = value;
                return this;
            }

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                var method = (MethodInfo)call.MethodBase;
                object result = null;
                if (method.Name.StartsWith("set_"))
                {
                    // The value is stored under the property name without "set_", so a later get
                    // returns it.
                    values[method.Name.Substring(4)] = call.Args[0];
                }
                else if (method.Name.StartsWith("add_") || method.Name.StartsWith("remove_"))
                {
                    // The event name follows the first underscore: "add_OnTextChangedAction" gives
                    // "OnTextChangedAction".
                    var name = method.Name.Substring(method.Name.IndexOf('_') + 1);
                    values.TryGetValue(name, out var handlers);
                    values[name] = method.Name.StartsWith("add_")
                        ? Delegate.Combine((Delegate)handlers, (Delegate)call.Args[0])
                        : Delegate.Remove((Delegate)handlers, (Delegate)call.Args[0]);
                }
                else if (!values.TryGetValue(method.Name.StartsWith("get_") ? method.Name.Substring(4) : method.Name, out result)
                         && method.ReturnType.IsValueType && method.ReturnType != typeof(void))
                {
                    result = Activator.CreateInstance(method.ReturnType);
                }

                var parameters = method.GetParameters();
                var outArgs = new object[parameters.Length];
                for (int i = 0; i < parameters.Length; i++)
                {
                    var type = parameters[i].ParameterType;
                    // Out and ref parameters both come back as defaults, so a value passed by ref
                    // is not returned.
                    outArgs[i] = type.IsByRef
                        ? (type.GetElementType().IsValueType ? Activator.CreateInstance(type.GetElementType()) : null)
                        : call.Args[i];
                }

                // outArgs holds one entry per parameter, not only the by-ref ones.
                return new ReturnMessage(result, outArgs, outArgs.Length, call.LogicalCallContext, call);
            }
        }
    }
}

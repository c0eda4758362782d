using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Sdk.Serialization;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;
using Google.Protobuf;
using Xunit;

namespace Leftover.Tests
{
    // 034: the project file in its protocol-buffer forms. A project file written with the part's member sinks is read
    // back by its project readers (plain and tokenized), which make each component through the host's factory, enter it
    // in the concordance, record its revision and let it read its body; the member sinks and sources keep each kind of value.
    public class ProjectSerializationTests : IDisposable
    {
        /// <summary>
        /// These fixed type ids are stored in the project file and mapped by Factory. A component
        /// with any other id cannot be made.
        /// </summary>
        private static readonly Guid SurveyId = new Guid("0D6E8F41-1F8B-4E57-9D59-3E2F6D8C1A01");
        private static readonly Guid StationId = new Guid("0D6E8F41-1F8B-4E57-9D59-3E2F6D8C1A02");

        private readonly string folder = Path.Combine(Path.GetTempPath(), "leftover-" + Guid.NewGuid().ToString("N"));

        public ProjectSerializationTests() => Directory.CreateDirectory(folder);

        /// <summary>
        /// Deletes recursively, and unlike PartRun, a failure here is not swallowed.
        /// </summary>
        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>A survey: a height, counts, a checked flag, an offset (a sub-body) and the station it was measured from.</summary>
        private class Survey : SnapInTransact
        {
            public Survey(uint serialNumber) : base(serialNumber) { }
            public double Height;
            public int[] Counts;
            public bool? Checked;
            public double OffsetX, OffsetY;
            public uint Station;

            /// <summary>
            /// Base first, so Name is the first member written, which the token test relies on. X
            /// and Y go into the sub-sink before it is added as "Offset", so they get tokens ahead
            /// of it.
            /// </summary>
            public override void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
            {
                base.WriteBody(concordance, sink);
                sink.AddValue("Height", Height);
                sink.AddValue("Counts", Counts);
                sink.AddValue("Checked", Checked);
                var offset = sink.NewSubSink();
                offset.AddValue("X", OffsetX);
                offset.AddValue("Y", OffsetY);
                sink.AddValue("Offset", offset);
                sink.AddComponent("Station", Station);
            }

            /// <summary>
            /// Base first, mirroring WriteBody. Each name must have been written, because a missing
            /// one throws InvalidOperationException.
            /// </summary>
            public override void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
            {
                base.ReadBody(concordance, transactionManager, source);
                Height = source.GetDouble("Height");
                Counts = (int[])source.GetArray("Counts");
                Checked = source.GetNullableBoolean("Checked");
                var offset = source.GetSubSource("Offset");
                OffsetX = offset.GetDouble("X");
                OffsetY = offset.GetDouble("Y");
                Station = source.GetComponent("Station");
            }
        }

        private class Station : SnapInTransact
        {
            public Station(uint serialNumber) : base(serialNumber) { }
        }

        private class Factory : IComponentFactory
        {
            public readonly Dictionary<Guid, Type> Types = new Dictionary<Guid, Type> { [SurveyId] = typeof(Survey), [StationId] = typeof(Station) };

            /// <summary>
            /// Null for an unknown id. CreateComponent turns that into the
            /// ComponentFactoryException that the reader wraps.
            /// </summary>
            public Type MapGuidToType(Guid typeId) => Types.TryGetValue(typeId, out var type) ? type : null;

            /// <summary>
            /// Single throws for a type that is not in the map.
            /// </summary>
            public Guid MapSnapInToGuid(IPersistSnapIn snapIn) => Types.Single(p => p.Value == snapIn.GetType()).Key;

            public ISnapIn CreateComponent(Guid typeId, uint serialNumber, IServiceProvider serviceProvider)
            {
                var type = MapGuidToType(typeId) ?? throw new ComponentFactoryException("No component type has the id " + typeId);
                // Needs the (uint serialNumber) constructor that both component types have.
                return (ISnapIn)Activator.CreateInstance(type, serialNumber);
            }
        }

        private class Baseline : IBaselineRecorder, IRaiseProjectLoading
        {
            public readonly Dictionary<uint, uint> Revisions = new Dictionary<uint, uint>();
            /// <summary>
            /// Dictionary.Add, so recording the same serial number twice throws.
            /// </summary>
            public void Add(uint serialNumber, uint revision) => Revisions.Add(serialNumber, revision);
            public void RaiseProjectLoading(IProject project, string projectPath, string projectDataPath) { }
        }

        /// <summary>
        /// Checked is null so a null nullable makes the round trip. Station 101 is the serial
        /// number of the station written beside it.
        /// </summary>
        private static Survey NewSurvey() => new Survey(100)
        {
            Name = "Bridge deck",
            Height = 12.5,
            Counts = new[] { 3, 1, 4 },
            Checked = null,
            OffsetX = -1.25,
            OffsetY = 0.5,
            Station = 101,
        };

        /// <summary>
        /// Survey 100 at revision 7 is the top component, and station 101 at revision 3 follows it.
        /// stationType lets a test give the station an id the factory does not know.
        /// </summary>
        private string WriteProjectFile(Guid stationType)
        {
            var survey = new Component { Guid = ByteString.CopyFrom(SurveyId.ToByteArray()), SerialNumber = 100, Revision = 7 };
            NewSurvey().WriteBody(null, new MemberPersistentSink(survey.Members));
            var station = new Component { Guid = ByteString.CopyFrom(stationType.ToByteArray()), SerialNumber = 101, Revision = 3 };
            new Station(101) { Name = "ST1" }.WriteBody(null, new MemberPersistentSink(station.Members));
            var project = new Project { MimeType = "application/x-project", Component = survey };
            project.Components.Add(station);

            var path = Path.Combine(folder, "job.proj");
            File.WriteAllBytes(path, project.ToByteArray());
            return path;
        }

        private static (Survey, Station) Members(Concordance concordance) => ((Survey)concordance[100], (Station)concordance[101]);

        [Fact]
        public void AProjectFileIsReadIntoTheConcordance()
        {
            var concordance = new Concordance();
            var baseline = new Baseline();
            var reader = new ProjectSourceProtobuf(WriteProjectFile(StationId), Server.TheServer.ServiceProvider,
                new TransactionCollector(concordance), concordance, baseline, new Factory(), baseline);

            // Deserialize returns the serial number of the top component.
            Assert.Equal(100u, reader.Deserialize());

            var (survey, station) = Members(concordance);
            Assert.Equal("Bridge deck", survey.Name);
            Assert.Equal(12.5, survey.Height);
            Assert.Equal(new[] { 3, 1, 4 }, survey.Counts);
            Assert.Null(survey.Checked);
            Assert.Equal((-1.25, 0.5), (survey.OffsetX, survey.OffsetY));
            Assert.Equal(101u, survey.Station);
            Assert.Equal("ST1", station.Name);
            // Only the components after the top one are recorded in the baseline.
            Assert.Equal(new Dictionary<uint, uint> { [101] = 3 }, baseline.Revisions);
        }

        [Fact]
        public void AComponentOfUnknownTypeMakesTheProjectCorruptUnlessUnknownOnesAreIgnored()
        {
            // The station gets an id no component type has.
            var path = WriteProjectFile(Guid.NewGuid());
            var concordance = new Concordance();
            var baseline = new Baseline();

            var e = Assert.Throws<InvalidOperationException>(() => new ProjectSourceProtobuf(path, Server.TheServer.ServiceProvider,
                new TransactionCollector(concordance), concordance, baseline, new Factory(), baseline).Deserialize());
            Assert.Equal("The project file appears to be corrupt. The SnapIn '101' is invalid.", e.Message);
            Assert.IsType<ComponentFactoryException>(e.InnerException);

            concordance = new Concordance();
            // The trailing true ignores unknown components: the survey still loads and 101 is left
            // out.
            Assert.Equal(100u, new ProjectSourceProtobuf(path, Server.TheServer.ServiceProvider,
                new TransactionCollector(concordance), concordance, new Baseline(), new Factory(), baseline, true).Deserialize());
            Assert.Null(concordance.Lookup(101));

            // A missing file throws in the constructor, before Deserialize.
            Assert.Throws<FileNotFoundException>(() => new ProjectSourceProtobuf(Path.Combine(folder, "none.proj"), Server.TheServer.ServiceProvider,
                new TransactionCollector(concordance), concordance, baseline, new Factory(), baseline));
        }

        [Fact]
        public void ATokenizedProjectFileNamesTypesAndMembersByToken()
        {
            var memberTokens = new TokenSink<string>();
            var survey = new ComponentTokenized { Token = 1, SerialNumber = 100 };
            NewSurvey().WriteBody(null, new MemberTokenizedPersistentSink(survey.Members, memberTokens));
            // The survey has no revision set here, and only the station's revision 3 is recorded,
            // as in the plain form.
            var station = new ComponentTokenized { Token = 2, SerialNumber = 101, Revision = 3 };
            new Station(101) { Name = "ST1" }.WriteBody(null, new MemberTokenizedPersistentSink(station.Members, memberTokens));
            var project = new ProjectTokenized { Component = survey };
            project.Components.Add(station);
            project.ComponentTokens.Add(new ComponentToken { Token = 1, Guid = ByteString.CopyFrom(SurveyId.ToByteArray()) });
            project.ComponentTokens.Add(new ComponentToken { Token = 2, Guid = ByteString.CopyFrom(StationId.ToByteArray()) });
            foreach (var token in memberTokens)
                project.MemberTokens.Add(new MemberToken { Token = token.Key, Name = token.Value });
            // Each member name is written once, however many components use it.
            Assert.Equal(new[] { "Name", "Height", "Counts", "Checked", "X", "Y", "Offset", "Station" }, project.MemberTokens.Select(t => t.Name));

            var concordance = new Concordance();
            var baseline = new Baseline();
            var reader = new ProjectTokenizedSourceProtobuf(new MemoryStream(project.ToByteArray()), Server.TheServer.ServiceProvider,
                new TransactionCollector(concordance), concordance, baseline, new Factory(), baseline);

            Assert.Equal(100u, reader.Deserialize());
            var (readSurvey, readStation) = Members(concordance);
            Assert.Equal(("Bridge deck", 12.5, -1.25, 101u), (readSurvey.Name, readSurvey.Height, readSurvey.OffsetX, readSurvey.Station));
            Assert.Equal("ST1", readStation.Name);
            Assert.Equal(new Dictionary<uint, uint> { [101] = 3 }, baseline.Revisions);
        }

        [Fact]
        public void MemberSinksKeepEachKindOfValueAndRefuseRepeatsAndWrongReads()
        {
            var members = new Google.Protobuf.Collections.RepeatedField<Member>();
            var sink = new MemberPersistentSink(members);
            sink.AddValue("Shorts", new short[] { -2, 7 });
            sink.AddValue("Bytes", new byte[] { 1, 255 });
            // A null array is kept: it reads back as null, typed NullArray.
            sink.AddValue("Nothing", (Array)null);
            sink.AddValue("Flag", (bool?)true);
            sink.AddComponent("Refs", new uint[] { 101, 102 });
            var part = sink.NewSubSink();
            part.AddValue("Label", "A");
            sink.AddValue("Parts", new[] { part });

            // A name added twice, or an element type the sink does not take (decimal), throws
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => sink.AddValue("Flag", false));
            Assert.Throws<ArgumentException>(() => sink.AddValue("Floats", new decimal[] { 1m }));

            // The members go through the wire form and back.
            var source = new MemberPersistentSource(Component.Parser.ParseFrom(new Component { Members = { members } }.ToByteArray()).Members);

            Assert.Equal(new short[] { -2, 7 }, (short[])source.GetArray("Shorts"));
            Assert.Equal(new byte[] { 1, 255 }, (byte[])source.GetArray("Bytes"));
            Assert.Null(source.GetArray("Nothing"));
            Assert.Equal(SourceMemberTypes.NullArray, source.GetMemberTyped("Nothing"));
            Assert.True(source.GetNullableBoolean("Flag"));
            Assert.Equal(new uint[] { 101, 102 }, source.GetComponentArray("Refs"));
            var parts = (IPersistentComponentSource[])source.GetArray("Parts");
            Assert.Equal("A", Assert.Single(parts).GetString("Label"));

            // Reading a member as the wrong type throws InvalidCastException, and a name never
            // written throws InvalidOperationException.
            Assert.Throws<InvalidCastException>(() => source.GetDouble("Flag"));
            Assert.Throws<InvalidOperationException>(() => source.GetDouble("Missing"));
        }
    }
}

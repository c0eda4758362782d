/*
 * Loads a project from the protobuf ProjectTokenized format, read either from a file path or from
 * a caller-supplied stream, and recreates its components. Parse reads the message once and builds
 * two lookup tables, one from token to component type guid and one from token to member name.
 * Deserialize calls Parse, then creates the root component followed by each entry of Components.
 * Each component is built by the factory, added to the concordance and filled from its tokenized
 * members through ReadBody, and a component that is a project also raises the project-loading
 * notification. The parsed message and the root serial are cached, so repeat calls reuse them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Brimeto.DiskIO;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;

// https://github.com/protocolbuffers/protobuf/releases
// https://developers.google.com/protocol-buffers/docs/overview

namespace Brimeto.Sdk.Serialization
{
    /// <summary>
    /// Deserialize XDOC file format according to VCE.Project.IDL
    /// </summary>
    /// <threadsafety instance="false" />
    public class ProjectTokenizedSourceProtobuf : IProjectStream, IDisposable
    {
        private readonly string _projectPath; // ok to be null, then ProjectStream not null

        private readonly Stream _projectStream; // ok to be null, then _projectPath not null

        private readonly IServiceProvider _serviceProvider;

        private readonly ITransactionCollector _transactionCollector;

        private readonly IConcordanceAccess _concordanceSource;

        private readonly IBaselineRecorder _baseline;

        private readonly IComponentFactory _componentFactory;

        private readonly IRaiseProjectLoading _raiseProjectLoading;

        private readonly bool _ignoreUnknownComponents;

        /// <summary>
        /// Null until Parse runs; Parse uses it as its guard so the input is read only once.
        /// </summary>
        private ProjectTokenized _projectProtobuf;

        /// <summary>
        /// Maps component type tokens to guids and is built in Parse from ComponentTokens.
        /// </summary>
        private TokenSource<Guid> _tokenSource;

        private TokenSource<string> _memberTokenSource;

        /// <summary>
        /// Zero until Deserialize finishes; afterwards it holds the root component's serial, which
        /// later calls return.
        /// </summary>
        private uint _topLevelSerial;

        public ProjectTokenizedSourceProtobuf(string projectPath,
            IServiceProvider serviceProvider,
            ITransactionCollector transactionCollector,
            IConcordanceAccess concordanceAccess,
            IBaselineRecorder baselineRecorder,
            IComponentFactory componentFactory,
            IRaiseProjectLoading raiseProjectLoading,
            bool ignoreUnknownComponents = false)
            : this(serviceProvider, transactionCollector, concordanceAccess, baselineRecorder, componentFactory,
                raiseProjectLoading, ignoreUnknownComponents)
        {
            // The path is made absolute before the existence check, and that full path is what
            // Parse later opens and what the project-loading notification receives.
            var fullPath = Path.GetFullPath(projectPath);
            // The chained constructor's dependency checks run first, so a null dependency is
            // reported before a missing file.
            if (!File.Exists(fullPath)) throw new FileNotFoundException(Messages.B, projectPath);
            _projectPath = fullPath;
        }

        public ProjectTokenizedSourceProtobuf(Stream projectStream,
            IServiceProvider serviceProvider,
            ITransactionCollector transactionCollector,
            IConcordanceAccess concordanceAccess,
            IBaselineRecorder baselineRecorder,
            IComponentFactory componentFactory,
            IRaiseProjectLoading raiseProjectLoading,
            bool ignoreUnknownComponents = false)
            : this(serviceProvider, transactionCollector, concordanceAccess, baselineRecorder, componentFactory,
                raiseProjectLoading,
                ignoreUnknownComponents)
        {
            _projectStream = projectStream ?? throw new ArgumentNullException(nameof(projectStream), Messages.D);
        }

        /// <summary>
        /// Both public constructors chain here; every dependency is required and a null one throws
        /// ArgumentNullException.
        /// </summary>
        private ProjectTokenizedSourceProtobuf(
            IServiceProvider serviceProvider,
            ITransactionCollector transactionCollector,
            IConcordanceAccess concordanceAccess,
            IBaselineRecorder baselineRecorder,
            IComponentFactory componentFactory,
            IRaiseProjectLoading raiseProjectLoading,
            bool ignoreUnknownComponents = false)
        {
            _serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider), Messages.A);
            _transactionCollector = transactionCollector ??
                                    throw new ArgumentNullException(nameof(transactionCollector), Messages.C);
            _concordanceSource = concordanceAccess ??
                                 throw new ArgumentNullException(nameof(concordanceAccess), Messages.A);
            _baseline = baselineRecorder ?? throw new ArgumentNullException(nameof(baselineRecorder), Messages.A);
            _componentFactory = componentFactory ??
                                throw new ArgumentNullException(nameof(componentFactory), Messages.A);
            _raiseProjectLoading = raiseProjectLoading ??
                                   throw new ArgumentNullException(nameof(raiseProjectLoading), Messages.A);
            _ignoreUnknownComponents = ignoreUnknownComponents;
        }

        private void Parse()
        {
            if (_projectProtobuf != null)
                return;

            if (_projectStream != null)
            {
                // The caller's stream is read from its current position and is not closed here;
                // only the file opened below is disposed.
                _projectProtobuf = ProjectTokenized.Parser.ParseFrom(_projectStream);
            }
            else
            {
                using (var fs = File.Open(_projectPath, FileMode.Open, FileAccess.Read))
                {
                    _projectProtobuf = ProjectTokenized.Parser.ParseFrom(fs);
                }
            }

            var tokenSource = new Dictionary<uint, Guid>(); // to look up guids by token
            foreach (var componentToken in _projectProtobuf.ComponentTokens)
                tokenSource.Add(componentToken.Token, new Guid(componentToken.Guid.ToByteArray()));
            _tokenSource = new TokenSource<Guid>(tokenSource);

            var memberSource = new Dictionary<uint, string>(); // to look up member names by token
            // Member name tokens follow the same rule, so duplicate tokens throw.
            foreach (var memberToken in _projectProtobuf.MemberTokens) memberSource.Add(memberToken.Token, memberToken.Name);
            _memberTokenSource = new TokenSource<string>(memberSource);
        }

        /// <summary>
        /// deserialize project and return top-level component
        /// </summary>
        /// <returns>uint Serial Number</returns>
        public uint Deserialize()
        {
            if (_topLevelSerial > 0) return _topLevelSerial;

            Parse();

            // The root component is created first and, unlike the entries in Components, is not
            // recorded in the baseline.
            var rootComponent = CreateAndReadComponent(_projectProtobuf.Component,
                _tokenSource[_projectProtobuf.Component.Token]);

            for (var i = 0; i < _projectProtobuf.Components.Count; i++)
            {
                var component = _projectProtobuf.Components[i];
                var guid = _tokenSource[component.Token];
                // When _ignoreUnknownComponents is set, a component whose guid maps to no type is
                // skipped entirely, including its baseline entry; otherwise it goes to the factory
                // like any other.
                if (_ignoreUnknownComponents
                    && _componentFactory.MapGuidToType(guid) == null)
                    continue;

                // The stored revision is recorded before the component is created, so the baseline
                // holds it even if reading the body then throws.
                _baseline.Add(component.SerialNumber, component.Revision);
                CreateAndReadComponent(component, guid);
            }

            _topLevelSerial = rootComponent.SerialNumber;

            return _topLevelSerial;
        }

        public void Dispose()
        {
            // nothing to be done
        }

        private ISnapIn CreateAndReadComponent(ComponentTokenized component, Guid tid)
        {
            try
            {
                // A failure inside the factory surfaces as ComponentFactoryException, and a
                // created object that is not an IPersistSnapIn fails on the next cast; both are
                // caught by the outer handlers.
                var sp = _componentFactory.CreateComponent(tid, component.SerialNumber, _serviceProvider);
                var su = (IPersistSnapIn) sp;
                // The component is registered before ReadBody, so it is already in the concordance
                // while its own members are read.
                _concordanceSource.Add(sp);
                try
                {
                    su.ReadBody(_concordanceSource, _transactionCollector,
                        new MemberTokenizedPersistentSource(component.Members, _memberTokenSource));
                    if (sp is IProject)
                    {
                        // Example: a project with UsingProjectFolder false gets
                        // SearchPath.DefaultProjectDataPath, while one with it true gets a folder
                        // path built from the project file path.
                        var projectFileName = SearchPath.DefaultProjectDataPath;
                        var project = (IProject) sp;
                        if (project.UsingProjectFolder)
                            projectFileName = SearchPath.BuildProjectDataFolderPath(_projectPath);
                        _raiseProjectLoading.RaiseProjectLoading(project, _projectPath, projectFileName);
                    }
                }
                catch (InvalidCastException e)
                {
                    // An InvalidCastException raised while reading the body is reported with
                    // Message07, while one from the IPersistSnapIn cast above reaches the outer
                    // handler and is reported with Message06.
                    throw new InvalidOperationException(string.Format(Messages.Message07,
                        component.SerialNumber), e);
                }

                return sp;
            }
            catch (ComponentFactoryException e)
            {
                throw new InvalidOperationException(string.Format(Messages.Message07,
                    component.SerialNumber), e);
            }
            catch (InvalidCastException e)
            {
                throw new InvalidOperationException(string.Format(Messages.Message06,
                    component.SerialNumber), e);
            }
        }

        public Hashtable GetEntityProperties(uint serialNumber)
        {
            Parse();

            // Parse must run first so that the builder gets the parsed message and the member name
            // table.
            var builder = new ComponentTokenizedHashtableBuilder(_projectProtobuf, _memberTokenSource);
            return builder.GetComponentProperties(1);
        }
    }
}

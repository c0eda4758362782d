/*
 * Loads a project from a protobuf Project message read from a file path or a caller-supplied
 * stream, recreating each snap-in through the component factory. The message is parsed lazily and
 * cached. Deserialize then creates the root component and each accepted entry of Components,
 * registering each in the concordance, reading its members and recording baselines for the listed
 * entries. A project component triggers the project-loading notification with its data folder.
 * Once a nonzero root serial is stored, repeat calls return it without loading again.
 */
using Google.Protobuf;
using System;
using System.Collections;
using System.IO;
using Brimeto.DiskIO;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;

namespace Brimeto.Sdk.Serialization
{
    public class ProjectSourceProtobuf : IProjectStream, IDisposable
    {
        private readonly string mProjectPath;
        private readonly Stream mProjectStream;
        private readonly IServiceProvider mProvider;
        private readonly ITransactionCollector mTransactionCollector;
        private readonly IConcordanceAccess mConcordanceAccess;
        private readonly IBaselineRecorder mBaselineRecorder;
        private readonly IRaiseProjectLoading mRaiseProjectLoading;
        private readonly IComponentFactory mFactory;
        /// <summary>
        /// When true, Components entries whose GUID the factory maps to no type are skipped instead
        /// of loaded.
        /// </summary>
        private readonly bool mIgnoreUnknownComponents;
        private Project mProjectMessage;
        /// <summary>
        /// Root serial from a completed Deserialize. A nonzero value short-circuits later calls.
        /// </summary>
        private uint mSerialNumber;
        /// <summary>
        /// Constructor chaining runs the dependency checks before the path check. The path is made
        /// absolute and must name an existing file at construction time.
        /// </summary>
        public ProjectSourceProtobuf(
            string projectPath,
            IServiceProvider serviceProvider,
            ITransactionCollector transactionCollector,
            IConcordanceAccess concordanceAccess,
            IBaselineRecorder baselineRecorder,
            IComponentFactory componentFactory,
            IRaiseProjectLoading raiseProjectLoading,
            bool ignoreUnknownComponents = false) :
            this(serviceProvider, transactionCollector, concordanceAccess, baselineRecorder, componentFactory, raiseProjectLoading, ignoreUnknownComponents)
        {
            string fullName = Path.GetFullPath(projectPath);
            if (!File.Exists(fullName))
            {
                throw new FileNotFoundException("Project", projectPath);
            }
            mProjectPath = fullName;
        }

        /// <summary>
        /// ParseFrom reads the stream from its current position when the message is first needed.
        /// This class never closes the stream.
        /// </summary>
        public ProjectSourceProtobuf(
            Stream projectStream,
            IServiceProvider serviceProvider,
            ITransactionCollector transactionCollector,
            IConcordanceAccess concordanceAccess,
            IBaselineRecorder baselineRecorder,
            IComponentFactory componentFactory,
            IRaiseProjectLoading raiseProjectLoading,
            bool ignoreUnknownComponents = false) :
            this(serviceProvider, transactionCollector, concordanceAccess, baselineRecorder, componentFactory, raiseProjectLoading, ignoreUnknownComponents)
        {
            if (projectStream is null)
            {
                throw new ArgumentNullException("projectStream", "Project");
            }
            mProjectStream = projectStream;
        }

        /// <summary>
        /// Shared validation for both public constructors. Dependencies are checked in parameter
        /// order, and the first null one throws.
        /// </summary>
        private ProjectSourceProtobuf(
            IServiceProvider provider,
            ITransactionCollector transactionCollector,
            IConcordanceAccess concordanceAccess,
            IBaselineRecorder baselineRecorder,
            IComponentFactory componentFactory,
            IRaiseProjectLoading raiseProjectLoading,
            bool ignoreUnknownComponents = false)
        {
            if (provider is null)
            {
                throw new ArgumentNullException("serviceProvider", "Project");
            }
            mProvider = provider;
            if (transactionCollector is null)
            {
                throw new ArgumentNullException("transactionCollector", "Workspace");
            }
            mTransactionCollector = transactionCollector;
            if (concordanceAccess is null)
            {
                throw new ArgumentNullException("concordanceAccess", "Project");
            }
            mConcordanceAccess = concordanceAccess;
            if (baselineRecorder is null)
            {
                throw new ArgumentNullException("baselineRecorder", "Project");
            }
            mBaselineRecorder = baselineRecorder;
            if (componentFactory is null)
            {
                throw new ArgumentNullException("componentFactory", "Project");
            }
            mFactory = componentFactory;
            if (raiseProjectLoading is null)
            {
                throw new ArgumentNullException("raiseProjectLoading", "Project");
            }
            mRaiseProjectLoading = raiseProjectLoading;
            mIgnoreUnknownComponents = ignoreUnknownComponents;
        }

        private void ReadProjectMessage()
        {
            // The file or stream is parsed at most once across Deserialize and
            // GetEntityProperties. If parsing throws, the field stays null and the next call tries
            // again.
            if (mProjectMessage is not null) { return; }
            // A stream takes precedence. The path form opens the file read-only and closes it when
            // parsing ends.
            if (mProjectStream is not null)
            {
                mProjectMessage = Project.Parser.ParseFrom(mProjectStream);
            }
            else
            {
                using (Stream message = File.Open(mProjectPath, FileMode.Open, FileAccess.Read))
                {
                    mProjectMessage = Project.Parser.ParseFrom(message);
                }
            }
        }

        public uint Deserialize()
        {
            ISnapIn first = null;
            // A root serial of 0 is never cached, so in that case a later call runs the whole load
            // again.
            if (mSerialNumber > 0)
            {
                return mSerialNumber;
            }
            ReadProjectMessage();
            int component;
            component = 0;
            // The root Component is created before the Components list and gets no baseline entry.
            // Its serial number is what the method returns.
            first = ReadComponent(mProjectMessage.Component);
            while (component < mProjectMessage.Components.Count)
            {
                Component message = mProjectMessage.Components[component];
                Type type = mFactory.MapGuidToType(new Guid(message.Guid.ToByteArray()));
                // An entry is skipped only when the flag is set and the type is unknown. A skipped
                // entry gets neither a baseline record nor a component. With the flag off, unknown
                // GUIDs still go to ReadComponent.
                if (!(mIgnoreUnknownComponents && type is null))
                {
                    mBaselineRecorder.Add(message.SerialNumber, message.Revision);
                    ReadComponent(message);
                }

                component += 1;
            }
            mSerialNumber = first.SerialNumber;
            return mSerialNumber;
        }

        /// <summary>
        /// Nothing is released here, and a stream passed to the constructor stays open.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Errors are wrapped according to where they arise. A ComponentFactoryException from
        /// creation or reading, or an InvalidCastException during ReadBody or the project
        /// notification, reports a corrupt file. A failed cast to IPersistState escapes the middle
        /// try and reports a failed open.
        /// </summary>
        private ISnapIn ReadComponent(Component message)
        {
            try
            {
                ISnapIn result;
                ISnapIn second;
                IPersistState persistComponent;
                try
                {
                    second = mFactory.CreateComponent(new Guid(message.Guid.ToByteArray()), message.SerialNumber, mProvider);
                    persistComponent = (IPersistState)(IPersistSnapIn)second;
                    // The snap-in enters the concordance before ReadBody receives that same
                    // concordance, so it stays registered even if reading then fails.
                    mConcordanceAccess.Add(second);
                    try
                    {
                        persistComponent.ReadBody(mConcordanceAccess, mTransactionCollector, new MemberPersistentSource(message.Members));
                        if (second is IProject project)
                        {
                            string str;
                            // Uses a data folder built from the project path when the project uses
                            // its own folder, otherwise the default data path.
                            if (project.UsingProjectFolder)
                            {
                                str = SearchPath.BuildProjectDataFolderPath(mProjectPath);
                            }
                            else
                            {
                                str = SearchPath.DefaultProjectDataPath;
                            }
                            mRaiseProjectLoading.RaiseProjectLoading(project, mProjectPath, str);
                        }
                    }

                    catch (InvalidCastException exception)
                    {
                        throw new InvalidOperationException(
                            string.Format(
                                "The project file appears to be corrupt. The SnapIn '{0}' is invalid.",
                                message.SerialNumber), exception);
                    }
                    result = second;
                    return result;
                }
                catch (ComponentFactoryException exception)
                {
                    throw new InvalidOperationException(
                        string.Format(
                            "The project file appears to be corrupt. The SnapIn '{0}' is invalid.",
                            message.SerialNumber), exception);
                }
            }
            catch (InvalidCastException exception)
            {
                throw new InvalidOperationException(
                    string.Format(
                        "Failed to open the project file. The SnapIn '{0}' is invalid.",
                        message.SerialNumber), exception);
            }
        }

        /// <summary>
        /// Reuses the cached parse and builds the table from the message through
        /// ComponentHashtableBuilder, without creating any snap-ins.
        /// </summary>
        public Hashtable GetEntityProperties(uint serialNumber)
        {
            ReadProjectMessage();
            ComponentHashtableBuilder builder = new ComponentHashtableBuilder(mProjectMessage);
            return builder.GetComponentProperties(1);
        }
    }
}

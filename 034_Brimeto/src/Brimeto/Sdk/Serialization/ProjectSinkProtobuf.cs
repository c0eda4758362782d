/*
 * Serializes a project's snap-ins into protobuf Component messages by walking serialized member
 * trees and following the component references found in them. The member-list BuildGraph recurses
 * through sub-components and sends every reference to the single-reference overload. That overload
 * builds each referenced snap-in once through BuildMessage. It stores the result under its serial
 * number in mComponentDictionary and appends it to mComponentQueue and mProjectMessage.Components,
 * in the order references are found. These three fields are shared state and must be assigned
 * before any BuildGraph call.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using System;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;

namespace Brimeto.Sdk.Serialization
{
    public class ProjectSinkProtobuf
    {
        private readonly IProject mProject;
        private readonly IComponentFactory mFactory;

        private Project mProjectMessage;
        private Dictionary<uint, Component> mComponentDictionary;
        private Queue<Component> mComponentQueue;
        public ProjectSinkProtobuf(IProject project, IComponentFactory componentFactory)
        {
            if (project == null)
            {
                throw new ArgumentNullException("project", "Project");
            }
            mProject = project;
            if (componentFactory == null)
            {
                throw new ArgumentNullException("componentFactory", "Project");
            }
            mFactory = componentFactory;
        }

        private ProjectSinkProtobuf()
        {

        }

        /// <summary>
        /// Depth-first walk of one member list. Sub-components hold their members inline, so the
        /// walk descends into them directly. Reference cases go to the reference overloads, and all
        /// other value kinds fall to default.
        /// </summary>
        private void BuildGraph(RepeatedField<Brimeto.Sdk.Serialization.Member> members)
        {
            foreach (Member member in members)
            {
                switch (member.ValueCase)
                {
                    case global::Brimeto.Sdk.Serialization.Member.ValueOneofCase.ComponentReferenceValue:
                        BuildGraph(member.ComponentReferenceValue);
                        break;
                    case global::Brimeto.Sdk.Serialization.Member.ValueOneofCase.SubComponentArrayValue:
                        foreach (SubComponent subComponent in member.SubComponentArrayValue.Value)
                        {
                            BuildGraph(subComponent.Members);
                        }
                        break;
                    case global::Brimeto.Sdk.Serialization.Member.ValueOneofCase.SubComponentValue:
                        BuildGraph(member.SubComponentValue.Members);
                        break;
                    case global::Brimeto.Sdk.Serialization.Member.ValueOneofCase.ComponentReferenceArrayValue:
                        BuildGraph(member.ComponentReferenceArrayValue.Value);
                        break;
                    case global::Brimeto.Sdk.Serialization.Member.ValueOneofCase.ComponentReferenceIfValidValue:
                        BuildGraph(member.ComponentReferenceIfValidValue);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The GUID comes from the factory's mapping of the snap-in, and the revision is fixed at
        /// 0. The members are filled by WriteBody writing through a sink that wraps
        /// componentMessage.Members. mProject must implement IProjectInternals, or the cast throws
        /// InvalidCastException.
        /// </summary>
        private Brimeto.Sdk.Serialization.Component BuildMessage(IPersistSnapIn component)
        {
            Brimeto.Sdk.Serialization.Component componentMessage = new Component
            {
                Dirty = component.Dirty,
                Guid = ByteString.CopyFrom(mFactory.MapSnapInToGuid(component).ToByteArray()),
                Revision = 0,
                SerialNumber = component.SerialNumber,
            };
            MemberPersistentSink persistSink = new MemberPersistentSink(componentMessage.Members);
            component.WriteBody(((IProjectInternals)mProject).Concordance, persistSink);
            return componentMessage;
        }

        private void BuildGraph(ComponentReference reference)
        {
            // A serial of 0 means there is no target. Serials that ProjectFixedSerial reports as
            // not belonging to a snap-in are skipped, so only snap-in entries are looked up.
            if (reference.SerialNumber != 0 && !ProjectFixedSerial.IsNotSnapInSerialNumber(reference.SerialNumber))
            {
                // A second reference to the same serial adds nothing. The message is built before
                // anything is recorded, so if BuildMessage throws, none of the three collections
                // changes.
                if (!mComponentDictionary.ContainsKey(reference.SerialNumber))
                {
                    Component read = BuildMessage((IPersistSnapIn)((IProjectInternals)mProject).Concordance[reference.SerialNumber]);
                    mComponentQueue.Enqueue(read);
                    mComponentDictionary.Add(reference.SerialNumber, read);
                    mProjectMessage.Components.Add(read);
                }
            }
        }

        private void BuildGraph(RepeatedField<ComponentReference> references)
        {
            foreach (ComponentReference reference in references)
            {
                BuildGraph(reference);
            }
        }

        /// <summary>
        /// A resolved serial of 0 ends the walk for this reference. Any other serial is wrapped as
        /// a plain ComponentReference, so deduplication and filtering apply the same way.
        /// </summary>
        private void BuildGraph(ComponentReferenceIfValid reference)
        {
            uint serialNumber = MapComponenentReferenceIfValidToSerialNumber(reference);
            if (serialNumber == 0)
            {
                return;
            }
            ComponentReference componentReference = new ComponentReference
            {
                SerialNumber = serialNumber
            };
            BuildGraph(componentReference);
        }

        /// <summary>
        /// Falls back to DefaultSerialNumber only when the serial is nonzero, at or above
        /// SnapInSerialNumberBase, and absent from the concordance. Lower serials pass through with
        /// no lookup. For example, a missing snap-in serial with a default of 0 resolves to 0, and
        /// the caller drops it.
        /// </summary>
        private uint MapComponenentReferenceIfValidToSerialNumber(ComponentReferenceIfValid reference)
        {
            if (reference.SerialNumber != 0 && reference.SerialNumber >= ProjectFixedSerial.SnapInSerialNumberBase)
            {
                if (((IProjectInternals)mProject).Concordance.Lookup(reference.SerialNumber) is null)
                {
                    return reference.DefaultSerialNumber;
                }
            }
            return reference.SerialNumber;
        }
    }
}

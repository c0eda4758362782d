/*
 * Serializes components that are referenced from tokenized member data into a ProjectTokenized
 * protobuf message. FlattenMembers walks a member list, descends into single and array
 * subcomponent values, and passes each component reference it finds to AddComponentReference. That
 * method skips serial 0 and non-snap-in serials. For each new serial it builds a
 * ComponentTokenized buffer whose members the snap-in writes itself, then records the buffer in a
 * serial-keyed dictionary, a queue and the message's Components list. The dictionary is the shared
 * state that keeps a component referenced many times from being written more than once.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf.Collections;
using Brimeto.Sdk.Common;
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
    public class ProjectTokenizedSinkProtobuf
    {
        /// <summary>
        /// Supplies the concordance used to resolve serial numbers, which is also passed to each
        /// snap-in's WriteBody.
        /// </summary>
        private readonly IProject _project;
        private readonly IComponentFactory _componentFactory;

        private ProjectTokenized _projectProtobuf;
        /// <summary>
        /// Serial numbers already written; it is checked before a buffer is built, so each serial
        /// yields one entry in Components.
        /// </summary>
        private Dictionary<uint, ComponentTokenized> _serialNumberToComponentProtobuf;
        private Queue<ComponentTokenized> _subComponentsProtobuf;
        /// <summary>
        /// Maps member names to tokens for MemberTokenizedPersistentSink.
        /// </summary>
        private TokenSink<string> _memberTokenSink;

        /// <summary>
        /// Maps component type guids to the tokens stored in each ComponentTokenized.
        /// </summary>
        private TokenSink<Guid> _tokenSink;

        public ProjectTokenizedSinkProtobuf(IProject project, IComponentFactory componentFactory)
        {
            // Both dependencies are required, so a null argument fails here rather than during
            // serialization.
            if (project == null) throw new ArgumentNullException(nameof(project), Messages.W);
            _project = project;
            if (componentFactory == null) throw new ArgumentNullException(nameof(componentFactory), Messages.W);
            _componentFactory = componentFactory;
        }

        private ProjectTokenizedSinkProtobuf()
        {
        }

        private void FlattenMembers(RepeatedField<MemberTokenized> list)
        {
            foreach (var member in list)
            {
                // Only the reference and subcomponent cases act; every other value kind is ignored
                // because plain values carry no serial numbers to collect.
                switch (member.ValueCase)
                {
                    case MemberTokenized.ValueOneofCase.ComponentReferenceArrayValue:
                        AddComponentReferences(member.ComponentReferenceArrayValue.Value);
                        break;
                    case MemberTokenized.ValueOneofCase.ComponentReferenceIfValidValue:
                        AddComponentReferenceIfValid(member.ComponentReferenceIfValidValue);
                        break;
                    case MemberTokenized.ValueOneofCase.ComponentReferenceValue:
                        AddComponentReference(member.ComponentReferenceValue);
                        break;
                    case MemberTokenized.ValueOneofCase.SubComponentTokenizedArrayValue:
                        // Subcomponents are stored inline rather than as separate components, so
                        // their members are walked recursively instead of being added as
                        // references.
                        foreach (var subComponent in member.SubComponentTokenizedArrayValue.Value)
                            FlattenMembers(subComponent.Members);
                        break;
                    case MemberTokenized.ValueOneofCase.SubComponentTokenizedValue:
                        FlattenMembers(member.SubComponentTokenizedValue.Members);
                        break;
                }
            }
        }

        private ComponentTokenized GetSubComponentBuffer(IPersistSnapIn sp)
        {
            var component = new ComponentTokenized
            {
                Dirty = sp.Dirty,
                Token = _tokenSink[_componentFactory.MapSnapInToGuid(sp)],
                Revision = 0,
                SerialNumber = sp.SerialNumber
            };

            // The snap-in writes its own fields into component.Members, with member names replaced
            // by tokens from the member token sink.
            sp.WriteBody(_project.Concordance,
                new MemberTokenizedPersistentSink(component.Members, _memberTokenSink));
            return component;
        }

        private void AddComponentReference(ComponentReference cr)
        {
            // Serial 0 means no reference, and fixed serials that are not snap-ins are not written
            // as components.
            if (cr.SerialNumber == 0 || ProjectFixedSerial.IsNotSnapInSerialNumber(cr.SerialNumber))
                return;

            if (!_serialNumberToComponentProtobuf.ContainsKey(cr.SerialNumber))
            {
                var subComponentBuffer =
                    GetSubComponentBuffer((IPersistSnapIn) _project.Concordance[cr.SerialNumber]);

                // The new buffer goes into all three collections together, so the dictionary,
                // queue and Components list stay in step.
                _subComponentsProtobuf.Enqueue(subComponentBuffer);
                _serialNumberToComponentProtobuf.Add(cr.SerialNumber, subComponentBuffer);
                _projectProtobuf.Components.Add(subComponentBuffer);
            }
        }

        private void AddComponentReferences(RepeatedField<ComponentReference> crList)
        {
            foreach (var cr in crList) AddComponentReference(cr);
        }

        private void AddComponentReferenceIfValid(ComponentReferenceIfValid cr)
        {
            // Example: a serial that is no longer in the concordance resolves to its default
            // serial, and if that default is 0 nothing is added.
            var serialNumber = GetComponentRef(cr);

            if (serialNumber == 0) return;

            var reference = new ComponentReference
            {
                SerialNumber = serialNumber
            };
            AddComponentReference(reference);
        }

        private uint GetComponentRef(ComponentReferenceIfValid cr)
        {
            // A nonzero serial at or above SerialNumberFirst that the concordance cannot find is
            // treated as dangling and replaced by DefaultSerialNumber; serials below
            // SerialNumberFirst are kept even when they are not found.
            if (cr.SerialNumber != 0 && cr.SerialNumber >= ProjectFixedSerial.SerialNumberFirst &&
                _project.Concordance.Lookup(cr.SerialNumber) == null)
                return cr.DefaultSerialNumber;

            return cr.SerialNumber;
        }
    }
}

/*
 * Writes a subcomponent's fields into the Members list of a protobuf SubComponent message. Every
 * sink call is forwarded unchanged to a MemberPersistentSink created over that same Members list.
 * Anything added through this wrapper therefore lands directly in the wrapped message, and
 * GetMembers hands that same list back for the caller to embed.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf.Collections;
using Brimeto.Vce.Persistence;

namespace Brimeto.Sdk.Serialization
{
    public class SubComponentSink : IPersistentComponentSink, IPersistentComponentInfo
    {
        /// <summary>
        /// The inner sink does all the work, and its target list is the one GetMembers returns.
        /// </summary>
        private readonly IPersistentComponentSink _sink;
        private readonly SubComponent _subComponent;

        internal SubComponentSink(SubComponent subComponent)
        {
            // A SubComponent is required because the inner sink is bound to its Members list
            // during construction.
            if (subComponent == null) throw new ArgumentNullException(nameof(subComponent), Messages.C);
            _subComponent = subComponent;
            _sink = new MemberPersistentSink(subComponent.Members);
        }

        private SubComponentSink() { }
        /// <summary>
        /// Returns the live list rather than a copy, so it reflects every value added so far.
        /// </summary>
        internal RepeatedField<Member> GetMembers() { return _subComponent.Members; }

        /// <summary>
        /// The count and field names come from the inner sink, so they match what has been written
        /// to Members.
        /// </summary>
        public int MemberCount => _sink.MemberCount;

        public IEnumerable<string> FieldNames => _sink.FieldNames;

        public void AddComponent(string name, uint serialNumber)
        {
            _sink.AddComponent(name, serialNumber);
        }

        public void AddComponent(string name, uint[] serialNumber)
        {
            _sink.AddComponent(name, serialNumber);
        }

        public void AddComponentIfValid(string name, uint serialNumber, uint defaultSerial)
        {
            _sink.AddComponentIfValid(name, serialNumber, defaultSerial);
        }

        public void AddValue(string name, double value)
        {
            _sink.AddValue(name, value);
        }

        public void AddValue(string name, int value)
        {
            _sink.AddValue(name, value);
        }

        public void AddValue(string name, uint value)
        {
            _sink.AddValue(name, value);
        }

        public void AddValue(string name, long value)
        {
            _sink.AddValue(name, value);
        }

        public void AddValue(string name, ulong value)
        {
            _sink.AddValue(name, value);
        }

        public void AddValue(string name, string value)
        {
            _sink.AddValue(name, value);
        }

        public void AddValue(string name, bool value)
        {
            _sink.AddValue(name, value);
        }

        public void AddValue(string name, bool? value)
        {
            _sink.AddValue(name, value);
        }

        public void AddValue(string name, Array value)
        {
            _sink.AddValue(name, value);
        }

        /// <summary>
        /// The inner sink writes the nested sink's contents, and this wrapper adds no handling of
        /// its own.
        /// </summary>
        public void AddValue(string name, IPersistentComponentSink nestedSink)
        {
            _sink.AddValue(name, nestedSink);
        }

        public void AddValue(string name, object value)
        {
            _sink.AddValue(name, value);
        }

        public bool IsMemberDefined(string name)
        {
            return _sink.IsMemberDefined(name);
        }

        /// <summary>
        /// Returns whatever sink the inner MemberPersistentSink creates, not a SubComponentSink.
        /// </summary>
        public IPersistentComponentSink NewSubSink()
        {
            return _sink.NewSubSink();
        }
    }
}

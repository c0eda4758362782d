// Stand-in for Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.FeatureCoding;

namespace Brimeto.Vce.Features.FeatureCoding
{
    /// <summary>A feature code string split into its codes (one node per code), each with its attributes.</summary>
    [Serializable]
    public class FeatureCodeObservation
    {
        private readonly IProject project;

        public FeatureCodeObservation() { }
        public FeatureCodeObservation(IProject project) { this.project = project; }

        public List<FeatureNode> FeatureNodeList { get; private set; } = new List<FeatureNode>();

        /// <summary>The codes joined by spaces.</summary>
        public string RawString => string.Join(" ", FeatureNodeList.Select(n => n.FeatureCode));

        public void UpdateFeatureCode(string rawString)
        {
            FeatureNodeList = (rawString ?? string.Empty).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(code => new FeatureNode { FeatureCode = code }).ToList();
        }

        public void Populate(IFeatureCodeHost host) => UpdateFeatureCode(host?.FeatureCode);

        public void ReplaceFeatureNodes(List<FeatureNode> nodes) => FeatureNodeList = nodes.ToList();

        /// <summary>Writes the codes to the member with the serial number.</summary>
        public void ApplyTo(uint serialNumber, IProject project)
        {
            if (((IProjectInternals)project).Concordance.Lookup(serialNumber) is IFeatureCodeHost host)
                host.FeatureCode = RawString;
        }

        public bool Compare(FeatureCodeObservation other) => other != null && RawString == other.RawString;

        public static void SetDefaultAttributeValues(FeatureCodeObservation observation)
        {
            foreach (var attribute in observation.FeatureNodeList.SelectMany(n => n.Attributes).Where(a => a.Value == null))
                attribute.Value = string.Empty;
        }

        public override string ToString() => RawString;

        [Serializable]
        public class FeatureNode
        {
            public FeatureNode() { }

            /// <summary>A copy of the node with copies of its attributes.</summary>
            public FeatureNode(FeatureNode other)
            {
                FeatureCode = other.FeatureCode;
                Instance = other.Instance;
                Description = other.Description;
                GeometryType = other.GeometryType;
                ControlCodes.AddRange(other.ControlCodes);
                Attributes.AddRange(other.Attributes.Select(a => new Attribute { Name = a.Name, AttributeType = a.AttributeType, Value = a.Value, Operation = a.Operation, Definition = a.Definition }));
            }

            public string FeatureCode { get; set; }
            public List<Attribute> Attributes { get; } = new List<Attribute>();

            /// <summary>The code as typed (the code itself in the stand-in).</summary>
            public string RawFeatureCode { get => FeatureCode; set => FeatureCode = value; }
            public string Instance { get; set; } = string.Empty;
            public string Description { get; set; } = string.Empty;
            public Brimeto.Vce.Interfaces.FeatureDefinitions.GeometryTypes GeometryType { get; set; }
            public List<MatchControlCode> ControlCodes { get; } = new List<MatchControlCode>();

            public void AddAttribute(Attribute attribute) => Attributes.Add(attribute);
            public void RemoveAttribute(string name) => Attributes.RemoveAll(a => a.Name == name);
            public void ClearAttributes() => Attributes.Clear();
            public Attribute FindAttributeByName(string name) => Attributes.FirstOrDefault(a => a.Name == name);
        }

        /// <summary>A control code that follows a feature code.</summary>
        [Serializable]
        public class MatchControlCode
        {
            public string RawCode { get; set; }
        }

        /// <summary>A member the observation's codes are applied to.</summary>
        public class FeatureHost
        {
            public FeatureHost(uint serialNumber) { MySerialNumber = serialNumber; }
            public uint MySerialNumber { get; }
        }

        public List<FeatureHost> FeatureHostList { get; } = new List<FeatureHost>();

        /// <summary>A copy of the observation: its project, hosts and copies of its nodes.</summary>
        public FeatureCodeObservation(FeatureCodeObservation other)
        {
            project = other.project;
            FeatureHostList.AddRange(other.FeatureHostList);
            FeatureNodeList = other.FeatureNodeList.Select(n => new FeatureNode(n)).ToList();
        }

        public FeatureNode FindFeatureNode(string rawFeatureCode, Brimeto.Vce.Interfaces.FeatureDefinitions.GeometryTypes geometryType)
            => FeatureNodeList.FirstOrDefault(n => n.RawFeatureCode == rawFeatureCode && n.GeometryType == geometryType);

        public void AddFeatureNode(FeatureNode node) => FeatureNodeList.Add(node);

        public void RemoveFeatureNode(string rawFeatureCode, Brimeto.Vce.Interfaces.FeatureDefinitions.GeometryTypes geometryType)
            => FeatureNodeList.RemoveAll(n => n.RawFeatureCode == rawFeatureCode && n.GeometryType == geometryType);

        /// <summary>Puts the given nodes in place of the observation's (none for null).</summary>
        public void UpdateFeatureNodes(List<FeatureNode> nodes) => FeatureNodeList = nodes?.ToList() ?? new List<FeatureNode>();

        /// <summary>Adds the other's nodes this one lacks; with overwrite, a node both hold takes the other's attributes.</summary>
        public void Merge(FeatureCodeObservation other, bool overwrite)
        {
            foreach (var node in other.FeatureNodeList)
            {
                var mine = FindFeatureNode(node.RawFeatureCode, node.GeometryType);
                if (mine == null)
                {
                    FeatureNodeList.Add(new FeatureNode(node));
                }
                else if (overwrite)
                {
                    mine.ClearAttributes();
                    mine.Attributes.AddRange(new FeatureNode(node).Attributes);
                }
            }
        }

        /// <summary>True when the text holds codes only (no empty text, no control characters).</summary>
        public bool ValidateFeatureCode(string rawString) => !string.IsNullOrWhiteSpace(rawString) && !rawString.Any(char.IsControl);

        /// <summary>Reads the host's codes into a new observation; false when the host has none.</summary>
        public static bool ValidateFeatureCode(IProject project, IFeatureCodeHost host, ref FeatureCodeObservation observation)
        {
            observation = new FeatureCodeObservation(project);
            observation.Populate(host);
            return observation.FeatureNodeList.Count > 0;
        }

        /// <summary>Gives the new observation's attributes the values the old one's same-named attributes had, then defaults for the rest.</summary>
        public static void SetDefaultAttributeValuesInNewFeatureCode(FeatureCodeObservation previous, FeatureCodeObservation current)
        {
            foreach (var node in current.FeatureNodeList)
            {
                var old = previous?.FindFeatureNode(node.RawFeatureCode, node.GeometryType);
                foreach (var attribute in node.Attributes.Where(a => a.Value == null))
                    attribute.Value = old?.FindAttributeByName(attribute.Name)?.Value;
            }
            SetDefaultAttributeValues(current);
        }

        /// <summary>True when every attribute of the member's codes has a value.</summary>
        public static bool CheckPointFeatureCodeCompleteness(uint serialNumber, IProject project)
        {
            if (!(((IProjectInternals)project).Concordance.Lookup(serialNumber) is IFeatureCodeHost host)) return true;
            var observation = new FeatureCodeObservation(project);
            observation.Populate(host);
            return observation.FeatureNodeList.SelectMany(n => n.Attributes).All(a => a.Value != null);
        }

        [Serializable]
        public class Attribute
        {
            public string Name { get; set; }
            public string AttributeType { get; set; }
            public object Value { get; set; }
            /// <summary>How the attribute's value is found when nodes are merged, and the definition it follows.</summary>
            public AttributeOperation Operation { get; set; }
            public object Definition { get; set; }

            public abstract class AttributeOperation
            {
            }

            /// <summary>The attribute's own value replaces the definition's.</summary>
            public sealed class AttributeOverride : AttributeOperation
            {
                public static AttributeOverride Instance { get; } = new AttributeOverride();
            }

            /// <summary>The attribute holds the value common to the merged members.</summary>
            public sealed class CommonValueAttribute : AttributeOperation
            {
                public static CommonValueAttribute Instance { get; } = new CommonValueAttribute();
            }

            public Attribute() { }

            /// <summary>An attribute of a feature node made from a feature code's attribute, with how its value is found and its definition.</summary>
            public Attribute(Brimeto.Sdk.Interfaces.IAttributeBase attribute, AttributeOperation operation, object definition)
            {
                Name = attribute?.Name;
                AttributeType = attribute?.Type;
                Value = attribute?.Value;
                Operation = operation;
                Definition = definition;
            }
        }

        /// <summary>The attributes of the feature codes, as "name=value" pairs separated by commas (with their codes first when asked).</summary>
        public string GetAttributeString(bool withFeatureCodes)
            => string.Join(", ", FeatureNodeList.Where(n => n.Attributes != null).SelectMany(n => n.Attributes.Select(a => (withFeatureCodes ? n.FeatureCode + ":" : string.Empty) + a.Name + "=" + a.Value)));

        /// <summary>The raw feature string follows the feature nodes (here it is always made from them).</summary>
        public void UpdateRawFeature() { }
    }
}

// Stand-in for Bentley.ECObjects.Standards.CalculatedECPropertySpecification of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.Standards
{
    /// <summary>
    /// The "CalculatedECPropertySpecification" custom attribute of a property: an expression naming
    /// other properties ("this.Name") and classes, and a regular expression for parsing values back.
    /// </summary>
    public class CalculatedECPropertySpecification
    {
        public const string CAClassName = "CalculatedECPropertySpecification";
        public const string PropertyName_ECExpression = "ECExpression";
        public const string PropertyName_ParserRegularExpression = "ParserRegularExpression";

        public CalculatedECPropertySpecification(string expression, string parserRegularExpression)
        {
            ECExpression = expression;
            ParserRegularExpression = parserRegularExpression;
        }

        public string ECExpression { get; private set; }
        public string ParserRegularExpression { get; private set; }

        public static CalculatedECPropertySpecification FromInstance(IECInstance instance)
        {
            IECPropertyValue e = instance.GetPropertyValue(PropertyName_ECExpression);
            IECPropertyValue r = instance.GetPropertyValue(PropertyName_ParserRegularExpression);
            return new CalculatedECPropertySpecification(e == null ? null : e.StringValue, r == null ? null : r.StringValue);
        }

        /// <summary>Parentheses must balance and every "this.X" must name a property of the owner's class.</summary>
        public static bool ValidateExpressionSyntax(string expression, IECProperty owner, out string errorMessage)
        {
            int depth = 0;
            foreach (char c in expression)
            {
                if (c == '(') depth++;
                if (c == ')' && --depth < 0) break;
            }
            if (depth != 0)
            {
                errorMessage = "Unbalanced parentheses in '" + expression + "'.";
                return false;
            }
            foreach (Match m in Regex.Matches(expression, @"\bthis\.(\w+)"))
            {
                if (owner.ClassDefinition != null && owner.ClassDefinition[m.Groups[1].Value] == null)
                {
                    errorMessage = "Unknown property '" + m.Groups[1].Value + "' in '" + expression + "'.";
                    return false;
                }
            }
            errorMessage = null;
            return true;
        }

        public bool ContainsPropertyReferences(IECProperty owner, IEnumerable<IECProperty> properties)
        {
            foreach (IECProperty p in properties)
                if (ECExpression != null && Regex.IsMatch(ECExpression, @"\bthis\." + Regex.Escape(p.Name) + @"\b"))
                    return true;
            return false;
        }

        public bool ContainsClassReferences(IECProperty owner, IEnumerable<IECClass> classes)
        {
            foreach (IECClass c in classes)
                if (ECExpression != null && Regex.IsMatch(ECExpression, @"\b" + Regex.Escape(c.Name) + @"\b"))
                    return true;
            return false;
        }

        public bool TryRenamePropertyReferences(IECProperty owner, string newName, IEnumerable<IECProperty> properties)
        {
            bool changed = false;
            foreach (IECProperty p in properties)
            {
                string renamed = Regex.Replace(ECExpression ?? string.Empty, @"\bthis\." + Regex.Escape(p.Name) + @"\b", "this." + newName);
                if (renamed != (ECExpression ?? string.Empty)) { ECExpression = renamed; changed = true; }
            }
            return changed;
        }

        public bool TryRenameClassReferences(IECProperty owner, string newName, IEnumerable<IECClass> classes)
        {
            bool changed = false;
            foreach (IECClass c in classes)
            {
                string renamed = Regex.Replace(ECExpression ?? string.Empty, @"\b" + Regex.Escape(c.Name) + @"\b", newName);
                if (renamed != (ECExpression ?? string.Empty)) { ECExpression = renamed; changed = true; }
            }
            return changed;
        }
    }
}

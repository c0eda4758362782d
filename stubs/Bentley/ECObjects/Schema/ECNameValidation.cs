// Stand-in for Bentley.ECObjects.Schema.ECNameValidation of the EC object library (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.ECObjects.Schema
{
    /// <summary>EC names: a letter or underscore first, then letters, digits or underscores.</summary>
    public static class ECNameValidation
    {
        public static bool IsValid(string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;
            if (!(char.IsLetter(name[0]) || name[0] == '_'))
                return false;
            foreach (char c in name)
                if (!(char.IsLetterOrDigit(c) || c == '_'))
                    return false;
            return true;
        }

        public static void Validate(string name)
        {
            if (!IsValid(name))
                throw new ECObjectsException.Validation(string.Format("'{0}' is not a valid EC name.", name));
        }
    }
}

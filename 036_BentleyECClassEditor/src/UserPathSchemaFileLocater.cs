/*
 * A ReferencedSchemaFileLocater that changes only its priority, followed by the exception type
 * used when no schema path is defined.
 */
using System;
using Bentley.ECObjects;
using Bentley.ECObjects.Schema;
using Bentley.EC.ClassEditor.Properties;
using Bentley.ECObjects.XML;

namespace Bentley.EC.ClassEditor
    {
    public class UserPathSchemaFileLocater : ReferencedSchemaFileLocater
        {
        public UserPathSchemaFileLocater() { }

        public override int GetPriority(object context)
            {
            // int.MaxValue - 115 is the lowest priority among these locaters: below
            // ReferencedSchemaFileLocater (- 55), FileOpenSchemaFileLocater (- 15) and
            // WorkspaceSchemaLocater (- 5).
            return int.MaxValue - 115;
            }
        }

    [global::System.Serializable()]
    public class SchemaPathUndefinedException : Exception
        {
        /// <summary>
        /// The constructors without a message use the localized SchemaPathIsNotDefined text
        /// followed by a period.
        /// </summary>
        public SchemaPathUndefinedException() : base(Strings.SchemaPathIsNotDefined + ".") { }
        public SchemaPathUndefinedException(string message) : base(message) { }
        public SchemaPathUndefinedException(string message, Exception innerException) : base(message, innerException) { }
        public SchemaPathUndefinedException(Exception innerException) : base(Strings.SchemaPathIsNotDefined + ".", innerException) { }
        /// <summary>
        /// This constructor lets the exception be deserialized, as the Serializable attribute
        /// requires.
        /// </summary>
        protected SchemaPathUndefinedException(
          System.Runtime.Serialization.SerializationInfo serializationInfo,
          System.Runtime.Serialization.StreamingContext streamingContext) : base(serializationInfo, streamingContext) { }
        }
    }

/*
 * Holds the string keys that class-editor persistence uses to name connection settings:
 * credentials, group, where schemas travel in extended parameters, and the per-commit schema
 * serialization option.
 */
using System.Security.Cryptography;

using Bentley.ECObjects.Schema;
using Bentley.ECObjects.Schema.ClassHierarchy;
using Bentley.ECObjects.Exceptions;
using Bentley.ECObjects.Utils;
using Bentley.ECObjects.XML;
using Bentley.Exceptions;
using Bentley.ECSystem.Configuration;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Formatting.Schema;
using Bentley.EC.Persistence;
using Bentley.EC.Persistence.Upgrade;
using Bentley.EC.Persistence.Custom.SimpleSchemaDefinition;
using Bentley.EC.Persistence.ECSchemaPlugin;
using Bentley.ECObjects.Formatting.Presentation;


namespace Bentley.EC.ClassEditor.Persistence
{
	internal struct ECCEConnectionInfoFields
	{
		public const string UsernameId = "username";
		public const string PasswordId = "password";
        public const string GroupId = "group";
		public const string SchemasInExtendedParametersId = "SchemasInExtendedParameters";
		/// <summary>
		/// Unlike the other keys, this value is a spaced phrase rather than an identifier, so any
		/// lookup must match it character for character, spaces included.
		/// </summary>
		public const string SerializeSchemaOnEveryCommit = "Serialize Schema on every Commit";
	}
}

using Bentley.ECObjects.Schema;

namespace Bentley.EC.ClassEditor
    {
    /// <summary>
    /// Extension of a schema factory used by the class editor
    /// </summary>
    public interface IECClassEditorSchemaFactoryExtension
        {
        /// <summary>
        /// Extension ID of the factory
        /// </summary>
        string ExtensionID
            {
            // Identifies this extension. The Patch methods return nothing, so any change must be
            // made on the object passed in.
            get;
            }

        /// <summary>
        /// Patch an <see cref="IECClass"/>
        /// </summary>
        /// <param name="ecClass"><see cref="IECClass"/> to patch</param>
        void PatchClass(IECClass ecClass);

        /// <summary>
        /// Patch an <see cref="IECProperty"/>
        /// </summary>
        /// <param name="ecProperty"><see cref="IECProperty"/> to patch</param>
        void PatchProperty(IECProperty ecProperty);

        /// <summary>
        /// Patch an <see cref="IECRelationshipClass"/>
        /// </summary>
        /// <param name="ecRelationshipClass"><see cref="IECRelationshipClass"/> to patch</param>
        void PatchRelationshipClass(IECRelationshipClass ecRelationshipClass);

        /// <summary>
        /// Patch an <see cref="IECSchema"/>
        /// </summary>
        /// <param name="ecSchema"><see cref="IECSchema"/> to patch</param>
        void PatchSchema(IECSchema ecSchema);
        }
    }

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Defines text to be shown when no entity exists
    /// </summary>
    public enum NoEntityText
    {
        /// <summary>
        /// None: Control will appear blank, if no entity exists
        /// </summary>
        None = 0,


        /// <summary>
        /// Undefined: Control will appear Undefined, if no entity exists
        /// </summary>
        Undefined = 1,


        /// <summary>
        /// All: Control will appear All, if no entity exists
        /// </summary>
        All = 2,

        /// <summary>
        /// Custom: Will create Undefined<Your Custom Entity Name>, if no entity exists
        /// </summary>
        Custom = 3,

        /// <summary>
        /// NoneEntity: the cross-section drawing panel's name for a blank control
        /// </summary>
        NoneEntity = None,

        /// <summary>
        /// CreateNewCommandAndText: the topsoil panel's layer option offers to create one
        /// </summary>
        CreateNewCommandAndText = 4
    }

}

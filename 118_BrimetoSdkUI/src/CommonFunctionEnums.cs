namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Result of executing a command
    /// </summary>
    public enum eCommandResult
    {
        /// <summary>
        /// The command was not executed
        /// </summary>
        NotExecuted = 0,

        /// <summary>
        /// The command was executed successfully
        /// </summary>
        OK = 1,

        /// <summary>
        /// The command was canceled
        /// </summary>
        Canceled = 2,
        OK_DEFAULT,
    }

    /// <summary>
    /// Interface member selection commands used by selection tools
    /// </summary>
    public enum eMemberSelectionCommands
    {
        /// <summary>
        /// Select all items in the view
        /// </summary>
        All = 0,

        /// <summary>
        /// Invert the current selection
        /// </summary>
        Invert = 1,

        /// <summary>
        /// Select all items similar to form the reference selection.  This includes
        /// items of the same group type as well as items of same group E,N,H values
        /// </summary>
        Quick = 2,

        /// <summary>
        /// Select all items with a common elevation to form the reference selection.
        /// (Items with Point type groups only.)
        /// </summary>
        ByElevation = 3,

        /// <summary>
        /// Select all items in the same layer to form the reference selection.
        /// </summary>
        ByLayer = 4,

        /// <summary>
        /// Select all typical members that lie inside a polygon.
        /// </summary>
        ByPolygon = 5,

        /// <summary>
        /// Select all items with a common point id.
        /// (Items with Point type groups only.)
        /// </summary>
        DuplicatePointId = 6,

        /// <summary>
        /// Select all items falling within an observation group.
        /// </summary>
        Observations = 7,

        /// <summary>
        /// Select all items falling within a point group.
        /// (Typical items only.)
        /// </summary>
        Points = 8,

        /// <summary>
        /// Select all items similar to form the reference selection.  This includes 
        /// items of same group type and child item type.
        /// </summary>
        Similar = 9,
        AddLoad,
        Design,
        Direction,
        EditMember,
        Identify,
        MeasureLength,
        MemberPropertiesEditor,
        Plan,
        Select,
    }

    /// <summary>
    /// Specify whether to undo or redo the last command
    /// </summary>
    public enum eUndoRedo
    {
        /// <summary>
        /// Undo and Redo have no explicit values, so Undo is 0 and Redo is 1 by declaration order.
        /// Reordering these members or inserting one above them renumbers them, which changes the
        /// meaning of any integer stored, cast or compared against this enum. A default-initialized
        /// eUndoRedo field or variable is Undo. No value here means "neither", so callers that need
        /// that state must track it separately.
        /// </summary>
        Undo,
        /// <summary>
        /// Redo, value 1, is the last member. Add new members after it so the existing numbers stay
        /// the same.
        /// </summary>
        Redo
    }
}

// Stand-in for Brimeto.Vce.Core.CommandGranularity of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core
{
    /// <summary>How much a group of transactions stands for when undone.</summary>
    public enum CommandGranularity
    {
        UserInput = 0,
        Command = 1,
        Internal = 2,
        Host,
        UI,
        Unit,
        Soft,
        Block,
        IdleMouseEvent,
        Component,
        MultiSelect,
        Create,
        NoUiCommandGranularity,
        TaskLevel,
        GlobalGranularity,
        UserTransaction,
        Major,
        Minor,
        Method,
        AddinOrSystem,
        Client,
        Move,
        AtomicTransaction,
        CommandGranularity_Command,
        CommandGranularity_None,
        CompleteCommand,
        Complex,
        Data,
        DataActionCommand,
        Document,
        ExecutionPhase,
        Global,
        MainCommand1,
        PerProject,
        SubStepCommand1,
        UserAction,
        Workflow,
        Low,
        EMajor,
        BasedOnMethodCalls,
        Element,
        ProjectLevel,
        Undoable,
        Member,
        MultipleEdits,
        Bubble,
        NewEntities,
        /// <summary>The mark of a command the user ran (the command mark's other name).</summary>
        cgPrimary = Command,
        CommandFrame,
        ApplicationCommand,
        Level1,
        /// <summary>The mark of a command run from a function key or panel button.</summary>
        FunctionKey,
        /// <summary>The mark of one call that changes the model in several steps.</summary>
        MethodCall,
        /// <summary>A whole command, undone as one.</summary>
        FullCommand,
        /// <summary>The mark of a panel's run of its command (the point-cloud mesh report's).</summary>
        Standard = 1000,
        /// <summary>The mark of a panel's processing run (the sheet export's).</summary>
        Process = 1001,
        /// <summary>A whole command under its short name.</summary>
        Complete = CompleteCommand,
        /// <summary>A change the application makes as one step (a settings dialog's apply).</summary>
        Application = 1003,
        File = 1002,
        /// <summary>A change the user makes in a panel (picking a default material, for example).</summary>
        UIAction = 1004,
        /// <summary>The marks of 094's designer commands: a whole project change, and one transaction.</summary>
        Project = 1005,
        Transaction = 1006,
        High = 1007,
        /// <summary>A change that is undone as one step with all it holds.</summary>
        Atomic = 1008,
        /// <summary>A change kept in the project's history as one lasting step.</summary>
        Permanent = 1009,
        /// <summary>A transaction of its own, undone as one step.</summary>
        GranularityTransaction = 1010,
        /// <summary>A fine-grained step.</summary>
        eCommandGranularityFine = 1011,
        /// <summary>A plain command mark (the cross-section transform's apply).</summary>
        Simple = Command,
        /// <summary>A step that makes one point or measure.</summary>
        ePoint = 1012,
        /// <summary>One step of a panel's work (the site-region naming panel's name and label changes).</summary>
        Step = 1013,
        /// <summary>A mark around a command's whole run (the elevate-lines panel's).</summary>
        Macro = 1014,
        /// <summary>A mark around a panel's edit (the takeoff layers panel's).</summary>
        Window = 1015,
        /// <summary>A plain mark around a panel's edit (the layer standardizing panel's).</summary>
        Normal = 1016,
        One = Command,
        Coarse = Command,
        CmdSeq = Command,
        /// <summary>A single mark around a panel's one edit (the elevate-contours panels').</summary>
        Single = 1017,
        /// <summary>The site-regions panel's marks: a document change (the document mark's other name) and one operation.</summary>
        DOCUMENT = Document,
        Operation = 1018,
        /// <summary>A mark around one transacted run of a panel (the clip-lines panel's).</summary>
        Transact = 1019,
        TransactionalCommand = Command,
        /// <summary>The finished-pavement panel's marks: a command, and a group of changes inside it.</summary>
        CGCommand = Command,
        CGGroup = 1084,
        /// <summary>A mark around a panel's local change (the map layers panel's view filter change).</summary>
        Local = 1020,
        /// <summary>A command's mark under the region-of-interest panel's name.</summary>
        CommandGranularity_Command_Command = Command
    }
}

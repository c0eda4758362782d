/*
 * Keeps one LogEngine per open document and turns that document's command and editor prompt events
 * into a text log per command. LogManager creates and removes engines as documents open and close,
 * and re-raises each engine's start and end events with the document as sender. Each engine keeps
 * a stack of running commands, since a command can start while another is active. It also keeps a
 * stack of pending prompts for the current command, and parks the outer command's prompt stack on
 * all_prompts while a nested command runs. Prompt results and selection markers are appended to
 * the Details of the top command, and events fire only for CMDACTIVE values listed in the
 * AllowedCmd setting.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace CommandMonitoring {
  /// <summary>
  /// Command is a struct, so these args hold a copy of the command as it was when the event was
  /// raised; later edits to Details in the engine do not reach it.
  /// </summary>
  public class CommandLogEventArgs : EventArgs {
    public Command Command;
    public CommandLogType CommandLogType;

    internal CommandLogEventArgs (Command command, CommandLogType logType) {
      this.Command = command;
      this.CommandLogType = logType;
    }
  }

  public static class LogManager {
    /// <summary>
    /// EnableMonitoringOn compares this with the total number of open documents, not with the
    /// number of engines. With 6 documents open, 6 &gt; 5 and the document gets no engine.
    /// </summary>
    private const int maxDocBinded = 5;
    /// <summary>
    /// The indexer assignment in EnableMonitoringOn overwrites any entry already stored for the
    /// same document. EnableMonitoring checks ContainsKey before calling it.
    /// </summary>
    private static Dictionary<Document, LogEngine> all_engines = new Dictionary<Document, LogEngine>();

    /// <summary>
    /// True while at least one engine exists. DisableMonitoring uses it to do nothing when no
    /// engine exists.
    /// </summary>
    public static bool InActive => all_engines.Count != 0;
    public static event CommandLogEventHandler CommandLogStarted;
    public static event CommandLogEventHandler CommandLogEnded;

    /// <summary>
    /// The engine is built before it is stored, so if the constructor throws, nothing is registered
    /// and the exception is only written to Trace.
    /// </summary>
    public static void EnableMonitoringOn (Document doc) {
      try {
        if(Application.DocumentManager.Count > maxDocBinded) {
          return;
        }
        var engine = new LogEngine(doc);
        all_engines[doc] = engine;

        engine.CommandLogStarted += Engine_CommandLogStarted;
        engine.CommandLogEnded += Engine_CommandLogEnded;
      }
      catch(Exception e) {
        Trace.WriteLine(e);
      }
    }

    /// <summary>
    /// Handlers are detached before Dispose so the manager stops receiving this engine's events. A
    /// document without an engine is a no-op.
    /// </summary>
    public static void DisableMonitoringOn (Document doc) {
      try {
        if(!all_engines.ContainsKey(doc)) {
          return;
        }
        var engine = all_engines[doc];
        engine.CommandLogStarted -= Engine_CommandLogStarted;
        engine.CommandLogEnded -= Engine_CommandLogEnded;
        engine.Dispose();

        all_engines.Remove(doc);
      }
      catch(Exception e) {
        Trace.WriteLine(e);
      }
    }

    /// <summary>
    /// Attaches engines to documents that are already open and skips those that have one, then
    /// subscribes so later documents are attached and removed automatically.
    /// </summary>
    public static void EnableMonitoring () {
      foreach(var doc_ in Application.DocumentManager) {
        if(doc_ is Document doc) {
          if(all_engines.ContainsKey(doc)) {
            continue;
          }
          EnableMonitoringOn(doc);
        }
      }

      Application.DocumentManager.DocumentCreated += DocumentManager_DocumentCreated;
      Application.DocumentManager.DocumentToBeDestroyed += DocumentManager_DocumentToBeDestroyed;
    }

    public static void DisableMonitoring () {
      if(!InActive) {
        return;
      }
      foreach(var doc_ in Application.DocumentManager) {
        if(doc_ is Document doc) {
          DisableMonitoringOn(doc);
        }
      }
      Application.DocumentManager.DocumentCreated -= DocumentManager_DocumentCreated;
      Application.DocumentManager.DocumentToBeDestroyed -= DocumentManager_DocumentToBeDestroyed;
    }

    private static void DocumentManager_DocumentCreated (object sender, DocumentCollectionEventArgs e) {
      EnableMonitoringOn(e.Document);
    }

    private static void DocumentManager_DocumentToBeDestroyed (object sender, DocumentCollectionEventArgs e) {
      DisableMonitoringOn(e.Document);
    }

    /// <summary>
    /// The sender is always a LogEngine, because only engines are subscribed. Subscribers instead
    /// receive the engine's bound Document as sender.
    /// </summary>
    private static void Engine_CommandLogStarted (object sender, CommandLogEventArgs e) {
      if(CommandLogStarted != null) {
        CommandLogStarted.Invoke(((LogEngine)sender).BindedDoc, e);
      }
    }

    private static void Engine_CommandLogEnded (object sender, CommandLogEventArgs e) {
      if(CommandLogEnded != null) {
        CommandLogEnded.Invoke(((LogEngine)sender).BindedDoc, e);
      }
    }
  }

  internal class LogEngine : IDisposable {
    /*FIELDS*/
    private Document binded_doc;
    /// <summary>
    /// The top entry is the command currently receiving prompts. A command started during another
    /// is pushed above it and popped when it stops.
    /// </summary>
    private Stack<Command> activeCommands = new Stack<Command>();
    /// <summary>
    /// Null means no prompt has been seen since the current command started, and EvalPreviousResult
    /// then does nothing.
    /// </summary>
    private string last_prompt = "";
    private bool dragging;
    /// <summary>
    /// Set at command start when a pick-first selection existed. The next EvalPreviousResult
    /// consumes it by writing the Implied marker once.
    /// </summary>
    private bool implied;
    /// <summary>
    /// last_point and last_angle snapshot the LASTPOINT and LASTANGLE system variables so
    /// EvalPreviousResult can tell whether input changed them.
    /// </summary>
    private Point3d last_point = Point3d.Origin;
    private double last_angle = 0;
    /// <summary>
    /// Info and result of the most recently answered outermost prompt; EvalPreviousResult passes it
    /// to the analyzer.
    /// </summary>
    private PromptInfo promptResult;
    /// <summary>
    /// Prompts of the current command still waiting for a result. A depth above one means a prompt
    /// opened while another was pending.
    /// </summary>
    private Stack<PromptInfo> atv_prompts;
    /// <summary>
    /// Prompt stacks of outer commands, saved when a nested command starts and restored when it
    /// stops.
    /// </summary>
    private Stack<Stack<PromptInfo>> all_prompts;

    /*EVENTS*/
    internal event CommandLogEventHandler CommandLogStarted;

    internal event CommandLogEventHandler CommandLogEnded;

    /*CONSTRUCTORS*/
    public LogEngine (Document doc) {
      // Every handler attached here has a matching detach in Dispose; adding one here needs the
      // same change there.
      binded_doc = doc;
      atv_prompts = new Stack<PromptInfo>();
      all_prompts = new Stack<Stack<PromptInfo>>();

      binded_doc.CommandWillStart += Doc_CommandWillStart;
      binded_doc.CommandEnded += Doc_CommandEnded;
      binded_doc.CommandCancelled += Doc_CommandCancelled;
      binded_doc.CommandFailed += Doc_CommandFailed;

      var cur_editor = doc.Editor;

      cur_editor.Dragging += Ed_Dragging;
      cur_editor.DraggingEnded += Ed_DraggingEnded;

      cur_editor.PromptingForAngle += Ed_PromptingForAngle;
      cur_editor.PromptingForCorner += Ed_PromptingForCorner;
      cur_editor.PromptingForDistance += Ed_PromptingForDistance;
      cur_editor.PromptingForDouble += Ed_PromptingForDouble;
      cur_editor.PromptingForEntity += Ed_PromptingForEntity;
      cur_editor.PromptingForInteger += Ed_PromptingForInteger;
      cur_editor.PromptingForKeyword += Ed_PromptingForKeyword;
      cur_editor.PromptingForNestedEntity += Ed_PromptingForNestedEntity;
      cur_editor.PromptingForPoint += Ed_PromptingForPoint;
      cur_editor.PromptingForString += Ed_PromptingForString;
      cur_editor.PromptingForSelection += Ed_PromptingForSelection;

      cur_editor.PromptedForAngle += Ed_PromptedForAngle;
      cur_editor.PromptedForCorner += Ed_PromptedForCorner;
      cur_editor.PromptedForDistance += Ed_PromptedForDistance;
      cur_editor.PromptedForDouble += Ed_PromptedForDouble;
      cur_editor.PromptedForEntity += Ed_PromptedForEntity;
      cur_editor.PromptedForInteger += Ed_PromptedForInteger;
      cur_editor.PromptedForKeyword += Ed_PromptedForKeyword;
      cur_editor.PromptedForNestedEntity += Ed_PromptedForNestedEntity;
      cur_editor.PromptedForPoint += Ed_PromptedForPoint;
      cur_editor.PromptedForString += Ed_PromptedForString;
      cur_editor.PromptedForSelection += Ed_PromptedForSelection;

      cur_editor.SelectionAdded += Ed_SelectionAdded;
      cur_editor.SelectionRemoved += Ed_SelectionRemoved;
    }

    /*PUBLIC MEMBERS*/
    public Document BindedDoc {
      get { return binded_doc; }
    }

    /// <summary>
    /// binded_doc is set to null at the end, so a second call returns at once.
    /// </summary>
    public void Dispose () {
      if(binded_doc == null) {
        return;
      }
      binded_doc.CommandWillStart -= Doc_CommandWillStart;
      binded_doc.CommandEnded -= Doc_CommandEnded;
      binded_doc.CommandCancelled -= Doc_CommandCancelled;
      binded_doc.CommandFailed -= Doc_CommandFailed;

      var cur_editor = binded_doc.Editor;

      cur_editor.Dragging -= Ed_Dragging;
      cur_editor.DraggingEnded -= Ed_DraggingEnded;

      cur_editor.PromptingForAngle -= Ed_PromptingForAngle;
      cur_editor.PromptingForCorner -= Ed_PromptingForCorner;
      cur_editor.PromptingForDistance -= Ed_PromptingForDistance;
      cur_editor.PromptingForDouble -= Ed_PromptingForDouble;
      cur_editor.PromptingForEntity -= Ed_PromptingForEntity;
      cur_editor.PromptingForInteger -= Ed_PromptingForInteger;
      cur_editor.PromptingForKeyword -= Ed_PromptingForKeyword;
      cur_editor.PromptingForNestedEntity -= Ed_PromptingForNestedEntity;
      cur_editor.PromptingForPoint -= Ed_PromptingForPoint;
      cur_editor.PromptingForString -= Ed_PromptingForString;
      cur_editor.PromptingForSelection -= Ed_PromptingForSelection;

      cur_editor.PromptedForAngle -= Ed_PromptedForAngle;
      cur_editor.PromptedForCorner -= Ed_PromptedForCorner;
      cur_editor.PromptedForDistance -= Ed_PromptedForDistance;
      cur_editor.PromptedForDouble -= Ed_PromptedForDouble;
      cur_editor.PromptedForEntity -= Ed_PromptedForEntity;
      cur_editor.PromptedForInteger -= Ed_PromptedForInteger;
      cur_editor.PromptedForKeyword -= Ed_PromptedForKeyword;
      cur_editor.PromptedForNestedEntity -= Ed_PromptedForNestedEntity;
      cur_editor.PromptedForPoint -= Ed_PromptedForPoint;
      cur_editor.PromptedForString -= Ed_PromptedForString;
      cur_editor.PromptedForSelection -= Ed_PromptedForSelection;

      cur_editor.SelectionAdded -= Ed_SelectionAdded;
      cur_editor.SelectionRemoved -= Ed_SelectionRemoved;

      binded_doc = null;
    }

    /*PRIVATE MEMBERS*/
    private string GetInputString () {
      // Keeps the text after the last colon with angle brackets removed. For example, "Command: A
      // B" becomes "A B".
      string input_str = ((string)Application.GetSystemVariable("LASTPROMPT"))
                          .Replace("<", "")
                          .Replace(">", "")
                          .Split(':')
                          .Last()
                          .Trim(' ', '\n');

      var splt = input_str.Split(' ');
      if(splt.Length == 0) {
        return "";
      }

      if(splt.Length == 1) {
        return splt[0];
      }

      // Doc_CommandWillStart calls this before pushing the new command. For the outermost command
      // the stack is still empty, so "A B" yields "A". Inside another command it yields "B".
      if(activeCommands.ToArray().Length == 0) {
        return splt[splt.Length - 2];
      }

      return splt.Last();
    }

    #region COMMANDS

    private void Doc_CommandWillStart (object sender, CommandEventArgs e) {
      var cmd_info = e.GlobalCommandName;
      var atv_type = (short)Application.GetSystemVariable("CMDACTIVE");

      // Must run before the push below, because GetInputString picks its word from the stack depth
      // before this command is added.
      string input_str = GetInputString();
      // Details starts as the CMDACTIVE value in brackets followed by the input word. CMDACTIVE 1
      // and input "LINE" give "[1]LINE:".
      var command = new Command(cmd_info, atv_type, $"[{atv_type}]{input_str}:");
      activeCommands.Push(command);

      // Only a nested command saves the outer prompt stack. For the first command, the current
      // stack is simply replaced below.
      if(activeCommands.Count != 1) {
        all_prompts.Push(atv_prompts);
      }

      // The implied selection is read from the active document's editor, which may differ from the
      // bound document.
      implied = Application.DocumentManager
             .MdiActiveDocument.Editor.SelectImplied().Status == PromptStatus.OK;

      atv_prompts = new Stack<PromptInfo>();
      // Clearing last_prompt stops the first prompt of this command from flushing a result left
      // over from before it started.
      last_prompt = null;

      // The command is pushed whatever its type, so the stack matches start and stop events even
      // when nothing is reported.
      if(!IsAllowedCmd(activeCommands.Peek().AtvType)) {
        return;
      }

      if(CommandLogStarted != null) {
        CommandLogStarted.Invoke(this, new CommandLogEventArgs(activeCommands.Peek(), CommandLogType.Started));
      }
    }

    private void Doc_CommandEnded (object sender, CommandEventArgs e) {
      CommandStopFinitialize(e, CommandLogType.Ended);
    }

    private void Doc_CommandCancelled (object sender, CommandEventArgs e) {
      CommandStopFinitialize(e, CommandLogType.Cancelled);
    }

    private void Doc_CommandFailed (object sender, CommandEventArgs e) {
      CommandStopFinitialize(e, CommandLogType.Failed);
    }

    /// <summary>
    /// Shared by the ended, cancelled and failed events. A stop with no running command, for
    /// example one that began before the engine existed, is ignored.
    /// </summary>
    private void CommandStopFinitialize (CommandEventArgs e, CommandLogType logType) {
      if(activeCommands.Count == 0) {
        return;
      }

      // Runs before the Pop so that the result of the command's last prompt is appended to this
      // command and not to the outer one. The empty message makes cond4 true unless the last
      // prompt's message was empty.
      EvalPreviousResult(string.Empty);
      var command = activeCommands.Pop();
      if(all_prompts.Count != 0) {
        // Restores the outer command's pending prompts. last_prompt is then reset to the outer
        // prompt's message, so its result is evaluated when it is next flushed.
        atv_prompts = all_prompts.Pop();
      }
      if(atv_prompts.Count != 0) {
        last_prompt = atv_prompts.Peek().Msg;
      }

      // Re-snapshotted after the command so that values it set do not count as a change on the
      // next comparison.
      last_point = (Point3d)Application.GetSystemVariable("LASTPOINT");
      last_angle = (double)Application.GetSystemVariable("LASTANGLE");

      if(!IsAllowedCmd(command.AtvType)) {
        return;
      }

      if(CommandLogEnded != null) {
        CommandLogEnded.Invoke(this, new CommandLogEventArgs(command, logType));
      }
    }
    #endregion 

    #region DYNAMIC DRAGGING

    private void Ed_DraggingEnded (object sender, DraggingEndedEventArgs e) {
      dragging = false;
    }

    private void Ed_Dragging (object sender, DraggingEventArgs e) {
      dragging = true;
    }
    #endregion

    #region PROMPT EVENTS
    #region PROMPT INFORMATION HANDLERS
    /// <summary>
    /// Ignored when CMDNAMES is empty, meaning no command is named as running.
    /// </summary>
    private void EvaluatePromptingInformations (PromptType type, PromptEditorOptions opts) {
      if((string)Application.GetSystemVariable("CMDNAMES") == string.Empty) {
        return;
      }
      var prmpt_info = new PromptInfo(type, opts);

      atv_prompts.Push(prmpt_info);

      // Only the first pending prompt flushes the previous result. A prompt opened while another
      // is pending leaves the log untouched.
      if(atv_prompts.Count == 1) {
        EvalPreviousResult(prmpt_info.Msg);
      }
      last_prompt = prmpt_info.Msg;
      last_point = (Point3d)Application.GetSystemVariable("LASTPOINT");
      last_angle = (double)Application.GetSystemVariable("LASTANGLE");
    }

    #endregion

    #region PROMPT RESULT HANDLERS

    /// <summary>
    /// Every result pops one pending prompt, but the result is kept only when that pop empties the
    /// stack, that is, for the outermost prompt. Results of inner prompts are discarded.
    /// </summary>
    private void EvaluatePromptResults (PromptResult result) {
      if(atv_prompts.Count == 0) {
        return;
      }

      var prmpt_info = atv_prompts.Pop();

      if(atv_prompts.Count != 0) {
        return;
      }
      prmpt_info.Result = result;
      promptResult = prmpt_info;
    }
    #endregion

    /// <summary>
    /// Appends at most one entry to the top command. Nothing happens before the command's first
    /// prompt, and a pending implied selection takes precedence over the prompt result.
    /// </summary>
    private void EvalPreviousResult (string current_msg) {
      if(last_prompt == null) {
        return;
      }

      if(implied) {
        UpdateCommandDetailsLog(CmdMonitoring.Properties.Output.Default.Implied);
        implied = false;
        return;
      }

      bool cond1 = !dragging;
      bool cond2 = last_point != (Point3d)Application.GetSystemVariable("LASTPOINT");
      bool cond3 = last_angle != (double)Application.GetSystemVariable("LASTANGLE");
      bool cond4 = last_prompt != current_msg;

      // When not dragging, cond1 alone is enough, so the result is always written. While dragging,
      // it is written only if the point or angle system variable moved or the prompt message
      // changed.
      if((cond1 || cond2 || cond3 || cond4)) {
        UpdateCommandDetailsLog(PromptResultAnalyzer.Evaluate(promptResult));
      }
    }
    #endregion

    /// <summary>
    /// Command is a struct and Peek would return a copy, so the top entry is popped, edited and
    /// pushed back for the change to persist. With no running command the value is dropped.
    /// </summary>
    private void UpdateCommandDetailsLog (string value) {
      if(activeCommands.Count == 0) {
        return;
      }

      var cmd = activeCommands.Pop();
      cmd.Details += value;
      activeCommands.Push(cmd);
    }

    private bool IsAllowedCmd (int atv_type) {
      // Exact string match against a comma-separated list. The default "1" accepts only CMDACTIVE
      // 1, and a list written as "1, 2" would not match 2 because of the leading space.
      return CmdMonitoring.Properties.Monitoring.Default.AllowedCmd.Split(',').Contains(atv_type.ToString());
    }

    #region SELECTION EVENTS
    /// <summary>
    /// Selection prompts do not use the prompt stacks. They only bracket the log with the
    /// BeginSelect and EndSelect markers, "&lt;" and "&gt;" by default.
    /// </summary>
    private void Ed_PromptingForSelection (object sender, PromptSelectionOptionsEventArgs e) {
      UpdateCommandDetailsLog(CmdMonitoring.Properties.Output.Default.BeginSelect);
    }

    private void Ed_SelectionRemoved (object sender, SelectionRemovedEventArgs e) {
    }

    private void Ed_SelectionAdded (object sender, SelectionAddedEventArgs e) {
    }

    private void Ed_PromptedForSelection (object sender, PromptSelectionResultEventArgs e) {
      UpdateCommandDetailsLog(CmdMonitoring.Properties.Output.Default.EndSelect);
    }
    #endregion

    #region PROMPTING EVENTS
    private void Ed_PromptingForDistance (object sender, PromptDistanceOptionsEventArgs e) {
      EvaluatePromptingInformations(PromptType.Distance, e.Options);
    }

    private void Ed_PromptingForPoint (object sender, PromptPointOptionsEventArgs e) {
      EvaluatePromptingInformations(PromptType.Point, e.Options);
    }

    private void Ed_PromptingForString (object sender, PromptStringOptionsEventArgs e) {
      EvaluatePromptingInformations(PromptType.String, e.Options);
    }

    private void Ed_PromptingForKeyword (object sender, PromptKeywordOptionsEventArgs e) {
      EvaluatePromptingInformations(PromptType.KeyWord, e.Options);
    }

    private void Ed_PromptingForNestedEntity (object sender, PromptNestedEntityOptionsEventArgs e) {
      EvaluatePromptingInformations(PromptType.NestedEntity, e.Options);
    }

    private void Ed_PromptingForEntity (object sender, PromptEntityOptionsEventArgs e) {
      EvaluatePromptingInformations(PromptType.Entity, e.Options);
    }

    private void Ed_PromptingForDouble (object sender, PromptDoubleOptionsEventArgs e) {
      EvaluatePromptingInformations(PromptType.Double, e.Options);
    }

    private void Ed_PromptingForCorner (object sender, PromptPointOptionsEventArgs e) {
      EvaluatePromptingInformations(PromptType.Corner, e.Options);
    }

    private void Ed_PromptingForAngle (object sender, PromptAngleOptionsEventArgs e) {
      EvaluatePromptingInformations(PromptType.Angle, e.Options);
    }

    private void Ed_PromptingForInteger (object sender, PromptIntegerOptionsEventArgs e) {
      EvaluatePromptingInformations(PromptType.Integer, e.Options);
    }
    #endregion

    #region PROMPTED EVENTS
    private void Ed_PromptedForPoint (object sender, PromptPointResultEventArgs e) {
      EvaluatePromptResults(e.Result);
    }

    private void Ed_PromptedForDistance (object sender, PromptDoubleResultEventArgs e) {
      EvaluatePromptResults(e.Result);
    }

    private void Ed_PromptedForString (object sender, PromptStringResultEventArgs e) {
      EvaluatePromptResults(e.Result);
    }

    private void Ed_PromptedForKeyword (object sender, PromptStringResultEventArgs e) {
      EvaluatePromptResults(e.Result);
    }

    private void Ed_PromptedForNestedEntity (object sender, PromptNestedEntityResultEventArgs e) {
      EvaluatePromptResults(e.Result);
    }

    private void Ed_PromptedForEntity (object sender, PromptEntityResultEventArgs e) {
      EvaluatePromptResults(e.Result);
    }

    private void Ed_PromptedForDouble (object sender, PromptDoubleResultEventArgs e) {
      EvaluatePromptResults(e.Result);
    }

    private void Ed_PromptedForCorner (object sender, PromptPointResultEventArgs e) {
      EvaluatePromptResults(e.Result);
    }

    private void Ed_PromptedForAngle (object sender, PromptDoubleResultEventArgs e) {
      EvaluatePromptResults(e.Result);
    }

    private void Ed_PromptedForInteger (object sender, PromptIntegerResultEventArgs e) {
      EvaluatePromptResults(e.Result);
    }
    #endregion
  }

  /// <summary>
  /// A value type: every copy in the stack, the event args or a caller's variable has its own
  /// Details string.
  /// </summary>
  public struct Command {
    public string Name;
    public int AtvType;
    public string Details {
      internal get;
      set;
    }

    internal Command (string name, int atv_type, string details) {
      Name = name;
      AtvType = atv_type;
      Details = details;
    }

    /// <summary>
    /// Moves the end-selection marker after a following Enter or Implied marker. With the defaults,
    /// "[1]MOVE:&lt;&gt;[Enter]" becomes "[1]MOVE:&lt;[Enter]&gt;".
    /// </summary>
    public string EvaluatedDetails () {
      return Details
            .Replace($"{CmdMonitoring.Properties.Output.Default.EndSelect}{CmdMonitoring.Properties.Output.Default.Enter}",
            $"{CmdMonitoring.Properties.Output.Default.Enter}{CmdMonitoring.Properties.Output.Default.EndSelect}")

            .Replace($"{CmdMonitoring.Properties.Output.Default.EndSelect}{CmdMonitoring.Properties.Output.Default.Implied}",
            $"{CmdMonitoring.Properties.Output.Default.Implied}{CmdMonitoring.Properties.Output.Default.EndSelect}");
    }
  }

  /// <summary>
  /// A value type: popping one from a stack and setting Result changes only that copy, which
  /// EvaluatePromptResults then stores in promptResult.
  /// </summary>
  internal struct PromptInfo {
    internal PromptEditorOptions Options;
    internal PromptType PromptType;
    internal string[] KWs;
    internal string Msg;
    internal PromptResult Result;

    internal string TypeCode {
      // Takes the last digit of the enum value written in hexadecimal. A value of 3 gives "3", and
      // so does 19, which is 13 in hex.
      get { return $"{PromptType.ToString("x").Last()}"; }
    }

    internal bool IsDefaultEntered {
      // True when the message contains both "<" and ">", as in "Specify radius <1.0>".
      get { return Msg.Contains("<") && Msg.Contains(">"); }
    }

    internal PromptInfo (PromptType promptType,
        PromptEditorOptions opts,
        PromptResult res = null) {
      // Stores only the global names of the keywords. The message is trimmed, and Result stays
      // null until an outermost prompt is answered.
      var kws = new List<string>();
      foreach(Keyword kw in opts.Keywords) {
        kws.Add(kw.GlobalName);
      }

      PromptType = promptType;
      this.Options = opts;
      this.KWs = kws.ToArray();
      this.Msg = opts.Message.Trim();
      this.Result = res;
    }
  }


}

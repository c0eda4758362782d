using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using ReactiveUI;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This class implements the <see cref="ICommandLine"/> for the commandline view model
    /// </summary>
    public class CommandLineViewModel : ReactiveObject, ICommandLine
    {
        private ICommandLineControl<ICustomControl> control;
        private string mPrompt;
        private ICommandLineCommand mCommand;
        private bool mIsCurrent;
        private readonly ObservableAsPropertyHelper<string> result;

        /// <summary>
        /// Gets the list of <see cref="IKeyword"/> within toggle groups
        /// Keywords within toggle group form the right part of the view model as per TPD User Interface List
        /// </summary>
        public IList<IKeywordGroup> KeywordToggleGroups { get; }

        /// <summary>
        /// Gets the list of <see cref="IKeyword"/> while are not keyword groups, or toggles
        /// Keywords within this list form the central control of the view model as per TPD User Interface List
        /// </summary>
        public IList<IKeywordGroup> KeywordGroups { get; }

        /// <summary>
        /// Gets the list of <see cref="IKeyword"/> shortcut keys which are not visible on the view
        /// Keywords which are not visible form the left control of the view model as per TPD Guide for userinterface list
        /// </summary>
        public IList<IKeywordGroup> TransparentCommands { get; }

        /// <summary>
        /// Default Keyword
        /// </summary>
        public IKeyword DefaultKeyword { get; }

        /// <summary>
        /// Creates an empty <see cref="CommandLineViewModel"/>.
        /// </summary>
        public CommandLineViewModel()
        {
        }

        /// <summary>
        /// Implements a constructor for <see cref="ICommandLine"/>
        ///
        /// </summary>
        /// <param name="command"><see cref="IKeyword"/></param>
        /// <param name="prompt"><see cref="Keyword"/> prompt</param>
        /// <param name="control"><see cref="ICommandLineControl{TControl}"/>is an interface with current keyword help text and unhandled prompt</param>
        /// <param name="isCurrent">boolean to validate whether control is current or not</param>
        public CommandLineViewModel(ICommandLineCommand command, string prompt, ICommandLineControl<ICustomControl> control, bool isCurrent = true)
        {
            this.control = control;
            Command = command;
            Prompt = prompt;
            IsCurrent = isCurrent;

            if (control != null)
            {
                var keywordGroups = control.KeywordObservable.KeywordGroups;
                TransparentCommands = keywordGroups
                    .Where(x => x.Keywords[0].ShortcutKey.StartsWith("`"))
                    .Select(a => new KeywordGroupViewModel(a, control))
                    .Cast<IKeywordGroup>()
                    .ToList();
                KeywordGroups = keywordGroups
                    .Where(x => x.Keywords[0].ShortcutKey.StartsWith("^") == false)
                    .Where(x => x.IsToggleGroup == false)
                    .Select(a => new KeywordGroupViewModel(a, control))
                    .Cast<IKeywordGroup>()
                    .ToList();
                KeywordToggleGroups = keywordGroups
                    .Where(x => x.Keywords[0].ShortcutKey.StartsWith("~") == false)
                    .Where(x => x.IsToggleGroup)
                    .Select(a => new KeywordGroupViewModel(a, control))
                    .Cast<IKeywordGroup>()
                    .ToList();
                DefaultKeyword = control.KeywordObservable.DefaultKeyword == null ? null : new KeywordViewModel(control.KeywordObservable.DefaultKeyword, control, false, false);
                FormattedPrompt = prompt;
            }

            this.WhenAnyValue(x => x.IsCurrent)
                .DistinctUntilChanged()
                .Where(x => x == false)
                .Select(a => this.control?.ResultTextFunc.Invoke())
                .Take(1)
                .ToProperty(this, x => x.Result, out result);
        }

        /// <summary>Gets command.</summary>
        /// <value>command</value>
        public ICommandLineCommand Command
        {
            get { return mCommand; }
            set { this.RaiseAndSetIfChanged(ref mCommand, value); }
        }

        /// <summary>Gets the control for ICommandLinecontrol.</summary>
        /// <value>control.</value>
        public ICommandLineControl<ICustomControl> Control
        {
            get { return control; }
            set { this.RaiseAndSetIfChanged(ref control, value); }
        }

        /// <summary>Prompt.</summary>
        public string Prompt
        {
            get { return mPrompt; }
            set { this.RaiseAndSetIfChanged(ref mPrompt, value); }
        }

        /// <summary>Gets Prompt.</summary>
        public string FormattedPrompt { get; private set; }

        /// <summary>Gets a value indicating whether the object IsCurrent.</summary>
        /// <value>
        ///   <c>true</c> if this object IsCurrent; otherwise, <c>false</c>.</value>
        public bool IsCurrent
        {
            get { return mIsCurrent; }
            set { this.RaiseAndSetIfChanged(ref mIsCurrent, value); }
        }

        /// <summary>
        /// Result
        /// </summary>
        public string Result
        {
            get { return result.Value; }
        }

        public bool DisableOtherCommand { get; set; }
    }
}

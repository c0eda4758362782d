using System;
using Moq;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.UI;

namespace Brimeto.Sdk.UI.Testing
{
	/// <summary>
	/// Hands out command-line controls backed by fakes. It tracks the latest text box as the focus
	/// target and runs every collected unload action on Dispose.
	/// </summary>
	public class CommandLineControlService : ICommandLineControlService, IDisposable
    {
		private readonly IClientSupport m_Support;
		private IFocusable m_Focusable;
		private Action m_UnloadAllControls;

		public ITextBoxAdapter CurrentTextBoxAdapter { get; private set; }
		/// <summary>
		/// Requires a prior GetControl call, because m_Focusable is null until then.
		/// </summary>
		public void GetFocus()
		{
			m_Focusable.OnGotFocusAction?.Invoke();
		}

		public void RemoveFocus()
		{
			m_Focusable.OnLostFocusAction?.Invoke();
		}

		private readonly UiElementFocusManager m_Manager = new UiElementFocusManager();

		#region Constructor(s)

		/// <summary>
		///     Constructor.
		/// </summary>
		public CommandLineControlService(IClientSupport support)
		{
			m_Support = support;
		}

		#endregion

        #region 

        /// <summary>
        ///     Get the command line interface for a control, for the control that's requested.
        ///     Do NOT dispose this object; the software using it will handle the lifetime for you.
        /// </summary>
		public ICommandLineControl<TControlTypeRequested> GetControl<TControlTypeRequested>(Action nextControlAction) where TControlTypeRequested : class, ICustomControl
        {
	        var loadedAndUnloadedFake = new LoadedAndUnloadedFake();

            CurrentTextBoxAdapter = new TextBoxFake(m_Manager);
            var validate = Mock.Of<IValidate>();
            var iconAdapter = Mock.Of<IShowHideMyIcon>();
	        var displayStatusAdapter = new DisplayStatusFake();
            // Focus calls target only the most recently created text box. Each call to GetControl
            // replaces the previous focus target.
            m_Focusable = CurrentTextBoxAdapter;
            var commandLine = new CommandLineControlController<TControlTypeRequested>(null, CurrentTextBoxAdapter, loadedAndUnloadedFake, iconAdapter, m_Focusable, displayStatusAdapter, Mock.Of<IPictureBoxAdapter>(), validate, nextControlAction: nextControlAction ?? (() => { }), m_Support);

			// Loading is simulated immediately. The unload handler is then collected so that
			// Dispose can run it for every control created.
			loadedAndUnloadedFake.LoadedAction?.Invoke();
			if (loadedAndUnloadedFake.UnloadedAction != null) m_UnloadAllControls += loadedAndUnloadedFake.UnloadedAction;
            return commandLine;
        }

        /// <summary>
        ///     Clean up anything that's not properly unloaded.
        /// </summary>
        public void Dispose()
        {
            // Runs every collected unload action in the order the controls were created. This does
            // nothing if no control registered an unload action.
            m_UnloadAllControls?.Invoke();
        }

        #endregion
    }
}

/*
 * Bindable menu entry with a header, an optional command and an optional list of sub-items. Each
 * setter raises a change notification only when the new value differs from the old one.
 */
using System.Collections.Generic;
using System.Reactive;
using ReactiveUI;

namespace Brimeto.Sdk.UI
{
    public class MenuItemViewModel : ReactiveObject
    {
        private List<MenuItemViewModel>? _subMenus;
        private ReactiveCommand<Unit, Unit>? _command;
        private string? _header;

        public List<MenuItemViewModel>? KeywordMenuItemViewModels

        {
            get => _subMenus;
            private set => this.RaiseAndSetIfChanged(ref _subMenus, value);
        }

        /// <summary>
        /// The command the data context of the view bound to the View
        /// </summary>
        public ReactiveCommand<Unit, Unit>? Command
        {
            get => _command;
            set => this.RaiseAndSetIfChanged(ref _command, value);
        }

        /// <summary>
        /// Header and command are assigned through their setters, so construction goes through the
        /// same change notification path; the command defaults to null.
        /// </summary>
        public MenuItemViewModel(string header, ReactiveCommand<Unit, Unit>? command = null)
        {
            Header = header;
            Command = command;
        }


        public string? Header
        {
            get => _header;
            set => this.RaiseAndSetIfChanged(ref _header, value);
        }
    }
}

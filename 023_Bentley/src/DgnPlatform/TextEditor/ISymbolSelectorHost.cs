/*
 * Contract a symbol selector's host fulfils: filling a supplied list with available fonts, and
 * giving the icon size, model and native window handle.
 */
using System.Collections.Generic;
using System.Windows.Threading;
using Microsoft.Win32;

using Bentley.UI.InteropHelpers;
using Bentley.UI.Controls;

namespace Bentley.DgnPlatform.TextEditor
    {
    public interface ISymbolSelectorHost
        {
        void PopulateAvailableFonts(IList<DgnFontHolder> fontList);

        uint GetUIIconSize();

        unsafe DgnModel* GetDgnModelR();

        unsafe HWND__* GetWindowHandle();
        };
    }

/*
 * Declares a tree node for the named view UI that holds a raw pointer to a NamedView and its
 * NamedViewPanel.
 */
using System.Windows.Forms;

using Bentley.UI;
using Bentley.MstnPlatformNET;
using Bentley.Interop.MstnPlatformNET;
using Bentley.DgnPlatform;
using Bentley.Exceptions;
using Bentley.DgnPlatform.Elements;

namespace Bentley.DgnPlatform
    {
    partial class NamedViewTreeNode : UIPanelTreeNode
        {
        unsafe private NamedView*    m_namedView;
        private NamedViewPanel  m_panel;
        };
    }

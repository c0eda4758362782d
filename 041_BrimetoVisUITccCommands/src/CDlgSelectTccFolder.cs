/*
 * Shows a dialog for picking a folder in one TCC filespace, loading the folder tree lazily and
 * letting the user create, rename and delete folders in place. On load it logs in through
 * CTccConnection, adds a root node, fetches its children, then walks and expands the path given to
 * the constructor so that folder starts selected. Each folder node keeps a single "-" placeholder
 * child until its children are fetched; _HasNodeBeenLoaded tests for that placeholder and
 * _LoadFolder replaces it with the real subfolders. Ending a label edit on a node tagged "!new!"
 * creates the folder on the server; any other edit renames it. After OK, m_sSelectedFolder holds
 * the chosen node's path and ProfileGuid the login profile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Brimeto.Vis.Model;
using Brimeto.Vis.UI.Core;
using Brimeto.Vce.Services.Tcc;
using Brimeto.Vce.UI.Controls;

namespace Brimeto.Vis.UI.TccCommands
{
  public class CDlgSelectTccFolder : System.Windows.Forms.Form
  {
    #region Construction / Destruction
    /// <summary>
    /// Passes Guid.Empty as the suggested login profile.
    /// </summary>
    public CDlgSelectTccFolder(String sFilespaceID, String sFilespaceName, String sSelectedFolder) : this(sFilespaceID, sFilespaceName, sSelectedFolder, Guid.Empty)
    {
    }

    public CDlgSelectTccFolder(String sFilespaceID, String sFilespaceName, String sSelectedFolder, Guid suggestedGuid)
    {
      m_sFilespaceID = sFilespaceID;
      m_ProfileGuid = suggestedGuid;

      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // The caption set by InitializeComponent is used as a format string, with the filespace name
      // as argument 0.
      this.Text = String.Format(this.Text, sFilespaceName);

      //
      // TreeView images.
      //
      m_oFolderTree.ImageList = m_oImageList;

      m_oFolderTree.AfterLabelEdit += new NodeLabelEditEventHandler(_OnAfterLabelEdit);
      m_oFolderTree.MouseDown += new MouseEventHandler(_OnMouseDownFolderTree);
      m_oFolderTree.ContextMenu = this._BuildContextMenu();
      m_oFolderTree.KeyDown += new KeyEventHandler(this._OnTreeKeyDown);
      m_oFolderTree.BeforeExpand += new TreeViewCancelEventHandler(this._OnBeforeExpandFolder);

      // OnLoad walks and selects this path once the root is loaded, and _OnButtonOK overwrites it
      // with the user's choice.
      m_sSelectedFolder = sSelectedFolder;
    }
    #endregion

    /// <summary>
    /// Holds the suggested profile until OnLoad replaces it with the non-empty GUID returned by
    /// LoginIfNecessary.
    /// </summary>
    public Guid ProfileGuid
    {
      get
      {
        return m_ProfileGuid;
      }
    }

    #region Event handler implementation

    protected virtual void _OnTreeKeyDown(Object sender, KeyEventArgs e)
    {
      // The Delete key reuses the context-menu handler, which reads only SelectedNode and so
      // ignores the null sender and args.
      if (e.KeyCode == System.Windows.Forms.Keys.Delete)
      {
        this._OnContextMenuDelete(null, null);
      }
    }

    /// <summary>
    /// A right-click first selects the node under the pointer, so the context-menu commands, which
    /// act on SelectedNode, target the clicked folder. Clicks on empty space leave the selection
    /// unchanged.
    /// </summary>
    protected virtual void _OnMouseDownFolderTree(Object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Right)
      {
        return;
      }

      TreeNode oNode = _GetNodeUnderMouseCursor();
      if (oNode == null)
      {
        return;
      }

      m_oFolderTree.SelectedNode = oNode;
    }

    /// <summary>
    /// A MenuItem whose text is "-" is drawn as a separator. All item labels come from the assembly
    /// resources.
    /// </summary>
    protected virtual ContextMenu _BuildContextMenu()
    {
      ContextMenu oResult = new ContextMenu();

      String sText = AssemblyContext.GetResourceString("tcc.selectDlg.contextMenu.new", true);
      oResult.MenuItems.Add(new MenuItem(sText, new EventHandler(this._OnContextMenuNewFolder)));

      oResult.MenuItems.Add(new MenuItem("-"));

      sText = AssemblyContext.GetResourceString("tcc.selectDlg.contextMenu.rename", true);
      oResult.MenuItems.Add(new MenuItem(sText, new EventHandler(this._OnContextMenuRename)));

      sText = AssemblyContext.GetResourceString("tcc.selectDlg.contextMenu.delete", true);
      oResult.MenuItems.Add(new MenuItem(sText, new EventHandler(this._OnContextMenuDelete)));

      oResult.MenuItems.Add(new MenuItem("-"));

      sText = AssemblyContext.GetResourceString("tcc.selectDlg.contextMenu.refresh", true);
      oResult.MenuItems.Add(new MenuItem(sText));

      return oResult;
    }

    protected virtual void _OnContextMenuNewFolder(Object sender, EventArgs e)
    {
      TreeNode oParent = m_oFolderTree.SelectedNode;
      if (oParent == null)
      {
        return;
      }

      this._StartCreateNewNode(oParent);
    }

    protected virtual void _OnContextMenuRename(Object sender, EventArgs e)
    {
      if (m_oFolderTree.SelectedNode == null)
      {
        return;
      }

      m_oFolderTree.SelectedNode.BeginEdit();
    }

    protected virtual void _OnContextMenuDelete(Object sender, EventArgs e)
    {
      TreeNode oNode = m_oFolderTree.SelectedNode;
      if (oNode == null)
      {
        return;
      }

      // Only an OK answer goes on; any other answer leaves both the server and the tree unchanged.
      if (VceMessageBox.ShowQuestion(this, String.Format(AssemblyContext.GetResourceString("tcc.selectDlg.treeView.deleteQuestion", true), oNode.Text)) != DialogResult.OK)
      {
        return;
      }

      String sPath = this._GetPathFromNode(oNode);

      CResult oResult = CTccConnection.Get().DeleteFolder(m_sFilespaceID, sPath);
      if (oResult.Failed())
      {
        VceMessageBox.ShowError(this, oResult.m_sError);
        return;
      }

      // The parent is selected before the node is removed, so the tree keeps a valid selection.
      m_oFolderTree.SelectedNode = oNode.Parent;
      oNode.Remove();
    }

    protected virtual TreeNode _GetNodeUnderMouseCursor()
    {
      // Converts the current screen cursor position to tree coordinates instead of using the event
      // coordinates; returns null over empty space.
      return m_oFolderTree.GetNodeAt(m_oFolderTree.PointToClient(System.Windows.Forms.Cursor.Position));
    }

    protected virtual void _StartCreateNewNode(TreeNode oNodeParent)
    {
      if (oNodeParent == null)
      {
        return;
      }

      // An unloaded parent is filled first. Otherwise the new node would sit beside the "-"
      // placeholder, _HasNodeBeenLoaded would then report the parent as loaded, and its real
      // subfolders would never be fetched.
      if (_HasNodeBeenLoaded(oNodeParent) == false)
      {
        using (CWaitCursor oWaitCursor = new CWaitCursor())
        {
          CResult oResult = this._LoadFolder(this.
            _GetPathFromNode(oNodeParent), oNodeParent);
          if (oResult.Failed())
          {
            oWaitCursor.Clear();
            VceMessageBox.ShowError(this, oResult.m_sError);
            return;
          }
        }
      }

      string sDefaultName = AssemblyContext.GetResourceString("tcc.selectDlg.contextMenu.defaultNewFolderName", true);
      // The "!new!" tag marks a folder that does not exist on the server yet. The node gets no
      // placeholder, so _HasNodeBeenLoaded treats it as loaded and expanding it never queries the
      // server.
      TreeNode oNode = _AddFolderToTree(sDefaultName, oNodeParent, false, "!new!");
      m_oFolderTree.SelectedNode = oNode;
      oNode.BeginEdit();
    }

    protected virtual void _OnBeforeExpandFolder(Object sender, TreeViewCancelEventArgs e)
    {
      // Nodes that are already filled expand without a server call.
      if (this._HasNodeBeenLoaded(e.Node))
      {
        return;
      }

      using (CWaitCursor oWaitCursor = new CWaitCursor())
      {
        CResult oResult = this._LoadFolder(_GetPathFromNode(e.Node), e.Node);
        if (oResult.Failed())
        {
          oWaitCursor.Clear();
          VceMessageBox.ShowError(this, oResult.m_sError);
          // A load failure sets DialogResult to Cancel, which closes the form when it is shown
          // with ShowDialog.
          DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
      }
    }

    /// <summary>
    /// A node counts as unloaded only while its single child is the "-" placeholder. Example: a
    /// fresh folder node has Nodes = ["-"] and returns false; after _LoadFolder adds two subfolders
    /// it returns true. A node with zero children also returns true.
    /// </summary>
    protected Boolean _HasNodeBeenLoaded(TreeNode oNode)
    {
      if (
           (oNode.Nodes.Count == 1)
        && (oNode.Nodes[0].Text == "-")
        )
      {
        return false;
      }

      return true;
    }

    protected override void OnLoad(EventArgs e)
    {
      try
      {
        base.OnLoad(e);

        // Returns Guid.Empty when no login happened; in that case the dialog is cancelled before
        // any tree is built.
        Guid oProfileGuid = CTccConnection.Get().LoginIfNecessary(this, m_ProfileGuid);
        if (oProfileGuid == Guid.Empty)
        {
          DialogResult = DialogResult.Cancel;
          return;
        }

        m_ProfileGuid = oProfileGuid;

        using (CWaitCursor oWaitCursor = new CWaitCursor())
        {
          // The root gets the "<root>" label, a placeholder child and a null tag; _GetPathFromNode
          // checks for a path that starts with this label.
          TreeNode oNode = this._AddFolderToTree("<root>", null, true, null);

          CResult oResult = this._LoadFolder(_GetPathFromNode(oNode), oNode);
          // Load errors show a message but leave the dialog open with whatever tree has been
          // built.
          if (oResult.Failed())
          {
            oWaitCursor.Clear();
            VceMessageBox.ShowError(this, oResult.m_sError);
            return;
          }

          oNode.Expand();
          // If walking m_sSelectedFolder fails part-way, the deepest folder found stays selected.
          oResult = this._LoadAndSelectFolder(m_sSelectedFolder, oNode);
          if (oResult.Failed())
          {
            oWaitCursor.Clear();
            VceMessageBox.ShowError(this, oResult.m_sError);
            return;
          }
        }
      }
      catch (System.Exception oException)
      {
        // Exceptions from login or loading are reported but do not close the dialog.
        VceMessageBox.ShowError(this, oException.Message);
      }
    }

    /// <summary>
    /// Example: a cleaned path such as "\Projects\Alpha" splits into "", "Projects" and "Alpha".
    /// The empty part is skipped; "Projects" is matched under oNode, loaded and expanded; "Alpha"
    /// is handled the same way and ends up selected.
    /// </summary>
    protected virtual CResult _LoadAndSelectFolder(String sFolderPath, TreeNode oNode)
    {
      try
      {
        String sCleanPath = CTccPath.Clean(sFolderPath, true);

        String[] aFolderParts = sCleanPath.Split(new char[] { '\\' });
        for (int i = 0; i < aFolderParts.Length; ++i)
        {
          String sPart = aFolderParts[i];
          if (String.IsNullOrEmpty(sPart))
          {
            continue;
          }

          TreeNode oChild = _FindNodeByName(sPart, oNode);
          if (oChild == null)
          {
            m_oFolderTree.SelectedNode = oNode;
            // The message names the caller's path as given, not the cleaned one.
            return new CResult(WINERROR.ERROR_FILE_NOT_FOUND, String.Format(AssemblyContext.GetResourceString("tcc.selectDlg.errorFolderNotFound", true), sFolderPath));
          }

          oNode = oChild;
          // Each matched level is loaded before the loop descends, so _FindNodeByName sees real
          // children on the next pass.
          CResult oResult = _LoadFolder(_GetPathFromNode(oNode), oNode);
          if (oResult.Failed())
          {
            m_oFolderTree.SelectedNode = oNode;
            return oResult;
          }

          oNode.Expand();
          continue;
        }

        m_oFolderTree.SelectedNode = oNode;

        return CResult.Success;
      }
      catch (System.Exception oException)
      {
        return CResult.FromException(oException);
      }
    }

    protected virtual TreeNode _FindNodeByName(String sFolder, TreeNode oNodeParent)
    {
      // The match ignores case and the first match wins; returns null when no child matches.
      foreach (TreeNode oNode in oNodeParent.Nodes)
      {
        if (String.Compare(oNode.Text, sFolder, true) == 0)
        {
          return oNode;
        }
      }

      return null;
    }

    protected virtual TreeNode _AddFolderToTree(String sFolderName, TreeNode oParentNode, Boolean bAddChildPlaceholder, object oItemData)
    {
      TreeNode oResult = null;

      if (oParentNode == null)
      {
        // Each node gets a fresh GUID string as its key, so duplicate folder names never share a
        // key. Image index 0 is the "folder.png" entry of m_oImageList.
        oResult = m_oFolderTree.Nodes.Add(Guid.NewGuid().ToString(), sFolderName, 0);
      }
      else
      {
        oResult = oParentNode.Nodes.Add(Guid.NewGuid().ToString(), sFolderName, 0);
      }

      if (bAddChildPlaceholder)
      {
        // The placeholder makes the tree show an expand button and marks the node as unloaded.
        oResult.Nodes.Add("-");
      }

      // The tag is null for folders read from the server and "!new!" for a node waiting to be
      // created.
      oResult.Tag = oItemData;

      return oResult;
    }

    protected virtual CResult _LoadFolder(String sFolder, TreeNode oNode)
    {
      try
      {
        // A node that is already loaded returns success without a server call.
        if (_HasNodeBeenLoaded(oNode) == true)
        {
          return CResult.Success;
        }

        List<FileEntry> pList = null;

        CResult oResult = CTccConnection.Get().GetFileList(m_sFilespaceID, sFolder, out pList);
        if (oResult.Failed())
        {
          return oResult;
        }

        // Children, the placeholder included, are cleared only after the list arrives, so a failed
        // fetch leaves the placeholder in place and a later call retries.
        oNode.Nodes.Clear();

        foreach (FileEntry oEntry in pList)
        {
          // Files are skipped, and each folder gets its own placeholder so it loads on first
          // expand.
          if (oEntry.IsFolder == false)
          {
            continue;
          }

          _AddFolderToTree(oEntry.FileName, oNode, true, null);
        }

        return CResult.Success;
      }
      catch (System.Exception oException)
      {
        return CResult.FromException(oException);
      }
    }

    protected virtual void _OnButtonOK(Object sender, EventArgs e)
    {
      TreeNode oNode = m_oFolderTree.SelectedNode;
      if (oNode == null)
      {
        VceMessageBox.ShowError(AssemblyContext.GetResourceString("tcc.selectDlg.noFolderSelected", true));
        // None keeps the form open and overrides the OK result that the button sets.
        DialogResult = System.Windows.Forms.DialogResult.None;
        return;
      }

      // Callers read the chosen folder from this public field once the dialog returns.
      m_sSelectedFolder = this._GetPathFromNode(oNode);
    }

    protected virtual String _GetPathFromNode(TreeNode oNode)
    {
      // FullPath joins node labels with the tree's PathSeparator. The result always ends with a
      // backslash.
      String sResult = oNode.FullPath;
      if (sResult.StartsWith(@"<root>") == true)
      {
        sResult = sResult.Substring(1);
      }

      if (sResult.EndsWith(@"\") == false)
      {
        sResult = sResult + @"\";
      }

      return sResult;
    }

    protected virtual void _OnButtonNewFolder(Object sender, EventArgs e)
    {
      TreeNode oNode = m_oFolderTree.SelectedNode;
      if (oNode == null)
      {
        return;
      }

      this._StartCreateNewNode(oNode);
    }

    protected virtual void _OnAfterLabelEdit(Object sender, NodeLabelEditEventArgs e)
    {
      using (CWaitCursor oCursor = new CWaitCursor())
      {
        // A null Label means the edit ended without a new name; the node is removed and its parent
        // selected.
        if (e.Label == null)
        {
          m_oFolderTree.SelectedNode = e.Node.Parent;
          e.Node.Remove();
          return;
        }

        // During this event the node's Text still holds the old label, so this is the current
        // path. Trailing backslashes are trimmed so that GetDirectoryName yields its parent.
        String sTargetPath = this._GetPathFromNode(e.Node);
        sTargetPath = sTargetPath.TrimEnd(@"\".ToCharArray());

        String sCurrentPath = e.Node.Tag as String;

        // The new path is the parent directory plus the typed label, passed through
        // CTccPath.Clean.
        String sNewPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(sTargetPath), e.Label);
        sNewPath = CTccPath.Clean(sNewPath, true);
        if (sCurrentPath != null)
        {
          if (String.Compare(sCurrentPath, "!new!") == 0)
          {
            // If creation fails, the node is removed, since no server folder backs it.
            CResult oResult = CTccConnection.Get().CreateFolder(m_sFilespaceID, sNewPath);
            if (oResult.Failed())
            {
              m_oFolderTree.SelectedNode = e.Node.Parent;
              VceMessageBox.ShowError(this, oResult.m_sError);

              e.Node.Remove();
              return;
            }

            // Clearing the tag turns any later edit of this node into a rename.
            e.Node.Tag = null;
            return;
          }
        }

        // An existing folder is renamed from the old path to the new one. On failure, CancelEdit
        // puts back the old label.
        CResult oCommandResult = CTccConnection.Get().RenameFolder(m_sFilespaceID, sTargetPath, sNewPath);
        if (oCommandResult.Failed())
        {
          e.CancelEdit = true;
          VceMessageBox.ShowError(this, oCommandResult.m_sError);

          return;
        }

        e.Node.Tag = null;
      }
    }
    #endregion

    #region Helpers
    protected override void Dispose(Boolean disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// OK and Cancel carry DialogResult values and serve as AcceptButton and CancelButton.
    /// LabelEdit turns on inline naming, and the "|" PathSeparator shapes the FullPath that
    /// _GetPathFromNode reads.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDlgSelectTccFolder));
      this.m_oButtonOK = new System.Windows.Forms.Button();
      this.m_oButtonCancel = new System.Windows.Forms.Button();
      this.m_oFolderTree = new System.Windows.Forms.TreeView();
      this.m_lblSelectFolder = new System.Windows.Forms.Label();
      this.m_oImageList = new System.Windows.Forms.ImageList(this.components);
      this.m_oButtonNewFolder = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // m_oButtonOK
      // 
      resources.ApplyResources(this.m_oButtonOK, "m_oButtonOK");
      this.m_oButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.m_oButtonOK.Name = "m_oButtonOK";
      this.m_oButtonOK.UseVisualStyleBackColor = true;
      this.m_oButtonOK.Click += new System.EventHandler(this._OnButtonOK);
      // 
      // m_oButtonCancel
      // 
      resources.ApplyResources(this.m_oButtonCancel, "m_oButtonCancel");
      this.m_oButtonCancel.CausesValidation = false;
      this.m_oButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.m_oButtonCancel.Name = "m_oButtonCancel";
      this.m_oButtonCancel.UseVisualStyleBackColor = true;
      // 
      // m_oFolderTree
      // 
      this.m_oFolderTree.HideSelection = false;
      resources.ApplyResources(this.m_oFolderTree, "m_oFolderTree");
      this.m_oFolderTree.HotTracking = true;
      this.m_oFolderTree.LabelEdit = true;
      this.m_oFolderTree.Name = "m_oFolderTree";
      this.m_oFolderTree.PathSeparator = "|";
      // 
      // m_lblSelectFolder
      // 
      resources.ApplyResources(this.m_lblSelectFolder, "m_lblSelectFolder");
      this.m_lblSelectFolder.Name = "m_lblSelectFolder";
      // 
      // m_oImageList
      // 
      this.m_oImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_oImageList.ImageStream")));
      this.m_oImageList.TransparentColor = System.Drawing.Color.Transparent;
      this.m_oImageList.Images.SetKeyName(0, "folder.png");
      // 
      // m_oButtonNewFolder
      // 
      resources.ApplyResources(this.m_oButtonNewFolder, "m_oButtonNewFolder");
      this.m_oButtonNewFolder.Name = "m_oButtonNewFolder";
      this.m_oButtonNewFolder.UseVisualStyleBackColor = true;
      this.m_oButtonNewFolder.Click += new System.EventHandler(this._OnButtonNewFolder);
      // 
      // CDlgSelectTccFolder
      // 
      this.AcceptButton = this.m_oButtonOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.m_oButtonCancel;
      this.Controls.Add(this.m_oButtonNewFolder);
      this.Controls.Add(this.m_lblSelectFolder);
      this.Controls.Add(this.m_oButtonCancel);
      this.Controls.Add(this.m_oButtonOK);
      this.Controls.Add(this.m_oFolderTree);
      this.Name = "CDlgSelectTccFolder";
      this.ShowInTaskbar = false;
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
    #endregion

    #region Protected state
    private Button m_oButtonOK;
    private Button m_oButtonCancel;
    private TreeView m_oFolderTree;
    private Label m_lblSelectFolder;
    /// <summary>
    /// Filespace passed to every CTccConnection call.
    /// </summary>
    protected string m_sFilespaceID;
    private IContainer components;
    /// <summary>
    /// On the way in, the folder to preselect on load; on the way out, the path of the node
    /// selected when OK was accepted.
    /// </summary>
    public string m_sSelectedFolder;
    private ImageList m_oImageList;
    private Button m_oButtonNewFolder;
    private Guid m_ProfileGuid = Guid.Empty;
    #endregion
  }
}

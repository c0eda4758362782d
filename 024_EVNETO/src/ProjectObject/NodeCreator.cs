/*
 * Builds and edits the nodes of a project tree (projects, folders and pages) and keeps folder
 * paths on disk in step with them. FolderNode works out its directory by walking up its parent
 * NodeIds, and renaming a folder moves that directory and rewrites the saved paths of the pages
 * under it. Every creator and editor runs through NodeCreator.Execute. Execute calls IsValid,
 * which resolves the selected node, and then Create. Create shows a settings dialog and, on OK,
 * adds or updates the node through the shared ProjectTreeManager. PageCreator can skip the dialog
 * when a PageNode is set in advance, and it can replace a page's drawing frame.
 */
using EVNETO.Common;
using EVNETO.Common.Interaction;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.Command.Helper;
using EVNETO.GUI;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Message = EVNETO.Common.Interaction.Message;

namespace EVNETO.ProjectObject;

public class FolderNode : BaseNode
{
	/// <summary>
	/// Walks from this node up to the root, pushing each folder's Name and the project's Folder. A
	/// Stack enumerates newest first, so the join runs from the project down. For a project folder
	/// C:\P holding folder A, which holds this folder B, the pushes are B, A, C:\P and the result
	/// is C:\P\A\B. Returns null, after logging, when no project is found above this node.
	/// </summary>
	public string Folder
	{
		get
		{
			Stack<string> stack = new Stack<string>();
			bool foundProject = false;
			for (NodeId nodeId = base.Id; nodeId != null; nodeId = nodeId.Parent)
			{
				switch (nodeId.Type)
				{
				case NodeId.NodeObjectType.Project:
				{
					ProjectNode projectNode = nodeId.GetObject() as ProjectNode;
					string name = projectNode.Folder;
					stack.Push(name);

					foundProject = true;

					break;
				}
				case NodeId.NodeObjectType.Folder:
				{
					FolderNode folderNode = nodeId.GetObject() as FolderNode;
					string name = folderNode.Name;
					stack.Push(name);
					break;
				}
				}
			}
			if (foundProject)
			{
				return string.Join("\\",stack);
			}
			SystemManager.Instance.LOGGER.ErrorFormat("Projectが空です。Folder:{0}", Name);
			return null;
		}
	}

	/// <summary>
	/// Same walk as Folder, but the project adds nothing, so the result is relative to the project
	/// folder. For the example above it is A\B. Returns null when no project is above.
	/// </summary>
	public string RelationPath
	{
		get
		{
			Stack<string> stack = new Stack<string>();
			bool foundProject = false;
			for (NodeId nodeId = base.Id; nodeId != null; nodeId = nodeId.Parent)
			{
				switch (nodeId.Type)
				{
				case NodeId.NodeObjectType.Project:
					foundProject = true;
					break;
				case NodeId.NodeObjectType.Folder:
				{
					FolderNode folderNode = nodeId.GetObject() as FolderNode;
					string name = folderNode.Name;
					stack.Push(name);

					break;
				}
				}
			}
			if (foundProject)
			{
				return string.Join("\\",stack);
			}
			SystemManager.Instance.LOGGER.ErrorFormat("Projectが空です。Folder:{0}", Name);
			return null;
		}
	}

	/// <summary>
	/// Typing the Id as Folder here is what makes the path walks above include this node itself.
	/// </summary>
	public FolderNode()
	{
		base.Id = new NodeId
		{
			Type = NodeId.NodeObjectType.Folder
		};
	}

	public override bool InternalDelete()
	{
		return true;
	}

	public override bool InternalRemove()
	{
		return true;
	}
    public override void UpdateName(DBConnection db, string newName)
    {
        // Drawings under this folder must be closed first, because their files are about to move.
        // The method throws rather than renaming only part of the tree.
        SystemManager.Instance.LOGGER.InfoFormat("名称の更新 [{0}] → [{1}]", Name, newName);
        if (isOpened())
        {
            SystemManager.Instance.LOGGER.Error("フォルダ配下に開いている図面があるため、更新できない");
            throw new InvalidOperationException(string.Format("{0}フォルダ配下の図面を閉じてください。", Name));
        }
        string name = Name;
        // Folder is derived from Name, so reading it before and after base.UpdateName gives the
        // old and new directory paths.
        string folder = Folder;
        base.UpdateName(db, newName);
        string folder2 = Folder;
        try
        {
            SystemManager.Instance.LOGGER.DebugFormat("フォルダ名の更新 [{0}] → [{1}]", folder, folder2);
            Directory.Move(folder, folder2);
        }
        catch (Exception ex)
        {
            // Puts the old name back so the stored name matches the directory that is still on
            // disk. The exception text then shows the restored name.
            base.UpdateName(db, name);
            SystemManager.Instance.LOGGER.Error("フォルダが更新できない");
            throw new InvalidOperationException(string.Format("{0}フォルダが更新できません。\n例外：{1}", Name, ex.Message));
        }
        foreach (NodeId allChild in GetAllChildren())
        {
            PageNode pageNode = allChild.GetObject() as PageNode;
            if (pageNode != null)
            {
                // Doubling single quotes keeps the path valid inside the quoted SQL literal. A
                // null DwgPath is written as an empty string.
                string savePath = (pageNode.DwgPath ?? "").Replace("'", "''");
                string sql = $"UPDATE CONF_StylePage SET SavePath='{savePath}' WHERE NodeId={allChild.Id} ";
                SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sql);
                db.Execute(sql);
            }
        }
    }

    /// <summary>
    /// Saves this node and, when bUpdateChildren is set, recurses into every direct child. Children
    /// whose object cannot be resolved are skipped.
    /// </summary>
    public override void Update(DBConnection db, bool bUpdateChildren)
    {
        base.Update(db, bUpdateChildren);
        if (!bUpdateChildren)
        {
            return;
        }
        foreach (NodeId child in base.Children)
        {
            BaseNode @object = child.GetObject();
            if (@object != null)
            {
                @object.Update(db, bUpdateChildren);
            }
        }
    }
}
public abstract class NodeCreator
{
	/// <summary>
	/// The tree manager is read once, when the creator is constructed.
	/// </summary>
	protected ProjectTreeManager _manager = SystemManager.Instance.ProjectTreeManager;

	/// <summary>
	/// Set only after a node has been added successfully, and returned by GetCreateNodeId. It stays
	/// null after a cancel or a failure.
	/// </summary>
	protected NodeId _createNodeId = null;

	/// <summary>
	/// The node selected in the tree. IsValidNode resolves it into _curNode.
	/// </summary>
	protected NodeId _tvNode = null;

	protected BaseNode _curNode = null;

	/// <summary>
	/// These public fields are read only by PageCreator.Create, which applies copyPath, copyName
	/// and updateInfo to the new page.
	/// </summary>
	public string copyPath = "";
    public string copyName = "";
    public bool updateInfo = true;
	protected NodeCreator()
	{
	}

	protected NodeCreator(NodeId nodeId)
	{
		_tvNode = nodeId;
	}

	/// <summary>
	/// The tail text is passed through to Create, and PageCreator hands it on to its settings
	/// dialog. When validation fails the creator returns false without calling Create.
	/// </summary>
	public bool Execute(string tail = "")
	{
		if (!IsValid())
		{
			SystemManager.Instance.LOGGER.Fatal("実行条件を満たしていない");
			return false;
		}
		return Create(tail);
	}

	public NodeId GetCreateNodeId()
	{
		return _createNodeId;
	}

	/// <summary>
	/// Besides checking, this sets _curNode, which every Create depends on. Calling Create without
	/// first going through Execute would leave _curNode null.
	/// </summary>
	protected bool IsValidNode(string errmsg)
	{
		if (_tvNode == null)
		{
			Message.Error(errmsg);
			return false;
		}
		_curNode = _tvNode.GetObject();
		if (_curNode == null)
		{
			Message.Error(errmsg);
			return false;
		}
		return true;
	}

	public DialogResult ShowForm(BaseSetting setting)
	{
		return new FormSetting(setting).ShowDialog();
	}

	protected abstract bool IsValid();

	protected abstract bool Create(string tail);

	/// <summary>
	/// Copies style and standard settings from source and makes source the parent of dest. Info is
	/// copied only when isUpdatedInfo is true.
	/// </summary>
	public static void CopyDefaultNode(BaseNode source, BaseNode dest, bool isUpdatedInfo = true)
	{
        dest.StyleLineNumber = source.StyleLineNumber;
        dest.StyleType = source.StyleType;
        dest.StyleContactTable = source.StyleContactTable;
        dest.StyleSymbol = source.StyleSymbol;
        dest.Standard = source.Standard;
        dest.Id.Parent = source.Id;
        if (isUpdatedInfo)
        {
            dest.Info = source.Info;
        }
    }

	/// <summary>
	/// funcExecute runs only when the dialog returns OK, so a cancel yields false with nothing
	/// added.
	/// </summary>
	protected virtual bool InternalCreate(BaseSetting ctrl, BaseNode nodeItem, string errMsg, Func<BaseNode, bool> funcExecute)
	{
		DialogResult dialogResult = ShowForm(ctrl);
		bool result = false;
		if (dialogResult == DialogResult.OK)
		{
			SystemManager.Instance.LOGGER.DebugFormat("ノードの追加。ID={0}:名称={1}", nodeItem.Id.Id, nodeItem.Name);
			result = funcExecute(nodeItem);
		}
		return result;
	}
}
public class ProjectCreator : NodeCreator
{
	protected override bool IsValid()
	{
		return true;
	}

	protected override bool Create(string tail)
	{
		SystemManager.Instance.LOGGER.Info("Start");

		// The open work database is closed and a dummy database is opened just for the dialog. The
		// dummy is then closed whatever the dialog result.
		if (_manager.CurrentWorkDB != null)
		{
			SystemManager.Instance.LOGGER.Debug("カレントDBを閉じる");
			_manager.CloseWorkDb();
		}
		if (!_manager.OpenDummyDB())
		{
			SystemManager.Instance.LOGGER.Error("DBが開けない");
			return false;
		}
		ProjectNode projectNode = new ProjectNode();
		ProjectSetting projectSetting = new ProjectSetting(projectNode, FormSetting.ExecMode.New);
		DialogResult dialogResult = ShowForm(projectSetting);
		_manager.CloseWorkDb();
		bool result = false;
		if (dialogResult == DialogResult.OK)
		{
			SystemManager.Instance.LOGGER.DebugFormat("プロジェクト追加。ID={0}:名称={1}", projectNode.Id.Id, projectNode.Name);
			// The node the dialog ends with is the one that gets added.
			projectNode = projectSetting.projectNode;
			if (_manager.AddProject(projectNode))
			{
				_createNodeId = projectNode.Id;
				result = true;
            }
			else
			{
                SystemManager.Instance.LOGGER.Error("プロジェクト作成失敗");
				Message.Error("プロジェクトの作成に失敗しました。");
			}
		}
		SystemManager.Instance.LOGGER.InfoFormat("End {0}", result);
		return result;
	}
}
public class FolderCreator : NodeCreator
{
	public FolderCreator(NodeId node)
		: base(node)
	{
	}

	protected override bool IsValid()
	{
		return IsValidNode("プロジェクト、またはフォルダを選択してから実行して下さい。");
	}

	protected override bool Create(string tail)
	{
		FolderNode folder = new FolderNode();
		// A new folder takes its defaults from the selected node and becomes its child.
		CopyDefaultNode(_curNode, folder, true);
		FolderSetting ctrl = new FolderSetting(folder, FormSetting.ExecMode.New);
		return InternalCreate(ctrl, folder, "フォルダの作成に失敗しました。", delegate(BaseNode nd)
		{
			folder = ctrl.folderNode;
			if (_manager.AddNode(nd, _curNode))
			{
				_createNodeId = nd.Id;
				return true;
			}
			return false;
		});
	}
}
public class PageCreator : NodeCreator
{
	public bool IsBatchImport;

	public PageNode PageNode;
	public PageCreator(NodeId node)
		: base(node)
	{
	}

	protected override bool IsValid()
	{
		return IsValidNode("プロジェクト、またはフォルダを選択してから実行して下さい。");
	}

	protected override bool Create(string tail)
	{
		// A preset PageNode is reused, but it always receives a fresh Page-typed NodeId.
		PageNode page = this.PageNode;
		if (page == null)
		{
		    page = new PageNode();
		}
		page.Id = new NodeId();
		page.Id.Type = NodeId.NodeObjectType.Page;
        page.copyPath = this.copyPath;
        page.Name = this.copyName;
        // Defaults come from the project that owns the selected node, not from the node itself.
        // This also sets the parent to the project, which the assignment two lines below
        // overrides. That is why this order must be kept.
        CopyDefaultNode(_curNode.Id.GetParentProjectId().GetObject(), page, this.updateInfo);
		// Numbers the page one past the current last page number.
		page.PageNumber = _manager.GetLastPageNumber() + 1;
		// When a page is selected, the new page becomes its sibling under the same parent.
		// Otherwise it goes under the selected project or folder.
		page.Id.Parent = ((_curNode.Id.Type == NodeId.NodeObjectType.Page) ? _curNode.Id.Parent : _curNode.Id);

		PageSetting ctrl = new PageSetting(page, FormSetting.ExecMode.New, tail);
		return InternalCreate(ctrl, page, "ページの作成に失敗しました。", delegate(BaseNode nd)
		{
			page = ctrl.pageNode;
			if (_manager.AddNode(nd, _curNode))
			{
				// After the add, the manager renumbers the pages and then applies the frame, scale
				// and snap grid to the new page.
				_manager.UpdatePageNo(_manager.CurrentWorkDB);
				_createNodeId = nd.Id;
				DwgDictionaryUtils.GetDwgPlotSettingNames(page.ZuwakuPath);
				_manager.SetZuwakuAndScale(page, _createNodeId.Id, true);
                _manager.SetSnapGrid(page);
                // In batch import the active drawing is closed and its changes are discarded, so
                // the next import does not pile up open documents.
                if (IsBatchImport)
                {
                    Itjp.Ijcad.ApplicationServices.DocumentExtension.CloseAndDiscard(Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument);
                }
                return true;
			}
			return false;
		});
	}

	/// <summary>
	/// A frame path with no file behind it counts as success, and nothing is inserted. When the
	/// file exists, existing frame entities are removed first, then the new frame is inserted at
	/// the identity transform and the view is zoomed to it. Returns false only if the insert yields
	/// no symbol.
	/// </summary>
	public static bool InsertZuwaku(Transaction tr, Database db, string zuwakuPath, PageNode page)
    {
        if (File.Exists(zuwakuPath))
        {
            SystemManager.Instance.LOGGER.DebugFormat("■図枠読込。[{0}]", zuwakuPath);
            if (File.Exists(zuwakuPath))
            {
                DeleteLayerObject(tr, db);
            }
            
            ZuwakuFactory evneTo = new ZuwakuFactory();
            EVNETO.PageObject.ZuwakuSymbol zuwakuSymbol = evneTo.Insert(tr, db, Matrix3d.Identity, page, zuwakuPath);
            if (zuwakuSymbol != null)
            {
                SystemManager.Instance.LOGGER.Debug("図枠読込完了");
                ViewUtility.ZoomExt(db, zuwakuSymbol.Extent);
                return true;
            }
            return false;
        }
        return true;
    }
    /// <summary>
    /// Scans model space for entities on the Zuwaku layer. Each one is deleted as a ZuwakuSymbol
    /// and saved within the given transaction. Nothing happens if that layer does not exist.
    /// </summary>
    private static void DeleteLayerObject(Transaction tr, Database db)
    {
        using (LayerTable layerTable = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead))
        {
            if (layerTable.Has("Zuwaku"))
            {
                ObjectId layerId = layerTable["Zuwaku"];
                using (BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable)
                {
                    ObjectId id = blockTable[BlockTableRecord.ModelSpace];
                    using (BlockTableRecord blockTableRecord = tr.GetObject(id, OpenMode.ForRead) as BlockTableRecord)
                    {
                        if (blockTableRecord != null)
                        {
                            foreach (ObjectId item in blockTableRecord)
                            {
                                using (Entity entity = tr.GetObject(item, OpenMode.ForRead) as Entity)
                                {
                                    if (entity != null && entity.LayerId == layerId)
                                    {
                                        EVNETO.PageObject.ZuwakuSymbol zuwakuSym = new EVNETO.PageObject.ZuwakuSymbol(entity.ObjectId);
                                        zuwakuSym.Delete();
                                        zuwakuSym.AppSave(tr, db);
                                        continue;
                                    }
                                }
                            }
                            return;
                        }
                        return;
                    }
                }
            }
        }
    }
    /// <summary>
    /// When PageNode was preset by the caller, the dialog is skipped and the node is added
    /// directly. Otherwise this behaves like the base version.
    /// </summary>
    protected override bool InternalCreate(BaseSetting ctrl, BaseNode nodeItem, string errMsg, Func<BaseNode, bool> funcExecute)
    {
        bool result = false;
        if (PageNode == null)
        {
            DialogResult dialogResult = ShowForm(ctrl);
            if (dialogResult == DialogResult.OK)
            {
                SystemManager.Instance.LOGGER.DebugFormat("ノードの追加。ID={0}:名称={1}", nodeItem.Id.Id, nodeItem.Name);
                result = funcExecute(nodeItem);
            }
        }
        else
        {
            SystemManager.Instance.LOGGER.DebugFormat("ノードの追加。ID={0}:名称={1}", nodeItem.Id.Id, nodeItem.Name);
            result = funcExecute(nodeItem);
        }
        return result;
    }
}
public abstract class NodeEditor : NodeCreator
{
	protected NodeEditor(NodeId node)
		: base(node)
	{
	}

	/// <summary>
	/// Used by the editors to find the tree label that must be renamed after an edit.
	/// </summary>
	protected System.Windows.Forms.TreeNode GetTreeNode(NodeId node)
	{
		return _manager.GetTreeNode(node);
	}
}
public class ProjectEditor : NodeEditor
{
	public ProjectEditor(NodeId node)
		: base(node)
	{
	}

	/// <summary>
	/// The selection must resolve to a node and must also be of Project type.
	/// </summary>
	protected override bool IsValid()
	{
		if (!IsValidNode("プロジェクトを選択して下さい。"))
		{
			return false;
		}
		if (_curNode.Id.Type != NodeId.NodeObjectType.Project)
		{
			Message.Error("プロジェクトを選択して下さい。");
			return false;
		}
		return true;
	}

	protected override bool Create(string tail)
	{
		ProjectNode node = _curNode as ProjectNode;
		if (node == null)
		{
			SystemManager.Instance.LOGGER.FatalFormat("カレントノードがプロジェクトでない。 ID={0}:TypeE={1}", _curNode.Id.Id, _curNode.Id.GetType().Name);
			return false;
		}
		// Without a matching tree node the label could not be refreshed after the edit, so the
		// edit is refused.
		System.Windows.Forms.TreeNode treeNode = GetTreeNode(_tvNode);
		if (treeNode == null)
		{
			return false;
		}
		ProjectSetting ctrl = new ProjectSetting(node, FormSetting.ExecMode.Edit);
		return InternalCreate(ctrl, node, "プロジェクトの作成に失敗しました。", delegate(BaseNode nd)
		{
			node = ctrl.projectNode;
			if (_manager.UpdateNode(nd))
			{
				treeNode.Text = nd.Name;
				// After a project edit, a PageEditor calls SetDrawingAtter for every page anywhere
				// under the project. Descendants that do not resolve to a PageNode are skipped.
				NodeId[] array = node.GetAllChildren().Where((NodeId id) => id.Type == NodeId.NodeObjectType.Page).ToArray();
				foreach (NodeId nodeId in array)
				{
					if (nodeId.GetObject() is PageNode pageNode)
					{
						PageEditor pageEditor = new PageEditor(pageNode.Id);
						pageEditor.SetDrawingAtter(pageNode);
					}
				}
				return true;
			}
			return false;
		});
	}
}
public class FolderEditor : NodeEditor
{
	public FolderEditor(NodeId node)
		: base(node)
	{
	}

	/// <summary>
	/// The selection must resolve to a node and must also be of Folder type.
	/// </summary>
	protected override bool IsValid()
	{
		if (!IsValidNode("フォルダを選択して下さい。"))
		{
			return false;
		}
		if (_curNode.Id.Type != NodeId.NodeObjectType.Folder)
		{
			Message.Error("フォルダを選択して下さい。");
			return false;
		}
		return true;
	}

	protected override bool Create(string tail)
	{
		FolderNode node = _curNode as FolderNode;
		if (node == null)
		{
			SystemManager.Instance.LOGGER.FatalFormat("カレントノードがフォルダでない。 ID={0}:TypeE={1}", _curNode.Id.Id, _curNode.Id.GetType().Name);
			return false;
		}
		System.Windows.Forms.TreeNode treeNode = GetTreeNode(_tvNode);
		if (treeNode == null)
		{
			return false;
		}
		FolderSetting ctrl = new FolderSetting(node, FormSetting.ExecMode.Edit);
		return InternalCreate(ctrl, node, "フォルダの作成に失敗しました。", delegate(BaseNode nd)
		{
			node = ctrl.folderNode;
			// Only the database record and the tree label are updated here. Renaming the directory
			// on disk is left to FolderNode.UpdateName.
			if (_manager.UpdateNode(nd))
			{
				treeNode.Text = nd.Name;
				return true;
			}
			return false;
		});
	}
}

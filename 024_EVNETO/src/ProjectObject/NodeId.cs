using System.Collections.Generic;
using Itjp.Ijcad.ApplicationServices.Core;
using Itjp.Ijcad.Runtime;
using EVNETO.Common.EVNETOApp;

namespace EVNETO.ProjectObject
{
	/// <summary>
	/// プロジェクトツリーにおける情報
	/// </summary>
	public class NodeId
	{
		/// <summary>
		/// ノードのタイプ
		/// </summary>
		public enum NodeObjectType
		{
			/// <summary>
			/// 無し
			/// </summary>
			None = -1,
			/// <summary>
			/// プロジェクト
			/// </summary>
			Project = 0,
			/// <summary>
			/// フォルダ
			/// </summary>
			Folder = 1,
			/// <summary>
			/// ページ
			/// </summary>
			Page = 2,
		}

		#region 公開プロパティ

		/// <summary>
		/// 親のノードID
		/// </summary>
		public NodeId Parent;

		/// <summary>
		/// プロジェクトツリー上での情報
		/// </summary>
		public long Id = -1;

		/// <summary>
		/// プロジェクトツリー上にあるノードの種類
		/// </summary>
		public NodeObjectType Type = NodeObjectType.None;

		/// <summary>
		/// ノードの名称
		/// </summary>
		public string Name = "";

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public NodeId()
		{ }

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		/// <param name="id">元の情報</param>
		public NodeId(NodeId id)
		{
			// Parent is the same instance as the source's, not a copy, so later changes to the
			// parent chain show in both.
			Id = id.Id;
			Type = id.Type;
			Name = id.Name;
			Parent = id.Parent;
		}

		#endregion

		#region 公開メソッド

		/// <summary>
		/// このIDのノードを取得する
		/// </summary>
		/// <returns></returns>
		public BaseNode GetObject()
		{
			return SystemManager.Instance.ProjectTreeManager.GetObject(this);
		}
		/// <summary>
		/// 比較
		/// </summary>
		/// <param name="id">比較する相手</param>
		/// <returns>一致したらtrue</returns>
		public bool Equals(NodeId id)
		{
			if(id == null)
			{
				return false;
			}
			// Parent is not compared, so two nodes with the same id, kind and name are equal
			// wherever they sit. EqualsCompletely also compares the ancestors.
			return Id == id.Id && Type == id.Type && Name == id.Name;
		}
		/// <summary>
		/// 比較
		/// </summary>
		/// <param name="obj">比較する相手</param>
		/// <returns>一致したらtrue</returns>
		public override bool Equals(object obj)
		{
			if (obj == null || obj.GetType() != this.GetType())
			{
				return false;
			}
			return this.Equals((NodeId)obj);
		}

		/// <summary>
		/// 比較
		/// </summary>
		/// <param name="obj">比較する相手</param>
		/// <returns>一致したらtrue</returns>
		public bool EqualsCompletely(object obj)
		{
			if (obj == null || obj.GetType() != this.GetType())
			{
				return false;
			}
			NodeId chk = (NodeId)obj;
			// A project ends the comparison. Any other node also needs an equal parent chain, so a
			// non-project node with no parent never matches.
			if(Type == NodeObjectType.Project || chk.Type == NodeObjectType.Project)
			{
				return Id == chk.Id && Type == chk.Type && Name == chk.Name;
			}
			else
			{
				return Id == chk.Id && Type == chk.Type && Name == chk.Name && Parent != null && Parent.EqualsCompletely(chk.Parent);
			}
		}

		/// <summary>
		/// ハッシュ化
		/// </summary>
		/// <returns>ハッシュ値</returns>
		public override int GetHashCode()
		{
			// Name is left out of the hash, so nodes that are equal under Equals always hash
			// alike.
			return Id.GetHashCode() ^ Type.GetHashCode();
		}

		/// <summary>
		/// 親のプロジェクトIDを取得する
		/// </summary>
		/// <returns>プロジェクトID</returns>
		public virtual NodeId GetParentProjectId()
		{
			NodeId id = this;
			// A project returns itself; otherwise the parent chain is walked until a project is
			// reached.
			while (id.Type != NodeObjectType.Project)
			{
				id = id.Parent;
			}
			if(id.Type != NodeObjectType.Project)
			{
				return null;
			}
			return id;
		}

		/// <summary>
		/// プロジェクト、フォルダまでの親を取得
		/// </summary>
		/// <returns></returns>
		public virtual NodeId GetParentId()
		{
			NodeId id = this;
			// Returns the first ancestor that is not a page, which is a folder or the project.
			while (id.Type == NodeObjectType.Page)
			{
				id = id.Parent;
			}
			if (id.Type == NodeObjectType.Page)
			{
				return null;
			}
			return id;
		}

		/// <summary>
		/// プロジェクト～フォルダのフルパス
		/// </summary>
		/// <returns></returns>
		public string GetTreeFullPath(string delim = "\\")
		{
			NodeId id = this;
			List<string> names = new List<string>();
			// Names are collected from this node upward until one has an empty name, and are
			// joined root first. Project P, folder F and page A give P\F\A.
			while (id != null)
			{
				if (string.IsNullOrEmpty(id.Name))
				{
					break;
				}
				names.Insert(0, id.Name);
				id = id.Parent;
			}
			return string.Join(delim, names);
		}

		#endregion
	}
}

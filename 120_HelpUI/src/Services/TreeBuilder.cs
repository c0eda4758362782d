/*
 * Turns a flat list of HelpItem pages into a TreeItemViewModel tree by matching each
 * ParentNotionId to another item's NotionId, then sorts every level below the top. Build does this
 * in one call on the list given to the constructor and unwraps top-level nodes that hold children
 * before returning.
 */
using HelpUI.Model;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;


namespace HelpUI.Services
{
    public class TreeBuilder
    {
        private readonly List<HelpItem> _allItems;

        public TreeBuilder(List<HelpItem> allItems)
        {
            _allItems = allItems;
        }

        // 子ビューモデルのソートを再帰的に行う
        private void SortChildrenBySortIdRecursively(IEnumerable<TreeItemViewModel> nodes)
        {
            foreach (var node in nodes)
            {
                if (node.Children.Any())
                {
                    // Ordered by SortId with nulls first, then by Title; the collection is cleared
                    // and refilled because ObservableCollection has no in-place sort and bound
                    // views keep the same instance.
                    var sorted = node.Children
                                     .OrderBy(child => child.HelpItemRef.SortId)
                                     .ThenBy(child => child.Title)
                                     .ToList();
                    node.Children.Clear();
                    foreach (var item in sorted)
                        node.Children.Add(item);

                    SortChildrenBySortIdRecursively(node.Children);
                }
            }
        }

        // ツリーを構築します。
        public ObservableCollection<TreeItemViewModel> Build()
        {
            // HelpItemからツリービューアイテム部分のみを抜き出す
            var viewModels = _allItems.ToDictionary(item => item.Id, item => new TreeItemViewModel
            {
                Id = item.Id,
                Title = item.Title,
                // 🔸 HasContentをセット
                HasContent = item.Blocks?.Any() == true,
                HelpItemRef = item
            });

            // ToDictionary throws if two items share a NotionId, as the Id dictionary above does
            // for a repeated Id.
            var notionIdToIdMap = _allItems
                .Where(item => !string.IsNullOrEmpty(item.NotionId))
                .ToDictionary(item => item.NotionId, item => item.Id);

            // ルートモデルのツリーを作る
            var rootTree = new ObservableCollection<TreeItemViewModel>();

            // All view models exist before linking, so a child may come before its parent in the
            // list.
            foreach (var item in _allItems)
            {
                // 親なし ⇒ ルート階層へ
                if (string.IsNullOrEmpty(item.ParentNotionId))
                {
                    rootTree.Add(viewModels[item.Id]);
                }
                // 親が存在する ⇒ 親の子として追加
                else if (notionIdToIdMap.TryGetValue(item.ParentNotionId, out int parentId))
                {
                    if (viewModels.TryGetValue(parentId, out var parentVM))
                    {
                        var child = viewModels[item.Id];
                        child.Parent = parentVM;
                        parentVM.Children.Add(child);
                    }
                }
                // 親はいるが存在しない ⇒ ルートに預ける
                else
                {
                    // A parent ID that matches no loaded item leaves the page at the root instead
                    // of dropping it.
                    rootTree.Add(viewModels[item.Id]);
                }
            }

            // ソートを実行する
            SortChildrenBySortIdRecursively(rootTree);

            // 親なしルートを除外⇒ 実質データベースをラッピングしたものを削除するような動き
            var realRoots = rootTree.Where(n => n.Parent == null && n.Children.Any()).ToList();

            // With roots that have children, their children become the top level, e.g. root R with
            // children X, Y returns X and Y; otherwise the first root is dropped and the rest
            // reversed, so childless roots A, B, C give C, B.
            if (realRoots.Any())
                // 本当のルートの配下を取り出して返却
                return new ObservableCollection<TreeItemViewModel>(
                           realRoots.SelectMany(root => root.Children).ToList());
            else
                // なければ偽ルート配下を取り出して返却
                return new ObservableCollection<TreeItemViewModel>(rootTree.Skip(1).Reverse().ToList());
        }
    }
}

/*
 * Holds the data shapes the help viewer works with: settings per target, the EF Core entities
 * HelpItem and HelpBlock stored in SQLite, a Notion table model, and view models for search and
 * the tree. HelpItem is a page that owns HelpBlock rows through HelpItemId, and both link to
 * parents, HelpItem by Notion ID string and HelpBlock by ParentBlockId. TreeBuilder turns HelpItem
 * lists into TreeItemViewModel trees.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Runtime.CompilerServices;

namespace HelpUI.Model
{
    // アプリケーション設定全体を表すクラス
    // アプリケーションの起動時や各ターゲット切り替え時に使用される
    public class AppSettings
    {
        // 現在選択中のターゲット名
        public string CurrentTarget { get; set; }
        // ターゲット名をキーとした各ターゲット設定の辞書
        public Dictionary<string, TargetSetting> Targets { get; set; }
    }

    // ターゲットごとの設定情報
    public class TargetSetting
    {
        // SQLiteデータベースファイル名
        public string SqliteFileName { get; set; }
        // スプラッシュ画像ファイル名
        public string SplashImage { get; set; }
        // Notion連携用のデータベースID一覧
        public List<NotionDbConfig> NotionDatabaseIds { get; set; }
        // カテゴリごとの説明文 (キー: カテゴリ別名, 値: 説明)
        public Dictionary<string, string> CategoryDescriptions { get; set; }
    }

    // Notion API接続用データベース設定
    public class NotionDbConfig
    {
        // 表示用ラベル（日本語）
        public string Label { get; set; }
        // 英語表記のラベル（多言語対応用）
        public string Label_solution { get; set; }
        // NotionデータベースID（日本語コンテンツ用）
        public string Id { get; set; }
        // NotionデータベースID（英語コンテンツ用）
        public string Id_solution { get; set; }
    }

    // ヘルプアイテム内の個別ブロック要素
    // Notionの1ブロック（段落・見出し・表・画像など）に対応
    public class HelpBlock
    {
        /// <summary>
        /// The Notion block ID string is the primary key, so one block ID can be stored only once
        /// across all items.
        /// </summary>
        [Key]
        public string Id { get; set; } // NotionのブロックID
        /// <summary>
        /// Foreign key to HelpItem.Id; this is how a page's Blocks collection is filled when the
        /// repository includes it.
        /// </summary>
        public int HelpItemId { get; set; }
        [ForeignKey("HelpItemId")]
        public HelpItem HelpItem { get; set; } // 所属先のHelpItem
        public string Type { get; set; } // ブロックタイプ例:paragraph, table, image
        public string Content { get; set; } // テキスト内容
        public int Order { get; set; } // ブロック表示順
        public byte[] ImageData { get; set; } // 画像データ
        public string MimeType { get; set; } // 画像のMIMEタイプ
        public string TableJson { get; set; } // 表データのJSON
        public string ParentBlockId { get; set; } // 親ブロックID
        /// <summary>
        /// Nullable, so a table with no recorded width is stored as null rather than zero.
        /// </summary>
        public int? TableWidth { get; set; } // 表のピクセル上の幅
        public HelpBlock ParentBlock { get; set; } // 親ブロックへの参照
        public List<HelpBlock> Children { get; set; } = new List<HelpBlock>(); // 子ブロック一覧
    }

    // HelpViewerで扱う項目アイテム
    // Notionの1ページ（記事・リファレンスなど）に対応
    public class HelpItem
    {
        /// <summary>
        /// Integer key by EF Core convention; TreeBuilder keys its view-model dictionary on it, so
        /// it must be unique in the list passed there.
        /// </summary>
        public int Id { get; set; }
        public string? NotionId { get; set; } // NotionページID
        public string? Title { get; set; } // ページタイトル
        public string? Content { get; set; } // テキスト本文
        /// <summary>
        /// Null or empty marks a top-level page in TreeBuilder; otherwise it is matched against
        /// other items' NotionId to find the parent.
        /// </summary>
        public string? ParentNotionId { get; set; } // 親ページNotionID
        public List<HelpItem> Children { get; set; } = new List<HelpItem>(); // 子項目リスト
        /// <summary>
        /// Nullable; when children are sorted by it, null sorts before any number, and ties fall
        /// back to Title.
        /// </summary>
        public int? SortId { get; set; } // 並び順ID

        // 記事のカテゴリ区分
        public enum ArticleCategory
        {
            Root,      // ルート
            Reference, // リファレンス
            Article    // その他の記事
        }
        public ArticleCategory Category { get; set; } = ArticleCategory.Article; // 初期値は記事

        /// <summary>
        /// Not a database column, so items loaded from SQLite always start with this list empty.
        /// </summary>
        [NotMapped]
        public List<string> ChildNotionIds { get; set; } = new List<string>(); // 子ページのNotionID
        public List<HelpBlock> Blocks { get; set; } = new List<HelpBlock>(); // ブロックリスト
    }

    // Notionのデータベース形式テーブル構造
    public class NotionDatabaseTable
    {
        public List<NotionDatabaseTableHeader> Headers { get; set; } = new List<NotionDatabaseTableHeader>(); // 列ヘッダー
        public List<List<NotionDatabaseTableCell>> Rows { get; set; } = new List<List<NotionDatabaseTableCell>>(); // 行データ
    }

    // テーブル列ヘッダーの定義
    public class NotionDatabaseTableHeader
    {
        public string Type { get; set; } = ""; // 列タイプ title, date, url, relation等
        public string Name { get; set; } = "";
    }

    // テーブル内の1セル
    public class NotionDatabaseTableCell
    {
        public string Type { get; set; } = ""; // セルのデータタイプ
        public object Value { get; set; } // セルの値
        public string LinkPageId { get; set; } // リンク先ページID
        public string MimeType { get; set; } // 画像などのMIMEタイプ
    }

    // 検索結果表示用のラッパーモデル
    public class SearchResultViewModel
    {
        public HelpItem HelpItem { get; set; } // 検索対象アイテム
        /// <summary>
        /// HelpItem must be set before any of these are read, since each forwards to it.
        /// </summary>
        public string NotionId => HelpItem.NotionId; // NotionページID
        public string Title => HelpItem.Title; // タイトル
        /// <summary>
        /// Blank or whitespace-only text shows a placeholder; text longer than 100 UTF-16 units is
        /// cut, e.g. 250 chars gives the first 100 plus an ellipsis, 101 chars total.
        /// </summary>
        public string Content => string.IsNullOrWhiteSpace(HelpItem.Content) // 本文
                                 ? "（本文なし）" // 本文がない場合の代替文字列
                                 : HelpItem.Content.Length > 100
                                     ? HelpItem.Content.Substring(0, 100) + "…"
                                     : HelpItem.Content;
    }

    // TreeView上の項目を表すViewModel
    public class TreeItemViewModel : INotifyPropertyChanged
    {
        private bool _isActive;
        public int Id { get; set; } // TreeItemのID
        public string Title { get; set; } // TreeItemのタイトル
        public bool HasChildren => Children.Any(); // 子項目の有無
        public bool HasContent { get; set; } // 本文コンテンツの有無
        public HelpItem HelpItemRef { get; set; }  // 元のHelpItemへの参照

        // 子項目を含むツリー構造
        public ObservableCollection<TreeItemViewModel> Children { get; set; } = new ObservableCollection<TreeItemViewModel>();

        /// <summary>
        /// Set by TreeBuilder when the node is attached under a parent; stays null for nodes placed
        /// at the root.
        /// </summary>
        public TreeItemViewModel Parent { get; set; }

        public bool IsActive
        {
            get => _isActive;
            set
            {
                // Raising only on a real change avoids redundant UI updates when the same value is
                // assigned again.
                if (_isActive != value)
                {
                    _isActive = value;
                    OnPropertyChanged();  // これが必要
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the call from IsActive sends
        /// "IsActive".
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

/*
 * Hosts a help browser: a tree of help topics beside a WebView2 pane that shows HTML built in
 * memory. On load, help items are fetched through HelpService and turned into TreeItemViewModel
 * roots by TreeBuilder. The roots are filtered by the configured target and flattened into
 * _allViewModels, so active highlighting can be reset in one pass. Every page reaches the browser
 * through NavigateSafe, which uses NavigateToString or a temp file depending on byte size. Links
 * in generated pages post an item id back to the host, and CoreWebView2_WebMessageReceived maps
 * that id to a view model, expands the tree to it and renders it. The window shuts the application
 * down when a watched external process exits.
 */
using HelpUI.Data;
using HelpUI.Helper;
using HelpUI.Infra;
using HelpUI.Model;
using HelpUI.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace HelpUI
{
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// Top-level view models from TreeBuilder after target filtering; deeper nodes are reached
        /// through each node's Children, and DataContext is the window itself so the XAML can bind
        /// here.
        /// </summary>
        public ObservableCollection<TreeItemViewModel> TreeItems { get; set; } = new();
        private readonly HelpService _helpService;
        /// <summary>
        /// Raw items from the last load; ShowDefaultPage and ChildrenPage read this list, and while
        /// it is empty both show the loading message instead of links.
        /// </summary>
        private List<HelpItem> helpItems = new();
        /// <summary>
        /// Every tree node in depth-first order, filled by FlattenViewModels after load;
        /// SetActiveItem and Home_Click reset IsActive across this list.
        /// </summary>
        private List<TreeItemViewModel> _allViewModels = new();
        /// <summary>
        /// Normalized keyword of the last search; set on every Enter press, set to null by
        /// Home_Click, and passed to HtmlGenerator.FromPage when a page is opened from a link.
        /// </summary>
        private string _searchKeyword = "";

        public MainWindow()
        {
            // ApplyLocalizedTexts writes to SearchTextBox and MySvgIcon, so it must run after
            // InitializeComponent has created them.
            InitializeComponent();
            SetupProcessMonitor();
            ApplyLocalizedTexts();

            // Initialize repository and service
            var repo = new SqliteHelpRepository(new AppDbContext());
            _helpService = new HelpService(repo);

            DataContext = this;
            // Browser setup and data loading are deferred to the async Loaded handler; until it
            // finishes, NavigateSafe ignores calls because CoreWebView2 is still null.
            Loaded += MainWindow_Loaded;
        }

        /// <summary>
        /// Order matters here: the WebView2 environment is created with a user data folder under
        /// the temp directory, then the message handler is attached, then data is loaded and the
        /// tree built, and ShowDefaultPage runs last so it sees a filled helpItems.
        /// </summary>
        private async void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // 1. 获取临时目录路径
            string userDataFolder = Path.Combine(Path.GetTempPath(), "MyApp_WebView2");

            // 2. 创建 WebView2 环境
            var env = await Microsoft.Web.WebView2.Core.CoreWebView2Environment.CreateAsync(
                null,
                userDataFolder,
                null
            );

            // 3. 初始化 WebView2 控件
            await MyWebView.EnsureCoreWebView2Async(env);

            // Register WebView2 message handler
            MyWebView.CoreWebView2.WebMessageReceived += CoreWebView2_WebMessageReceived;

            helpItems = await _helpService.GetAllHelpAsync();

            var tree = new TreeBuilder(helpItems);


            TreeItems.Clear();
            string target = App.Settings.CurrentTarget;
            // Under a target containing "civil" (any case), each root whose title contains
            // "PROツール" is dropped before it reaches TreeItems; for example "civil_en" skips it and
            // "mech" keeps it.
            foreach (var item in tree.Build())
            {
                if (target.Contains("civil", StringComparison.OrdinalIgnoreCase))//根据设置跳过节点
                 {
                    if (item.Title.Contains("PROツール", StringComparison.OrdinalIgnoreCase))  continue;
                 }
                TreeItems.Add(item);
            }
            _allViewModels.Clear();
            // Rebuilt from the filtered roots, so skipped roots and their descendants never take
            // part in SetActiveItem.
            FlattenViewModels(TreeItems);
            Console.WriteLine($"取得件数：{helpItems.Count}");
            Console.WriteLine($"ルードノート数:{TreeItems.Count}");

            DataContext = this;

            ShowDefaultPage();
        }

        // 侧边栏选项点击事件
        private void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (e.NewValue is TreeItemViewModel viewModel)
            {
                // Selecting a parent node has no visible effect because DisplayHelpContent returns
                // early for nodes with children.
                DisplayHelpContent(viewModel);
            }
        }

        //显示页面
        //显示页面 实现
        private void DisplayHelpContent(TreeItemViewModel viewModel)
        {
            // Parent nodes are ignored here, so their child index page is shown only when the node
            // is reached through a link inside a page.
            if (viewModel == null || viewModel.HasChildren) return;//如果含有子项目 不反应
            // clear 其他激活
            SetActiveItem(viewModel);
            // A leaf with no blocks is still marked active, but the pane keeps its previous page.
            if (viewModel.HelpItemRef != null && viewModel.HelpItemRef.Blocks.Any())
            {
                // An empty keyword is passed here, unlike link navigation, which passes
                // _searchKeyword.
                string html = HtmlGenerator.FromPage(viewModel.HelpItemRef,"");
                NavigateSafe(html);
            }
        }

        /// <summary>
        /// Builds the home page from a fixed stylesheet, then for each item whose Category is Root
        /// writes an index of its sorted children as postMessage links with optional localized
        /// descriptions. The splash image is inserted once, just before the first Root item that
        /// has children. When helpItems is empty, the loading message is shown instead.
        /// </summary>
        private void ShowDefaultPage()
        {
            StringBuilder html = new StringBuilder();
            html.Append(
                @"
                <html>
                    <head>
                        <style>
                        body {display: flex; flex-direction: column; min-height: 100vh; background-color: #f0f2f5;font-family: 'Noto Sans JP', sans-serif;line-height: 1.6;margin: 0;}
                        .content-container {flex-grow: 1;background-color: #ffffff;margin: 20px 30px;padding: 20px 30px 30px 30px;border: 0px solid #ddd;border-radius: 8px;overflow-x: auto;overflow-x: hidden;}
                        h1, h2, h3, p {overflow-wrap: break-word;word-wrap: break-word;hyphens: auto;}
                        h2 {border-left: 4px solid #00B7F7;padding-left: 10px;font-size: 1.25em;}
                        h1{font-size: 1.5em;}
                        .indexing {margin-left: 52px;padding-right: 20px;}
                        .indexing2 {margin-left: 30px;padding-right: 20px;}
                        .title-divider {width: 97%;margin: 0 auto 10px auto;border: none;border-top: 1px solid #eee;}
                        table {border-collapse: collapse;width: 100%;margin-bottom: 20px;table-layout: auto;}
                        th, td {vertical-align: middle;}
                        th {text-align: center;}
                        a.custom-link:hover{text-decoration: underline;}
                        a.custom-link{color: #228BE6; text-decoration: none;}
                        ::-webkit-scrollbar {width: 8px;height: 8px;}
                        ::-webkit-scrollbar-track {background: #f1f1f1;}
                        ::-webkit-scrollbar-thumb {background: #888;border-radius: 6px;}
                        ::-webkit-scrollbar-thumb:hover {background: #555;}
                        img {max-width: 100%;height: auto;display: block;margin: 10px 0;}
                    </style>
                    </head>
                    <body>
                        <main class=""content-container"">");

            if (helpItems != null && helpItems.Any())
            {
                // 检查根节点ID是否是配置错误
                if (string.IsNullOrEmpty(App.CurrentTargetSetting.NotionDatabaseIds.FirstOrDefault()?.Id))
                {
                    // Only a warning paragraph is appended; the index below is still built.
                    html.Append("<p>Configuration Error: Root ID not found.</p>");
                }
                bool isFirst = true; // 标记是否是第一次
                var target = App.Settings.CurrentTarget;
                // Null 分割安全
                var setting = App.CurrentTargetSetting;
                // A null map becomes an empty one, so the description lookup below simply finds
                // nothing.
                var catDescriptions = setting.CategoryDescriptions ?? new Dictionary<string, string>();
                // Items are visited in repository order, and only those with Category Root produce
                // output.
                foreach (HelpItem item in helpItems)
                {
                    //个别节点 直接展开
                    if (item.Category == HelpItem.ArticleCategory.Root)
                    {
                            // Only Root items are listed on the home page. Their children
                            // are sorted by SortId, and under a civil target one child with a
                            // fixed id is left out.
                            var children = item.Children.OrderBy(list => list.SortId).Where(child =>
                            {
                                // 过滤规则：如果在土木环境 且 节点ID与指定ID相同 则返回false（剔除）
                                if (target.Contains("civil", StringComparison.OrdinalIgnoreCase) &&
                                    child.NotionId == "2d1a5207-dfde-80ba-b8c8-f9597370da8e")
                                {
                                    return false;
                                }
                                return true;
                            }).ToList();

                    if (children.Any()) //如果有子项目存在
                    {
                        // isFirst turns false only after a Root item with at least one child is
                        // written, so Root items with no listed children never use up the splash
                        // slot.
                        if (isFirst) //仅在第一个有效项目出现
                        {
                                    html.Append("<div style='padding-top: 10px;padding-bottom: 10px; padding-right : 20px;'>");
                                    try
                                    {
                                        // 1. 获取当前程序集名称 (防止硬编码程序集名)
                                        string assemblyName = Assembly.GetExecutingAssembly().GetName().Name;

                                        // 2. 根据环境变量 PHOTO 决定读取的文件名
                                        string? rawSplashValue = App.CurrentTargetSetting.SplashImage;
                                        string targetImageName;



                                        // Blank SplashImage falls back to the default bitmap;
                                        // otherwise only the last path segment is kept and
                                        // trimmed, so "C:\img\splash.png " becomes "splash.png"
                                        // and is looked up under the assembly's Assets resources.
                                        if (string.IsNullOrWhiteSpace(rawSplashValue))//如果环境变量为后，使用默认
                                        {
                                            targetImageName = "gcadsplash.bmp";//
                                        }
                                        else {
                                            // 安全截取文件名并修剪前后的空格和回车符
                                            targetImageName = Path.GetFileName(rawSplashValue).Trim();
                                        }

                                        // 3. 构建动态的 Pack URI
                                        var imgUri = new Uri($"pack://application:,,,/{assemblyName};component/Assets/{targetImageName}", UriKind.Absolute);

                                        var bmp = new BitmapImage();
                                        bmp.BeginInit();
                                        bmp.UriSource = imgUri;
                                        // OnLoad makes the bitmap decode fully at EndInit, so the
                                        // pixels are ready before conversion.
                                        bmp.CacheOption = BitmapCacheOption.OnLoad;
                                        bmp.EndInit();

                                        // The image is embedded as a data URI, so the page needs
                                        // no file access; if conversion returns null, the div
                                        // stays empty.
                                        var base64 = ImageConverter.BitmapSourceToBase64(bmp);
                                        if (base64 != null)
                                        {
                                            html.Append($"<img src=\"data:image/png;base64,{base64}\" ... />");
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any failure while building the URI, loading or
                                        // converting shows a warning dialog, and the page is still
                                        // rendered without the image.
                                        MessageBox.Show("Error loading splash image: " + ex.Message, "Image Load Error", MessageBoxButton.OK, MessageBoxImage.Warning);
                                    }
                                    // Appended outside the try block, so the div is closed even
                                    // when the image fails.
                                    html.Append("</div>");
                        }
                        html.Append("<div class=\"indexing\">");

                        foreach (var child in children)
                        {
                            // 安全检查
                            if (child != null && !string.IsNullOrEmpty(child.NotionId))
                            { 
                            // Each link posts the child's NotionId to the host, where
                            // CoreWebView2_WebMessageReceived resolves it with FindViewModelById;
                            // the title is HTML-encoded.
                            html.Append($@"
                            <p>
                                <a class=""custom-link"" href='#' onclick=""window.chrome.webview.postMessage('{child.NotionId}')"">
                                    <strong>{System.Net.WebUtility.HtmlEncode(child.Title)}</strong>
                                </a></p>");

                                    // 描述显示逻辑：取多语言描述
                                    if (catDescriptions.ContainsKey(child.NotionId))
                                    {
                                        // The dictionary maps NotionId to a resource key, not to
                                        // text; the key is resolved through the resource manager,
                                        // and a missing or empty string writes no description.
                                        string key = catDescriptions[child.NotionId];
                                        string localizedDesc = Properties.Resource.ResourceManager.GetString(key);

                                        if (!string.IsNullOrEmpty(localizedDesc))
                                        {
                                            html.Append($"<p>{System.Net.WebUtility.HtmlEncode(localizedDesc)}</p>");
                                        }
                                    }


                                }
                            
                        }
                        html.Append("</div>");
                                isFirst = false;//控制显示
                    }
                    }
                }
            }
            else
            {
                html.Append("<p class='indexing2'>ヘルプコンテンツを読み込んでいます...</p>");
            }

            html.Append(@"
                        </main>
                    </body>
                </html>");

            NavigateSafe(html.ToString());
            

        }

        /// <summary>
        /// Returns, without navigating, an index page for a parent node: its title as a heading,
        /// then links to the children of the helpItems entry with the same NotionId, sorted by
        /// SortId.
        /// </summary>
        private string ChildrenPage(TreeItemViewModel Targetview)
        {
            StringBuilder html = new StringBuilder();
            html.Append(@"
                <html>
                    <head>
                        <style>
                        body {display: flex; flex-direction: column; min-height: 100vh; background-color: #f0f2f5;font-family: 'Noto Sans JP', sans-serif;line-height: 1.6;margin: 0;}
                        .content-container {flex-grow: 1;background-color: #ffffff;margin: 20px 30px;padding: 20px 30px 30px 30px;border: 1px solid #ddd;border-radius: 8px;overflow-x: auto;overflow-x: hidden;}
                        h1, h2, h3, p {overflow-wrap: break-word;word-wrap: break-word;hyphens: auto;}
                        h2 {border-left: 4px solid #00B7F7;padding-left: 10px;font-size: 1.25em;}
                        h1{font-size: 1.5em;}
                        .indexing {margin-left: 52px;padding-right: 20px;}
                        .indexing2 {margin-left: 30px;padding-right: 20px;}
                        .title-divider {width: 97%;margin: 0 auto 10px auto;border: none;border-top: 1px solid #eee;}
                        table {border-collapse: collapse;width: 100%;margin-bottom: 20px;table-layout: auto;}
                        th, td {vertical-align: middle;}
                        th {text-align: center;}
                        a.custom-link:hover{text-decoration: underline;}
                        a.custom-link{color: #228BE6; text-decoration: none;}
                        ::-webkit-scrollbar {width: 8px;height: 8px;}
                        ::-webkit-scrollbar-track {background: #f1f1f1;}
                        ::-webkit-scrollbar-thumb {background: #888;border-radius: 6px;}
                        ::-webkit-scrollbar-thumb:hover {background: #555;}
                        img {max-width: 100%;height: auto;display: block;margin: 10px 0;}
                    </style>
                    </head>
                    <body>
                        <main class=""content-container"">");
            // Targetview.HelpItemRef must be non-null; it is dereferenced here and again in the
            // loop below.
            html.Append($"<h1 class=\"indexing2\"style='padding-bottom: 10px; margin-bottom: 20px;';>{System.Net.WebUtility.HtmlEncode(Targetview.HelpItemRef.Title)}</h1>\r\n                            <hr class='title-divider' />");

            if (helpItems != null && helpItems.Any())
            {
                foreach (var item in helpItems)
                {
                    // If no entry matches, the page holds only the heading; if several share the
                    // id, each adds its own index block.
                    if (item.NotionId == Targetview.HelpItemRef.NotionId)
                    {
                        var targetItem = item;
                        html.Append("<div class=\"indexing\">");
                        foreach (var child in targetItem.Children.OrderBy(list => list.SortId).ToList())
                        {
                            if (child != null && !string.IsNullOrEmpty(child.NotionId))
                            { 
                            html.Append($@"
                                    <p >
                                        <a class=""custom-link"" href='#' onclick=""window.chrome.webview.postMessage('{child.NotionId}')"">
                                            <strong>{System.Net.WebUtility.HtmlEncode(child.Title)}</strong>
                                        </a>
                                    </p>");
                            }
                        }
                        html.Append("</div>");
                    }
                }

            }
            else
            {
                html.Append("<p class='indexing2'>ヘルプコンテンツを読み込んでいます...</p>");
            }

            html.Append(@"
                        </main>
                    </body>
                </html>");
            return html.ToString();

        }


        /// <summary>
        /// FormKC folds compatibility characters before lowercasing, so full-width "ＡＢＣ" becomes
        /// "abc" and half-width katakana become full-width. Null or empty input returns an empty
        /// string, so the Contains checks in the search never see null.
        /// </summary>
        private string NormalizeForSearch(string input)
        {
            if (string.IsNullOrEmpty(input)) return string.Empty;
            // 【核心转换】 标准化为 KC 并转为小写
            return input.Normalize(NormalizationForm.FormKC).ToLowerInvariant();
        }

        // 搜索事件
        private async void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key starts a search.
            if (e.Key != Key.Enter) return;

            string keyword = SearchTextBox.Text.Trim();

            // 1. 取得标准化的关键字
            string normalizedKeyword = NormalizeForSearch(keyword); // "１２３" -> "123"
            // Stored before the empty check, so pressing Enter on an empty box still clears the
            // keyword passed to pages opened from links.
            _searchKeyword = normalizedKeyword;

            if (string.IsNullOrWhiteSpace(keyword)) return;

            // Fetches the full list again rather than reusing helpItems, so results reflect the
            // repository at search time.
            var allItems = await _helpService.GetAllHelpAsync();
          

            // Only leaves that have a parent qualify: ParentNotionId must be set, and no item may
            // name this item as its parent.
            var results = allItems
                .Where(item =>
                {
                    bool childrenany = allItems.Any(x => x.ParentNotionId == item.NotionId);
                    bool ParentNotionId= !string.IsNullOrEmpty(item.ParentNotionId);
                    return  ParentNotionId && !childrenany;
                })
                .ToList()
                .Select(item =>
                {
                    // Scoring: the title containing the keyword adds 100, the title starting with
                    // it adds 50 more, the content containing it adds 5, and each matching block
                    // adds 1. For example, title "Grid options" with keyword "grid", no content
                    // match and two matching blocks scores 100+50+2 = 152.
                    int score = 0;

                    // 2. 标准化后的 Title 和 Content
                    string normalizeTitle = NormalizeForSearch(item.Title);     // "ガイド" 保持不变 , "１２３" -> "123"
                    string normalizedContent= NormalizeForSearch(item.Content);

                    // 3. 执行比对
                    if (normalizeTitle.Contains(normalizedKeyword)) score += 100;
                    if (normalizeTitle.StartsWith(normalizedKeyword)) score += 50;
                    if (normalizedContent.Contains(normalizedKeyword)) score += 5;

                    // Null Blocks count as zero matching blocks.
                    int blockScore = item.Blocks?.Count(b =>
                        NormalizeForSearch(b.Content).Contains(normalizedKeyword)) ?? 0;

                    score += blockScore;
                    return new { item, score };
                })
                .Where(x => x.score > 0)
                .OrderByDescending(x => x.score)
                .Select(x => new SearchResultViewModel { HelpItem = x.item })
                .ToList();

            string SearchHtml = SearchHtmlGenerator.SearchHtml(results);
            await MyWebView.EnsureCoreWebView2Async();
            NavigateSafe(SearchHtml);
        }


        /// <summary>
        /// Messages are item ids posted by links in generated pages; unknown ids are ignored. A
        /// leaf renders its content with the current search keyword, and a parent renders
        /// ChildrenPage. In both cases the tree is expanded to the node first.
        /// </summary>
        private void CoreWebView2_WebMessageReceived(object sender, Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs args)
        {
            string message = args.TryGetWebMessageAsString();
            if (string.IsNullOrEmpty(message)) return;

            var targetViewModelToSelect = FindViewModelById(TreeItems, message);
            if (targetViewModelToSelect != null)
            {
                //兄弟节点展开
                if (!targetViewModelToSelect.HasChildren)
                {
                    // 1. 先在主线程更新 TreeView 状态

                    ExpandAndSelectItem(targetViewModelToSelect);

                    // 2. 重点：确保传给 WebView2 的字符串里，链接已经是解码后的
                    // 使用 BeginInvoke 异步更新 UI，防止由于高频点击导致的冲突
                    string html = HtmlGenerator.FromPage(targetViewModelToSelect.HelpItemRef, _searchKeyword);

                    // Navigation is queued on the dispatcher, so it runs after this handler and
                    // the tree expansion have finished.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        NavigateSafe(html);
                    }));
                }
                else
                {
                    ExpandAndSelectItem(targetViewModelToSelect);
                    string html = ChildrenPage(targetViewModelToSelect);

                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        NavigateSafe(html);
                    }));
                    //子页面呈现
                }
            }
        }

        //子节点事件响应到子页面
        private void OnTreeViewItemMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // On a parent node, a click anywhere but the expander toggles expansion. On a leaf,
            // the page is shown only if the item is already selected, which covers clicking the
            // selected leaf again, a case SelectedItemChanged does not raise.
            var item = sender as TreeViewItem;
            if (item == null) return;

            // --- 第一部分：处理有子项的父菜单节点 ---
            if (item.HasItems)
            {
                // 使用你提供的 IsClickOnExpander 方法检测是否点击了+号
                // e.OriginalSource 是鼠标实际点到的 UI 元素
                if (IsClickOnExpander(e.OriginalSource as DependencyObject, item))
                {
                    // 如果点击的是展开按钮，技术上会自动展开
                    return;
                }

                // 如果点击的是非+号的其他区域，手动驱动展开/折叠
                item.IsExpanded = !item.IsExpanded;

                // 设为 true 可以完全阻止事件继续冒泡
                // 这样就不会触发父节点 UserControl 或 Window 上的 MouseLeftButtonUp
                e.Handled = true;
            }
            else
            {
                // 只有在节点已选中时才触发（保证是用户主动点选）  
                if (item.IsSelected)
                {
                    if (item.DataContext is TreeItemViewModel viewModel)
                    {
                        DisplayHelpContent(viewModel);
                    }
                    e.Handled = true;
                }
            }



        }

        /// <summary>
        /// Walks visual parents from the clicked element up to the item, not including it; any
        /// ToggleButton met on the way counts as the expander. A null source gives false.
        /// </summary>
        private bool IsClickOnExpander(DependencyObject originalSource, TreeViewItem item)
        {
            DependencyObject? current = originalSource;

            // 向上查找 Visual Tree，直到找到 TreeViewItem
            while (current != null && current != item)
            {
                // WPF TreeView 的展开按钮通常是 ToggleButton
                if (current is System.Windows.Controls.Primitives.ToggleButton)
                {
                    return true;
                }

                current = VisualTreeHelper.GetParent(current);
            }

            return false;
        }

        /// <summary>
        /// Adds each node before its children and never clears the list, so callers clear
        /// _allViewModels first, as MainWindow_Loaded does.
        /// </summary>
        private void FlattenViewModels(IEnumerable<TreeItemViewModel> viewModels)
        {
            foreach (var vm in viewModels)
            {
                _allViewModels.Add(vm);
                FlattenViewModels(vm.Children); // 递归添加子项
            }
        }

        /// <summary>
        /// Clears every flattened node, then marks one; passing null only clears. Nodes missing
        /// from _allViewModels keep their flag.
        /// </summary>
        private void SetActiveItem(TreeItemViewModel? activeItem)
        {
            foreach (var vm in _allViewModels)
            {
                vm.IsActive = false;
            }
            if (activeItem != null)
            {
                activeItem.IsActive = true;
            }
        }

        /// <summary>
        /// Pre-order search, so the first match at the shallowest position in order wins; returns
        /// null if nothing matches. A node with null HelpItemRef never equals a non-empty message
        /// id.
        /// </summary>
        private TreeItemViewModel FindViewModelById(IEnumerable<TreeItemViewModel> items, string notionId)
        {
            foreach (var item in items)
            {
                // 修改处：显式检查 HelpItemRef 是否为 null，彻底消除警告
                if (item.HelpItemRef?.NotionId == notionId) return item;

                var found = FindViewModelById(item.Children, notionId);
                if (found != null) return found;
            }
            return null;
        }

        // 这个方法最重要：实现自动定位
        private void ExpandAndSelectItem(TreeItemViewModel viewModel)//在树状中展开选择对应子节点
        {
            // 步骤1：从目标ViewModel向上追溯，构建出从根节点到目标节点的完整路径
            var path = new Stack<TreeItemViewModel>();
            // Following Parent links leaves the root on top of the stack; for leaf C under B under
            // A, the pops give A, B, C.
            TreeItemViewModel? current = viewModel;
            while (current != null)
            {
                path.Push(current);
                current = current.Parent;
            }

            // ✅ [新增] 移除我们添加的虚拟“Root”
            if (path.Count > 0 && path.Peek().Title == "Root")
            {
                path.Pop();
            }
            // ✅ [修改] 步骤2和3合并：根据路径，逐级“设置”展开状态并手动刷新
            // 我们从父节点（TreeView本身）开始遍历，这样循环只会执行N-1次（N是路径长度）
            ItemsControl parentContainer = MyTreeView;
            // Stops with the target still on the stack, so every ancestor is expanded but not the
            // target itself. UpdateLayout after each expansion creates the child containers that
            // ContainerFromItem needs for the next level; if a container is not found, the
            // remaining ancestors are left as they are.
            while (path.Count > 1)
            {
                var currentNode = path.Pop();
                var currentItem = parentContainer.ItemContainerGenerator.ContainerFromItem(currentNode) as TreeViewItem;

                if (currentItem == null) break;

                currentItem.IsExpanded = true; // 展开前确保父级
                currentItem.UpdateLayout();

                parentContainer = currentItem;
            }
            // The TreeView's own selection is not changed; highlighting goes only through
            // IsActive.
            SetActiveItem(viewModel);


        }

        //刷新按键事件
        private void Home_Click(object sender, RoutedEventArgs e)
        {
            // Until the next search, pages opened from links receive null as the keyword;
            // ShowDefaultPage rebuilds from the cached helpItems without fetching again.
            _searchKeyword = null; // 清空搜索字段，禁止高亮
            ShowDefaultPage();
            foreach (var vm in _allViewModels)
            {
                vm.IsActive = false;
            }
        }
        //逻辑标题刷新
        private void ApplyLocalizedTexts()
        {
            bool isEnglish = false;
            // A target containing "_en" anywhere, in any case, such as "mech_en", switches to the
            // English resources; a null setting or empty target keeps the default texts.
            if (App.Settings != null && !string.IsNullOrEmpty(App.Settings.CurrentTarget))
            {
                isEnglish = App.Settings.CurrentTarget.Contains("_en", StringComparison.OrdinalIgnoreCase);
            }
            if (isEnglish)
            {
                Title = Properties.Resource.Window_Title_Eng;
                SearchTextBox.Tag = Properties.Resource.Search_Placeholder_Eng;
            }
            else
            {
                this.Title = Properties.Resource.Window_Title;
                this.SearchTextBox.Tag = Properties.Resource.Search_Placeholder;
            }

            // 改进：支持相对路径，防止打包后找不到文件
            //This default path means: Starting from the directory where  
            //your .exe is currently running, go to the Assets folder to find the image.

            //By using Relative() instead of Absolute(), your code will automatically locate  
            //the correct path on any user’s machine, inside a temporary folder, or from within an MSIX package 

            //for GCAD Image path
            string iconFormat = "logo.svg"; // 默认值，防止变量为空报错
            if (App.Settings != null && !string.IsNullOrEmpty(App.Settings.CurrentTarget))
            {
                // Lowercased first so matching ignores case; the first match wins in the order
                // mech, civil, electrical, arch, so "civil_mech" picks mech.svg, and no match
                // keeps logo.svg.
                string target = App.Settings.CurrentTarget.ToLower();
                if (target.Contains("mech"))
                    iconFormat = "mech.svg";
                else if (target.Contains("civil"))
                    iconFormat = "civil.svg";
                else if (target.Contains("electrical"))
                    iconFormat = "electrical.svg";
                else if (target.Contains("arch"))
                    iconFormat = "arch.svg";
            }

            try
            {
                MySvgIcon.Source = new Uri("Assets/" + iconFormat, UriKind.Relative);
            }
            catch (Exception)
            {
                // 如果找不到对应的文件，回退到默认 logo.svg
                MySvgIcon.Source = new Uri("Assets/logo.svg", UriKind.Relative);
            }

        }

        /// <summary>
        /// Only the first running process with that name is watched, and only if one exists when
        /// the window is constructed; EnableRaisingEvents must be set before Exited can fire.
        /// </summary>
        private void SetupProcessMonitor()
        {
            // 启动外部监控
            var targetProcess = Process.GetProcessesByName("gcad").FirstOrDefault();
            if (targetProcess != null)
            {
                targetProcess.EnableRaisingEvents = true;
                targetProcess.Exited += TargetProcess_Exited;
            }
        }

        private void TargetProcess_Exited(object? sender, EventArgs e)
        {
            // 因为 Exited 事件发生在后台线程，必须通过 Dispatcher 切换回 UI 线程关闭程序
            this.Dispatcher.Invoke(() =>
            {
                System.Windows.Application.Current.Shutdown();
            });
        }

        /// <summary>
        /// Empty html is ignored, as is any call before CoreWebView2 exists. Pages under 1,500,000
        /// UTF-8 bytes go through NavigateToString, and an ArgumentException there falls back to a
        /// temp file. Larger pages go straight to a file; for example, a page carrying a large
        /// base64 splash image that reaches 1.6 million bytes takes the file path.
        /// </summary>
        private void NavigateSafe(string html)
        {
            if (string.IsNullOrEmpty(html)) return;

            // 1. 计算大小，安全系数设为 150万 (留足 1MB 的余量)
            long byteCount = System.Text.Encoding.UTF8.GetByteCount(html);
            long LIMIT = 1500000L;

            // 确保控件可用
            if (MyWebView == null || MyWebView.CoreWebView2 == null) return;

            if (byteCount < LIMIT)
            {
                // --- 方案 A: 小文件直接加载 ---
                // 这样你就不需要创建文件了，速度更快
                try
                {
                    MyWebView.NavigateToString(html);
                }
                catch (ArgumentException) // 即使计算了大小，极少数情况下可能仍会报错，做个兜底
                {
                    NavigateViaFile(html);
                }
            }
            else
            {
                // --- 方案 B: 大文件走临时文件 ---
                NavigateViaFile(html);
            }
        }
        /// <summary>
        /// Each call writes a new GUID-named file to the temp folder and points Source at it; on
        /// any failure, the pane keeps its current page.
        /// </summary>
        private void NavigateViaFile(string html)
        {
            try
            {
                // 1. 生成唯一的文件名 (GUID 保证绝对不重复)
                string fileName = $"HelpContent_{Guid.NewGuid()}.html";
                string tempPath = Path.Combine(Path.GetTempPath(), fileName);

                // 2. 写入文件 (使用 UTF-8 编码)
                File.WriteAllText(tempPath, html, System.Text.Encoding.UTF8);

                // 3. 加载文件
                // 注意：这里不加 UriKind.Relative，必须是绝对路径
                MyWebView.Source = new Uri(tempPath);
            }
            catch (Exception)
            {
            }
        }
    }
}

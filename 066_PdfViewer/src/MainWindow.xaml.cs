/*
 * Shows one document stored next to the executable: on load the file is passed through a native
 * routine in 1024-byte blocks into memory, opened with PdfiumViewer, and its pages are rendered to
 * bitmaps fitted to pdfScrollViewer and scaled by the chosen zoom. Every navigation path (page
 * box, arrow images, mouse wheel, zoom list, view toggles and window resizes) updates _currentPage
 * or the view flags and then calls DisplayPage. DisplayPage picks the single-page or spread layout
 * and sets the arrow states. Window bounds, window state, current page and spread mode are saved
 * on closing and restored in the constructor before the document loads.
 */
using PdfiumViewer;
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Animation;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Text.RegularExpressions; // テキストボックスに入力する文字列を制御する

namespace PdfViewer
{
    public partial class MainWindow : Window
    {
        // 複合済データ解凍No368 V1.21
        [DllImport("pll32.dll", EntryPoint = "decb", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern int decb32(IntPtr pSrc, IntPtr pDst, uint length, ulong bytesRead);
        /// <summary>
        /// Both declarations bind the same decb entry point, one from each library; Decode calls
        /// only the one matching the process.
        /// </summary>
        [DllImport("pll64.dll", EntryPoint = "decb", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern int decb64(IntPtr pSrc, IntPtr pDst, uint length, ulong bytesRead);

        /// <summary>
        /// Null until LoadPdf succeeds; DisplayPage does nothing while it is null.
        /// </summary>
        private PdfiumViewer.PdfDocument _pdfDocument;
        /// <summary>
        /// Zero-based index; in spread mode DisplayTwoPages derives the pair of pages from it.
        /// </summary>
        private int _currentPage;                   // 現在表示しているページ数を格納
        private double _currentZoom = 1.0;          // 現在のズーム倍率を格納
        private bool _isTwoPageView = false;        // 1ページ⇔2ページの切り替えのフラグ
        /// <summary>
        /// Set only after the document loads, so SizeChanged events raised while the window is
        /// being set up do not try to render.
        /// </summary>
        private bool _isInitialized = false;        // ウィンドウの初期化のフラグ

        /// <summary>
        /// Restores the saved window geometry and view before Window_Loaded loads the document;
        /// values of zero or below count as unset and keep the defaults, so a saved Left or Top of
        /// 0 or less is not restored.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            // ウィンドウのサイズが変わったら、再描画するイベントを追加
            this.SizeChanged += MainWindow_SizeChanged;
            // ウィンドウが閉じられる直前に「エクスプローラーのようにウィンドウサイズと、表示位置と、画面の状態」を保存するイベント
            this.Closing += MainWindow_Closing;

            // 保存された値を読み込む
            Properties.Settings settings = Properties.Settings.Default;
            if (settings.WindowWidth > 0)
            {
                this.Width = settings.WindowWidth;
            }
            if (settings.WindowHeight > 0)
            {
                this.Height = settings.WindowHeight;
            }
            if (settings.WindowLeft > 0)
            {
                this.Left = settings.WindowLeft;
            }
            if (settings.WindowTop > 0)
            {
                this.Top = settings.WindowTop;
            }
            // State 0 (Normal) is the default anyway, and 2 maps back to Normal in
            // ConvertToWindowState, so only a saved maximized state changes anything here.
            if (settings.WindowState > 0)
            {
                this.WindowState = ConvertToWindowState(settings.WindowState);
            }
            if (settings.CurrentPage > 0)
            {
                _currentPage = settings.CurrentPage;
            }

            // 保存された設定を適用
            if (settings.IsTwoPageView)
            {
                // Only the flag and toolbar images change here; the page itself is drawn later,
                // when LoadPdf calls DisplayPage.
                _isTwoPageView = settings.IsTwoPageView;
                // 画像を更新
                singlePageViewImage.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/single.png"));
                twoPageViewImage.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/spread_active.png"));
            }
        }

        /// <summary>
        /// The document path is fixed next to the executing assembly; any error from reading,
        /// decoding or opening it is shown in a message box and the window stays open with no
        /// document.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // PDFファイルの相対パスを取得
                var path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "IJCADOfficaialTrainingGuide_0.0.2.0.dpub");

                LoadPdf(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show("PDFの読み込み中にエラーが発生しました: " + ex.Message);
            }

            // This runs even after a failed load; when it changes the selection,
            // ZoomComboBox_SelectionChanged sets _currentZoom from the item and redraws.
            zoomComboBox.SelectedIndex = 0; // デフォルトで100%を表示
        }

        /// <summary>
        /// Writes the same settings properties the constructor reads: the page is stored zero-based
        /// and the window state as 0, 1 or 2 through ConvertFromWindowState.
        /// </summary>
        private void MainWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Properties.Settingsクラスのデフォルトインスタンスを取得
            var settings = Properties.Settings.Default;

            // 各設定をインスタンスの適切なプロパティにセット
            settings.WindowWidth = this.Width;
            settings.WindowHeight = this.Height;
            settings.WindowLeft = this.Left;
            settings.WindowTop = this.Top;
            settings.WindowState = this.ConvertFromWindowState(this.WindowState);
            settings.CurrentPage = _currentPage;
            settings.IsTwoPageView = _isTwoPageView;

            // その時点の設定を保存
            settings.Save();
        }

        // ウィンドウの状態を変換するメソッド
        private int ConvertFromWindowState(WindowState state)
        {
            switch (state)
            {
                case WindowState.Normal:
                    return 0;
                case WindowState.Maximized:
                    return 1;
                case WindowState.Minimized:
                    return 2;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// A stored 2 (minimized) comes back as Normal, so the window never reopens minimized;
        /// unknown values also give Normal.
        /// </summary>
        private WindowState ConvertToWindowState(int state)
        {
            switch (state)
            {
                case 0:
                    return WindowState.Normal;
                case 1:
                    return WindowState.Maximized;
                case 2:
                    return WindowState.Normal;
                default:
                    return WindowState.Normal;
            }
        }

        private void MainWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // ウィンドウの初期化が完了してから再描画
            if (_isInitialized)
            {
                DisplayPage(_currentPage);
            }
        }

        // 指定されたPDFファイルを読み込み、表示する
        private void LoadPdf(string filePath)
        {
            // Reads the whole file through Decode into a MemoryStream that is not disposed here
            // and is passed on to PdfDocument.Load; only the file stream is closed by the using
            // block.
            using (var stream = System.IO.File.OpenRead(filePath))
            {
                var encStream = new MemoryStream();

                stream.Position = 0;
                encStream.Position = 0;

                Decode(stream, encStream);

                // Writing left the position at the end, so it is rewound for Load to read from the
                // start.
                encStream.Position = 0;

                _pdfDocument = PdfiumViewer.PdfDocument.Load(encStream);
            }

            // 総ページ数を表示
            totalPagesTextBlock.Text = $" / {_pdfDocument.PageCount}";
            // Resizes redraw from here on; the first DisplayPage uses the _currentPage restored in
            // the constructor, showing the page saved at the last close.
            _isInitialized = true;
            // ページを表示
            DisplayPage(_currentPage);
        }

        /// <summary>
        /// Feeds src through the native decb routine in blocks of up to 1024 bytes, passing each
        /// block with the count of bytes already processed as its offset, and writes each output
        /// block to dst. For a 2500-byte file the calls see 1024 bytes at offset 0, 1024 at 1024
        /// and 452 at 2048. Both native buffers come from CoTaskMem and are freed in finally, even
        /// when a call throws.
        /// </summary>
        static void Decode(Stream src, Stream dst)
        {
            const int BUFFER_SIZE = 1024;

            IntPtr inPtr  = IntPtr.Zero;
            IntPtr outPtr = IntPtr.Zero;

            try
            {
                inPtr  = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(byte)) * BUFFER_SIZE);
                outPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(byte)) * BUFFER_SIZE);

                byte[] inBuffer  = new byte[BUFFER_SIZE];
                byte[] outBuffer = new byte[BUFFER_SIZE];

                long length = src.Length;
                ulong bytesRead = 0;

                // length counts down from src.Length; a Read returning 0 ends the method early if
                // the stream delivers fewer bytes.
                while (length > 0)
                {
                    int readBytes = src.Read(inBuffer, 0, BUFFER_SIZE);

                    if (readBytes == 0)
                    {
                        return;
                    }

                    Marshal.Copy(outBuffer, 0, outPtr, readBytes);
                    // Only readBytes bytes are copied in and out, so a short last block uses just
                    // the front of the native buffers.
                    Marshal.Copy(inBuffer, 0, inPtr, readBytes);

                    // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, which selects
                    // the library that can be loaded into this process.
                    if (IntPtr.Size == 4)
                    {
                        decb32(inPtr, outPtr, (uint)readBytes, bytesRead);
                    }
                    else
                    {
                        decb64(inPtr, outPtr, (uint)readBytes, bytesRead);
                    }

                    Marshal.Copy(outPtr, outBuffer, 0, readBytes);
                    dst.Write(outBuffer, 0, readBytes);
                    Marshal.Copy(inPtr, outBuffer, 0, readBytes);

                    // Advanced after the call, so the next block receives the offset of its own
                    // first byte.
                    bytesRead += (ulong)readBytes;
                    length    -= readBytes;
                }
            }
            finally
            {
                if (inPtr != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(inPtr);
                }
                if (outPtr != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(outPtr);
                }
            }
        }


        // 単数ページを表示する
        private void DisplaySinglePage(int pageIndex)
        {
            // Fits the page inside the viewer, then multiplies by the zoom. For an 800×600 viewer
            // and a 612×792 page, scale is min(1.307, 0.758) = 0.758, giving 463×600 at 100% and
            // about 695×900 at 150%.
            var pageSize = _pdfDocument.PageSizes[pageIndex];

            // ページのサイズをPDFビューワーに合わせて調整
            var screenWidth = pdfScrollViewer.ActualWidth;
            var screenHeight = pdfScrollViewer.ActualHeight;

            // ページのアスペクト比を保持しつつ最大サイズで表示するための倍率を計算
            double scale = Math.Min(screenWidth / pageSize.Width, screenHeight / pageSize.Height);

            // ズーム倍率を調整（100%の場合はページ全体）
            double displayScale = _currentZoom == 1.0 ? scale : scale * _currentZoom;
            int width = (int)(pageSize.Width * displayScale);
            int height = (int)(pageSize.Height * displayScale);

            // 安全装置 : サイズが0、もしくは負の値にならないようにする
            if (width <= 0 || height <= 0)
            {
                width = 800;  // デフォルトの幅
                height = 600; // デフォルトの高さ
            }

            // ページをレンダリング
            var image = RenderPage(pageIndex, width, height);
            // The GDI bitmap can be disposed right after conversion because BitmapToImageSource
            // has already loaded its pixels into the BitmapImage.
            pdfImage1.Source = BitmapToImageSource(image);
            image.Dispose();
            pdfImage1.Visibility = Visibility.Visible;
            pdfImage2.Source = null;
            pdfImage2.Visibility = Visibility.Collapsed;

            // 画像を中央に配置するためのマージンを設定
            pdfImage1.Width = width;
            pdfImage1.Height = height;

            // ページ番号を更新
            pageNumberTextBox.Text = (pageIndex + 1).ToString();
        }

        //２ページを表示する
        private void DisplayTwoPages(int pageIndex)
        {
            // Index 0 is shown alone on the right. An even index n shows n-1 and n, and an odd
            // index n shows n and n+1: 4 shows 3 and 4, and 5 shows 5 and 6.
            if (pageIndex == 0)
            {
                // 最初のページのみ表示
                DisplayFirstPageOnRight();
                return;
            }

            // 左側のページを決定
            int leftPageIndex = pageIndex % 2 == 0 ? pageIndex - 1 : pageIndex;

            // ページのサイズをPDFビューワーに合わせて調整
            var pageSize = _pdfDocument.PageSizes[pageIndex];
            // The size is taken from the page at pageIndex and used for both halves, so both
            // images get the same width and height.
            var screenWidth = pdfScrollViewer.ActualWidth;
            var screenHeight = pdfScrollViewer.ActualHeight;

            // ページのアスペクト比を保持しつつ最大サイズで表示するための倍率を計算
            double scale = Math.Min(screenWidth / pageSize.Width, screenHeight / pageSize.Height);

            // ズーム倍率を調整（100%の場合はページ全体）
            double displayScale = _currentZoom == 1.0 ? scale : scale * _currentZoom;
            int width = (int)(pageSize.Width * displayScale);
            int height = (int)(pageSize.Height * displayScale);

            // 安全装置 : サイズが0、もしくは負の値にならないようにする
            if (width <= 0 || height <= 0)
            {
                width = 800;  // デフォルトの幅
                height = 600; // デフォルトの高さ
            }

            // 左側のページをレンダリング
            var leftImage = RenderPage(leftPageIndex, width, height);
            pdfImage1.Source = BitmapToImageSource(leftImage);
            pdfImage1.Width = width;
            pdfImage1.Height = height;
            pdfImage1.Visibility = Visibility.Visible;

            // 右側のページをレンダリング（存在する場合）
            if (leftPageIndex + 1 < _pdfDocument.PageCount)
            {
                // The right bitmap is disposed at once, while the left one is kept until after the
                // else branch, which may convert it a second time.
                var rightImage = RenderPage(leftPageIndex + 1, width, height);
                pdfImage2.Source = BitmapToImageSource(rightImage);
                rightImage.Dispose();
                pdfImage2.Width = width;
                pdfImage2.Height = height;
                pdfImage2.Visibility = Visibility.Visible;
            }
            else
            {
                // 右側にページがない場合、左側のコピーを設定して非表示にする
                pdfImage2.Source = BitmapToImageSource(leftImage);
                pdfImage2.Width = width;
                pdfImage2.Height = height;
                // Hidden, unlike Collapsed, still takes up its width and height in layout; the
                // copied image only gives the slot content and is not seen.
                pdfImage2.Visibility = Visibility.Hidden;
            }
            leftImage.Dispose();

            // ページ番号を更新
            pageNumberTextBox.Text = (pageIndex + 1).ToString();
        }
        /// <summary>
        /// Uses the same fit-and-zoom sizing for page 0, puts the rendering into both images and
        /// hides the left one, so the page sits in the right slot while the left keeps its size in
        /// layout.
        /// </summary>
        private void DisplayFirstPageOnRight()
        {
            // ページのサイズをPDFビューワーに合わせて調整
            var pageSize = _pdfDocument.PageSizes[0];
            var screenWidth = pdfScrollViewer.ActualWidth;
            var screenHeight = pdfScrollViewer.ActualHeight;

            // ページのアスペクト比を保持しつつ最大サイズで表示するための倍率を計算
            double scale = Math.Min(screenWidth / pageSize.Width, screenHeight / pageSize.Height);

            // ズーム倍率を調整（100%の場合はページ全体）
            double displayScale = _currentZoom == 1.0 ? scale : scale * _currentZoom;
            int width = (int)(pageSize.Width * displayScale);
            int height = (int)(pageSize.Height * displayScale);

            // 安全装置 : サイズが0、もしくは負の値にならないようにする
            if (width <= 0 || height <= 0)
            {
                width = 800;  // デフォルトの幅
                height = 600; // デフォルトの高さ
            }

            // 最初のページをレンダリング
            var image = RenderPage(0, width, height);
            pdfImage1.Source = BitmapToImageSource(image);
            pdfImage1.Width = width;
            pdfImage1.Height = height;
            pdfImage1.Visibility = Visibility.Hidden;

            pdfImage2.Source = BitmapToImageSource(image);
            image.Dispose();
            pdfImage2.Width = width;
            pdfImage2.Height = height;
            pdfImage2.Visibility = Visibility.Visible;


            // ページ番号を更新
            pageNumberTextBox.Text = "1";
        }

        // PDFページをビットマップ画像に変換
        private Bitmap RenderPage(int pageIndex, int width, int height)
        {
            // PDFiumのrender関数はdpiを要求するため、ここで指定
            var dpiX = 96.0f; // 标准DPI
            var dpiY = 96.0f; // 标准DPI

            // The result is cast to Bitmap; callers own it and dispose it after conversion.
            return (Bitmap)_pdfDocument.Render(
                page: pageIndex,
                width: width,
                height: height,
                dpiX: dpiX,
                dpiY: dpiY,
                flags: PdfRenderFlags.Transparent); ;
        }
        
        // Bitmap画像をBitmapImage形式に変換する
        private BitmapImage BitmapToImageSource(Bitmap bitmap)
        {
            // CacheOption OnLoad makes EndInit read all pixels immediately, which is why the
            // MemoryStream can be disposed when the using block ends and the caller can dispose
            // the source Bitmap.
            using (MemoryStream memory = new MemoryStream())
            {
                bitmap.Save(memory, ImageFormat.Bmp);
                memory.Position = 0;
                var bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.StreamSource = memory;
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.EndInit();
                return bitmapImage;
            }
        }

        // ページナンバーテキストボックスの値が変更された時に発生するイベント
        private void PageNumberTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Text changes are ignored until a document is loaded. A failed parse leaves page at
            // 0, so an empty or unparsable box is reset to 1, and a number above the page count is
            // reset to the count; each rewrite raises this handler again, which then displays that
            // page.
            if (_pdfDocument == null)
            {
                return;
            }
            // 入力された値を数値に変換
            if (int.TryParse(pageNumberTextBox.Text, out int page) && page > 0 && page <= _pdfDocument.PageCount)
            {
                // 有効な数値が入力された場合のみページを表示
                _currentPage = page - 1;
                DisplayPage(_currentPage);
            }
            else if (page == 0)
            {
                // 数値の大小をチェック
                pageNumberTextBox.Text = "1";
            }
            else if (page >= _pdfDocument.PageCount)
            {
                pageNumberTextBox.Text = _pdfDocument.PageCount.ToString();
            }
        }

        // ナンバーキーしか入力できないようにするメソッド
        private void pageNumberTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // 正規表現を用いて0～9までの値を判定して入力可能な値を制限する
            var res = new Regex("^[0-9]+$").IsMatch(e.Text);
            if (!res)
            {
                e.Handled = true; // 数字のみ
                return;
            }

            // 最大ページ数より入力された値が大きい場合値の入力を無効にする
            if (_pdfDocument == null || !int.TryParse(e.Text, out int typed) || typed > _pdfDocument.PageCount)
            {
                // e.Text holds only the newly typed characters, so this compares them alone and
                // not the resulting number: with 5 pages typing 7 is refused, while 1 then 2 both
                // pass and TextChanged then clamps 12 to 5.
                e.Handled = true;
            }
        }

        // zoom倍率ドロップダウンの値が変更された時に発生するイベント
        private void ZoomComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Item text such as 150% becomes 150 and then 1.5; int.Parse throws if what remains
            // after trimming % is not a whole number.
            if (zoomComboBox.SelectedItem is ComboBoxItem selectedItem)
            {
                // ドロップダウンの倍率から☆％を抜いて取得
                var zoomParcentageStr = selectedItem.Content.ToString().TrimEnd('%');
                var zoomParcentage = int.Parse(zoomParcentageStr);
                // 倍率を文字列から数値に変換して再描画
                _currentZoom = zoomParcentage / 100.0;
                DisplayPage(_currentPage);
            }
        }

        // 単ページ表示が押された時に発生するイベント
        private void SinglePageViewImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            _isTwoPageView = false;
            DisplayPage(_currentPage);
            // 画像ソースを更新
            singlePageViewImage.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/single_active.png"));
            twoPageViewImage.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/spread.png"));
        }

        // 見開き表示が押された時に発生するイベント
        private void TwoPageViewImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            _isTwoPageView = true;
            // An odd index is lowered by one: index 3 becomes 2, which DisplayTwoPages shows as
            // the pair 1 and 2, and index 1 becomes 0, the lone first page.
            if (_currentPage % 2 != 0)
            {
                _currentPage--;
            }
            DisplayPage(_currentPage);
            // 画像ソースを更新
            singlePageViewImage.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/single.png"));
            twoPageViewImage.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/spread_active.png"));
        }

        // 前ページ送りボタンにマウスが入った時に発生するイベント
        private void PrevPageImage_MouseEnter(object sender, MouseEventArgs e)
        {
            // Hover images are swapped only while the arrow is enabled, so the disabled image set
            // by DisplayPage is not replaced.
            if (prevPageImage.IsEnabled)
            {
                prevPageImage.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/pagenation1_hover.png"));
            }
        }

        // 前ページ送りボタンからマウスが離れた時に発生するイベント
        private void PrevPageImage_MouseLeave(object sender, MouseEventArgs e)
        {
            if (prevPageImage.IsEnabled)
            {
                prevPageImage.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/pagenation1.png"));
            }
        }

        // 前ページ送りボタンを押した時に発生するイベント
        private void PrevPageImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // In spread mode this steps back two indexes and clamps at 0: from 3 it goes to 1, and
            // from 1 it goes to 0, the lone first page.
            if (_currentPage > 0)
            {
                _currentPage -= _isTwoPageView ? 2 : 1;
                if (_currentPage < 0)
                {
                    _currentPage = 0;
                }
                DisplayPage(_currentPage);
            }
        }

        // 後ろページ送りボタンにマウスが入った時に発生するイベント
        private void NextPageImage_MouseEnter(object sender, MouseEventArgs e)
        {
            if (nextPageImage.IsEnabled)
            {
                nextPageImage.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/pagenation2_hover.png"));
            }
        }

         // 後ろページ送りボタンからマウスが離れた時に発生するイベント
        private void NextPageImage_MouseLeave(object sender, MouseEventArgs e)
        {
            if (nextPageImage.IsEnabled)
            {
                nextPageImage.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/pagenation2.png"));
            }
        }

        // 後ろページ送りボタンを押した時に発生するイベント
        private void NextPageImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (_pdfDocument == null)
            {
                return;
            }
            // In spread mode 0 moves to 1, the first pair; later steps add 2 while the index is
            // below PageCount - 2 and otherwise jump to the last index. With 6 pages this gives 0,
            // 1, 3, 5, and 5 shows alone with an empty right slot.
            if (_isTwoPageView)
            {
                if (_currentPage == 0)
                {
                    _currentPage = 1;
                }
                else if (_currentPage < _pdfDocument.PageCount - 2)
                {
                    _currentPage += 2;
                }
                else
                {
                    _currentPage = _pdfDocument.PageCount - 1;
                }
            }
            else
            {
                if (_currentPage < _pdfDocument.PageCount - 1)
                {
                    _currentPage++;
                }
                else
                {
                    _currentPage = _pdfDocument.PageCount - 1;
                }
            }
            DisplayPage(_currentPage);
        }


        // ページを表示するメソッド
        private void DisplayPage(int pageIndex)
        {
            // Out-of-range indexes and a missing document return without drawing or changing the
            // arrows, so callers may pass unchecked values.
            if (_pdfDocument == null || pageIndex < 0 || pageIndex >= _pdfDocument.PageCount)
            {
                return;
            }

            try
            {
                if (_isTwoPageView)
                {
                    DisplayTwoPages(pageIndex);
                }
                else
                {
                    DisplaySinglePage(pageIndex);
                }
                // Arrow states follow pageIndex alone: Prev is off only at index 0 and Next only
                // at the last index.
                prevPageImage.IsEnabled = pageIndex > 0;
                nextPageImage.IsEnabled = pageIndex < _pdfDocument.PageCount - 1;
                if (!prevPageImage.IsEnabled)
                {
                    prevPageImage.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/pagenation1_desabled.png"));
                }
                if (!nextPageImage.IsEnabled)
                {
                    nextPageImage.Source = new BitmapImage(new Uri("pack://application:,,,/Resources/pagenation2_desabled.png"));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ページの表示中にエラーが発生しました: " + ex.Message);
            }
        }

        // ページスクロールのイベント
        private void PdfScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // ページ全体が表示されている場合のみ、ページ送りボタンのイベントを呼び出す
            if (_currentZoom == 1.0)
            {
                // The wheel turns pages only at 100% zoom: a positive Delta acts like Prev and any
                // other like Next, and Handled keeps the viewer from scrolling. At other zooms the
                // event passes on unchanged.
                if (e.Delta > 0)
                {
                    // The page handlers are called directly; they do not read the constructed
                    // MouseButtonEventArgs.
                    var simulatedEvent = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left)
                    {
                        RoutedEvent = MouseDownEvent
                    };
                    PrevPageImage_MouseDown(this, simulatedEvent);
                }
                else
                {
                    var simulatedEvent = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left)
                    {
                        RoutedEvent = MouseDownEvent
                    };
                    NextPageImage_MouseDown(this, simulatedEvent);
                }
                e.Handled = true;
            }
        }
    }
}

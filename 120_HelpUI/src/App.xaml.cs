/*
 * Reads settings from an embedded JSON resource, picks the entry for the current target, sets the
 * culture from the target name, and copies that target's embedded SQLite database into a per-user
 * local app data folder. Normal startup continues only after all of this succeeds.
 * LoadConfiguration must run first because it fills Settings and CurrentTargetSetting. Each
 * failure shows a message box and calls Shutdown.
 */
using System.Configuration;
using System.Reflection;
using System.Windows;
using HelpUI.Model;
using System.Text.Json;
using System.IO;

namespace HelpUI;

/// <summary>
/// Interaction logic for App.xaml
/// </summary>
public partial class App : Application
{
    /// <summary>
    /// Assigned in OnStartup just before the embedded database is copied to this path.
    /// </summary>
    public static string DatabasePath { get; private set; }
    public static AppSettings? Settings { get; private set; }
    public static TargetSetting? CurrentTargetSetting { get; private set; }

    protected override void OnStartup(StartupEventArgs e)
    {
        LoadConfiguration();  //Load appsettings.json from embedded resource and set Settings.
        // Every failure path in LoadConfiguration has already called Shutdown and left this null,
        // so startup stops here without calling base.OnStartup.
        if (CurrentTargetSetting == null) {
            return;
        }

        // 設定ファイルの描載に基づいて、現在のスレッドのカルチャを設定
        ApplyCultureBasedOnTargetName();

        // Create app data folder
        var appDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "HelpUI");
        Directory.CreateDirectory(appDataPath);

        // 職種設定に基づいて使用するデータベースを決定
        string dbFileName = CurrentTargetSetting.SqliteFileName;
        // For example, a SqliteFileName of "help.sqlite" gives
        // LocalApplicationData\HelpUI\help.sqlite.
        DatabasePath = Path.Combine(appDataPath, dbFileName);

        // Extract embedded DB
        var asm = Assembly.GetExecutingAssembly();
        // Embedded resource names are the root namespace plus the file name, so "help.sqlite" is
        // looked up as "HelpUI.help.sqlite".
        var resourceName = $"HelpUI.{dbFileName}";

        using (var stream = asm.GetManifestResourceStream(resourceName)) {
            if (stream != null) {
                // FileMode.Create overwrites any existing copy, so every start replaces the local
                // database with the embedded one.
                using (var fileStream = new FileStream(DatabasePath, FileMode.Create, FileAccess.Write)) {
                    stream.CopyTo(fileStream);
                }
            } else {
                MessageBox.Show($"DBリソース '{resourceName}' が見つかりません。\n対象のsqliteファイルのビルドアクションが「埋め込みリソース」になっているか確認してください。", "Resource Error", MessageBoxButton.OK, MessageBoxImage.Error);
                Shutdown();
                return;
            }
        }

        base.OnStartup(e);
    }

    /// <summary>
    /// Uses ja-JP by default and switches to en-US when CurrentTarget contains "_en" in any case,
    /// e.g. "manual_EN". It sets both the current thread and the defaults for threads created
    /// later.
    /// </summary>
    private void ApplyCultureBasedOnTargetName()
    {
        try
        {
            // TargetNameに応じてカルチャを設定
            string cultureName = "ja-JP";

            // Settingsがnullでないことを確認
            if (Settings != null && !string.IsNullOrEmpty(Settings.CurrentTarget))
            {
                // TargetNameに_enが含まれているかチェック
                if (Settings.CurrentTarget.Contains("_en", StringComparison.OrdinalIgnoreCase))
                {
                    cultureName = "en-US";
                }
            }

            System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(cultureName);
            System.Threading.Thread.CurrentThread.CurrentCulture = cultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = cultureInfo;
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = cultureInfo;
            System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = cultureInfo;
        }
        catch (Exception)
        {
            // カルチャ設定に失敗しても処理を継続
        }
    }

    private void LoadConfiguration()
    {
        try
        {
            var asm = Assembly.GetExecutingAssembly();
            // プロジェクト名がHelpUIの場合。リソース名は「Namespace.Filename」になります。
            var resourceName = "HelpUI.appsettings.json";

            using (var stream = asm.GetManifestResourceStream(resourceName))
            {
                if (stream != null)
                {
                    using (var reader = new StreamReader(stream))
                    {
                        var json = reader.ReadToEnd();
                        // JSON文字列をSettingsオブジェクトに変換（デシリアライズ）
                        Settings = JsonSerializer.Deserialize<AppSettings>(json);
                    }
                }
                else
                {
                    MessageBox.Show($"埋め込みリソース '{resourceName}' が見つかりません。\nビルドアクションが 'Embedded Resource' になっているか確認してください。", "Resource Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    Shutdown();
                    return;
                }
            }

            // CurrentTarget must be a key of Targets; otherwise CurrentTargetSetting stays null
            // and the app shuts down.
            if (Settings != null && Settings.Targets.ContainsKey(Settings.CurrentTarget))
            {
                CurrentTargetSetting = Settings.Targets[Settings.CurrentTarget];
            }
            else
            {
                MessageBox.Show($"Target '{Settings?.CurrentTarget}' not found in configuration.");
                Shutdown();
            }
        }
        catch (Exception ex)
        {
            // This catch also covers malformed JSON from Deserialize, so a bad settings file ends
            // in a message box and Shutdown rather than an unhandled exception.
            MessageBox.Show($"Configuration Load Error: {ex.Message}", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            Shutdown();
        }
    }
}

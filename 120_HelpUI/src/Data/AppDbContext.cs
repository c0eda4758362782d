using HelpUI.Model;
using Microsoft.EntityFrameworkCore;

namespace HelpUI.Data
{
    // データベースコンテキストクラス
    // Microsoft EF Coreを使用して、アプリケーションで使用されるデータのロード処理・呼出しのために使用する
    public class AppDbContext : DbContext
    {
        // HelpItemテーブルを表すDbSet
        public DbSet<HelpItem> HelpItems { get; set; } = null!;

        // HelpBlockテーブルを表すDbSet
        public DbSet<HelpBlock> HelpBlocks { get; set; } = null!;

        // DbContextの設定（データベースプロバイダ・接続文字列設定）
        protected override void OnConfiguring(DbContextOptionsBuilder options)
        {
            // SQLiteを使用し、設定されたIJHelpデータベースファイルを参照先に選択する
            options.UseSqlite($"Data Source={App.DatabasePath}");
        }
    }
}

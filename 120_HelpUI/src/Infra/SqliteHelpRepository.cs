/*
 * Reads help pages from the SQLite database through the AppDbContext it is given, and both queries
 * eagerly load each page's Blocks along with it.
 */
using HelpUI.Data;
using HelpUI.Model;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace HelpUI.Infra
{
    public class SqliteHelpRepository : HelpRepository
    {
        private readonly AppDbContext _context; // EF Coreのデータベースコンテキスト

        // コンストラクタでコンテキストを受け取り保持する
        public SqliteHelpRepository(AppDbContext context)
        {
            _context = context;
        }

        // 全件取得（ブロック情報も含む）
        public async Task<List<HelpItem>> GetAllAsync()
        {
            // Include is what fills Blocks; without it the list stays empty, and TreeBuilder would
            // mark every node as having no content.
            return await _context.HelpItems
                .Include(h => h.Blocks) // ブロック情報も取得
                .ToListAsync();
        }

        // 指定されたIDに対応するHelpItemを取得（ブロック情報含む）
        public async Task<HelpItem?> GetByIdAsync(int id)
        {
            return await _context.HelpItems
                .Include(h => h.Blocks)
                .FirstOrDefaultAsync(h => h.Id == id);
        }
    }
}

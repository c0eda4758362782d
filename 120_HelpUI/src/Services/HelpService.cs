/*
 * Async facade that forwards GetAllHelpAsync and GetHelpByIdAsync straight to the HelpRepository
 * passed in at construction, which MainWindow supplies as a SqliteHelpRepository.
 */
using HelpUI.Infra;
using HelpUI.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace HelpUI.Services
{
    public class HelpService
    {
        private readonly HelpRepository _repo;

        public HelpService(HelpRepository repo)
        {
            _repo = repo;
        }

        public async Task<List<HelpItem>> GetAllHelpAsync()
        {
            return await _repo.GetAllAsync();
        }

        public Task<HelpItem?> GetHelpByIdAsync(int id)
        {
            return _repo.GetByIdAsync(id);
        }
    }
}

/*
 * Declares asynchronous reads of help items, all at once or one by id, where either result may be
 * null.
 */
using HelpUI.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace HelpUI.Infra
{ 
    public interface HelpRepository
    {
        Task<List<HelpItem>?> GetAllAsync();
        Task<HelpItem?> GetByIdAsync(int id);
    }
}

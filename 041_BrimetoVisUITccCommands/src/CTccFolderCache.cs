/*
 * Caches file listings per folder path, keyed by the CTccPath.Clean form, so that slash variants
 * and letter case map to one entry. AddFolder stores a listing once, and GetCachedFileList returns
 * it or a failure result.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using Brimeto.Vce.Services.Tcc;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Command;
using Brimeto.Vis.Model;
using Brimeto.Vis.Model.Advanced;
using Brimeto.Vis.UI.Core.Commands;
using Brimeto.Vis.UI.Core.Utilities;

namespace Brimeto.Vis.UI.TccCommands
{
    public class CTccFolderCache
    {
        /// <summary>
        /// Keys are cleaned paths compared ignoring case, so "Data//Sub" and "data\sub" both become
        /// "…\Sub\" forms that match one entry.
        /// </summary>
        protected Dictionary<string, List<FileEntry>> m_oCachedFolders = new Dictionary<string, List<FileEntry>>(StringComparer.CurrentCultureIgnoreCase);

        public virtual void AddFolder(string sTccFolder, List<FileEntry> oTccFiles)
        {
            sTccFolder = CTccPath.Clean(sTccFolder, true);
            // The first listing stored for a folder is kept; later lists are discarded, not merged
            // or replacing it.
            if (IsFolderInCache(sTccFolder))
            {
                // Folder is already in cache
                return;
            }

            m_oCachedFolders[sTccFolder] = oTccFiles;
        }

        public virtual bool IsFolderInCache(string sTccFolder)
        {
            sTccFolder = CTccPath.Clean(sTccFolder, true);
            return m_oCachedFolders.ContainsKey(sTccFolder);
        }

        public virtual CResult GetCachedFileList(string sTccFolder, out List<FileEntry> oCurrentTccFiles)
        {
            sTccFolder = CTccPath.Clean(sTccFolder, true);
            if (!m_oCachedFolders.TryGetValue(sTccFolder, out oCurrentTccFiles))
            {
                // On a miss, TryGetValue leaves the out list null, and the message names the
                // cleaned folder.
                return new CResult((WINERROR)ControlFlowHelper.IntConstant(0), string.Format(AssemblyContext.GetResourceString("tcc.dropboxfoldernotincached", true), sTccFolder));
            }

            return CResult.Success;
        }
    }
}

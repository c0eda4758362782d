/*
 * Helpers for an interop job: copying a project into a private work area, filling a named static
 * selection, and zipping a folder. PrepareData copies the project file and the folder beside it
 * that shares its base name. For example, C:\p\a.vce and C:\p\a\ become <root>\a.vce and
 * <root>\a\. Here root is a new GUID-named folder under the local user app-data path, and
 * PrepareData returns it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Brimeto.DiskIO;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.Interop
{
    public class InteropHelper
    {
        #region Create path to 

        /// <summary>
        /// Prepare data, So it can be used by Interop plugin
        /// </summary>
        internal static DirectoryInfo PrepareData(Project prj)
        {
            FileInfo projInfo = new FileInfo(prj.ProjectName);

            // This is the folder next to the project file with the project's base name. If it does
            // not exist, CopyAll throws when it lists the folder's files.
            DirectoryInfo d1 = new DirectoryInfo(Path.Combine(projInfo.DirectoryName, Path.GetFileNameWithoutExtension(projInfo.Name)));

            DirectoryInfo root;
            // The "B" format wraps the GUID in braces. Each call gets its own folder, and nothing
            // here deletes it afterwards.
            root = System.IO.Directory.CreateDirectory(Path.Combine(SearchPath.LocalUserAppDataPath, Guid.NewGuid().ToString("B", CultureInfo.InvariantCulture)));
            // copy file recursively

            projInfo.CopyTo(Path.Combine(root.FullName, projInfo.Name));
            DirectoryInfo d2 = System.IO.Directory.CreateDirectory(Path.Combine(root.FullName, Path.GetFileNameWithoutExtension(projInfo.Name)));


            CopyAll(d1, d2);

            return root;
        }

        /// <summary>
        /// Copy directory content to another directory.
        /// </summary>
        internal static void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {
            // CreateDirectory does nothing if the folder already exists, so CopyAll can be given a
            // target that already exists.
            System.IO.Directory.CreateDirectory(target.FullName);

            // Copy each file into it's new directory.
            foreach (FileInfo fi in source.GetFiles())
            {
                // Passing true means files of the same name already in the target are overwritten
                // instead of raising an error.
                fi.CopyTo(Path.Combine(target.FullName, fi.Name), true);
            }

            // Copy each subdirectory using recursion.
            foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                // Creates the matching subfolder before recursing, so the copy keeps the source
                // folder tree at any depth.
                DirectoryInfo nextTargetSubDir =
                    target.CreateSubdirectory(diSourceSubDir.Name);
                CopyAll(diSourceSubDir, nextTargetSubDir);
            }
        }
        #endregion

        #region Add StaticSelection

        /// <summary>
        ///Add StaticSelection on Project
        /// </summary>
        internal static void AddSelectionSet(Project prj, List<uint> offSet, string selectionName)
        {
            IMemberManagement mc = prj.GetMemberContainer(MandatoryContainers.Root);
            string name = selectionName;
            StaticSelection mySI = null;

            // With a name, the first existing selection of that name in the Root container is
            // reused and emptied. If there is none, a new one is created with that name.
            if (!string.IsNullOrEmpty(name))
            {
                mySI = mc.OfType<StaticSelection>().FirstOrDefault(w => w.Name == name);

                if (mySI != null)
                {
                    mySI.Clear();
                }
                else
                {
                    mySI = mc.Add(typeof(StaticSelection).GUID) as StaticSelection;
                    mySI.Name = name;
                }
            }

            // A null or empty name always gives a new unnamed selection, so repeated calls add
            // more selections rather than reusing one.
            if (mySI == null)
            {
                mySI = mc.Add(typeof(StaticSelection).GUID) as StaticSelection;
            }

            // Offsets are added in list order, and repeated values are passed to Add as they are.
            offSet.ForEach(osFound => mySI.Add(osFound));
        }
        #endregion

        #region File Zipping
        internal static void ZipFolder(string sourcePath, string zipPath)
        {
            // CreateFromDirectory throws if a file already exists at zipPath, so callers must pick
            // a path that is not taken.
            System.IO.Compression.ZipFile.CreateFromDirectory(sourcePath, zipPath);
        }
        #endregion
    }
}

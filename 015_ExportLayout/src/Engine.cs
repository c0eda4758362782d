/*
 * Exports drawing layouts, each into its own copy of the source file. For each layout, a copy of
 * the source is made next to it or at a given path and opened as a database. LayoutEditor then
 * edits it, and only if that edit reports success is it processed by Preprocessor and saved back
 * over the copy. The Engine optionally activates the Teigha runtime at construction and must be
 * disposed after exporting so those services are released. Each completed layout export adds one
 * entry to an ExportResult.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Teigha.DatabaseServices;

public sealed class ActivationData
{
    /// <summary>
    /// Credentials passed to odActivate when an Engine is built with requiresActivation.
    /// </summary>
    public const string userInfo = "<ACTIVATION_USER_INFO>";
    public const string userSignature = "<ACTIVATION_USER_SIGNATURE>";
}

namespace ExportLayout
{
    /// <summary>
    /// Holds QUALENIX services only when activation is requested. Dispose releases them.
    /// </summary>
    public class Engine : System.IDisposable
    {
        private bool _requiresActivation;
        private Teigha.Runtime.Services _services;

        private bool _explodeAllEntities;

        // preprocess flags
        private bool _purgeObjects;

        public Engine(bool requiresActivation = false, bool explodeAllEntities = false, bool purgeObjects = false)
        {
            _requiresActivation = requiresActivation;
            // Activation runs before the services object is created. Without activation, _services
            // stays null and Dispose does nothing.
            if (_requiresActivation)
            {
                Teigha.Runtime.Services.odActivate(ActivationData.userInfo, ActivationData.userSignature);
                _services = new Teigha.Runtime.Services();
            }

            _explodeAllEntities = explodeAllEntities;

            _purgeObjects = purgeObjects;
        }

        public void Dispose()
        {
            if (_services != null)
                _services.Dispose();
        }

        // Export all layouts
        // ref: https://manual.zwsoft.com/zcp/2024/jpn/index.html#!Documents/oovbagrdcsvrj.htm
        public ExportResult ExportLayouts(string dwgPath)
        {
            ExportResult result = new ExportResult();
            // Model space is excluded by default, so only paper layouts are exported, each to an
            // auto-named copy. An exception from one layout propagates and stops the remaining
            // ones.
            foreach (string layoutName in DwgAccess.GetLayoutNames(dwgPath))
            {
                ExportResultItem item = ExportLayoutInner(dwgPath, layoutName);
                result.AddResult(layoutName, item.Succeeded, item.OutputPath, item.Description);
            }

            return result;
        }

        public ExportResult ExportLayout(string dwgPath, string layoutName, string outputPath)
        {
            ExportResult result = new ExportResult();

            List<string> names = DwgAccess.GetLayoutNames(dwgPath);
            // The name check is case-sensitive and reads the file once more before the copy is
            // made.
            if (!names.Contains(layoutName))
                throw new System.ArgumentException("layout not found: " + layoutName);

            ExportResultItem item = ExportLayoutInner(dwgPath, layoutName, outputPath);

            result.AddResult(layoutName, item.Succeeded, item.OutputPath, item.Description);

            return result;
        }

        /// <summary>
        /// Exceptions are rethrown after the finally block logs, so callers see the failure itself
        /// rather than an unsuccessful item.
        /// </summary>
        ExportResultItem ExportLayoutInner(string dwgPath, string layoutName, string outputPath = "")
        {

            bool isSucceeded = false;
            string outputFile = string.Empty;
            string description = string.Empty;

            try
            {
                Console.WriteLine($"[{System.DateTime.Now:HH:mm:ss}] exporting layout {layoutName}...");


                // db reads this copy, so db.Save below writes to the copy, not to dwgPath.
                outputFile = PrepareLayoutFile(dwgPath, layoutName, outputPath);

                using (Database db = new Database(false, true))
                {
                    db.ReadDwgFile(outputFile, FileOpenMode.OpenForReadAndAllShare, false, "");

                    System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
                    sw.Start();
                    LayoutEditor layoutEditor = new LayoutEditor(dwgPath);
                    bool ret = layoutEditor.Do(db, outputFile, layoutName);
                    sw.Stop();
                    Console.WriteLine($"edit 1: {sw.Elapsed.TotalSeconds} secs");

                    // When LayoutEditor.Do returns false, the database is not saved here and the
                    // item is reported with Succeeded false.
                    if (ret)
                    {
                        sw.Restart();
                        Preprocessor preprocessor = new Preprocessor(_explodeAllEntities, _purgeObjects);
                        preprocessor.EditLayout2(db, layoutName);
                        sw.Stop();
                        Console.WriteLine($"edit 2: {sw.Elapsed.TotalSeconds} secs");

                        sw.Restart();
                        db.Save();
                        sw.Stop();
                        Console.WriteLine($"save: {sw.Elapsed.TotalSeconds} secs");

                        isSucceeded = true;
                    }
                }
                return new ExportResultItem(layoutName, isSucceeded, outputFile, description);
            }
            catch (System.Exception e)
            {
                isSucceeded = false; // faliled
                description = e.Message;
                throw;
            }
            finally
            {
                // Runs whether the export returns or throws, so each start message is paired with
                // a finish message.
                Console.WriteLine($"[{System.DateTime.Now:HH:mm:ss}] finished exporting {layoutName}");
            }
        }

        string PrepareLayoutFile(string dwgPath, string layoutName, string outputPath = "")
        {
            if (!System.IO.File.Exists(dwgPath))
                throw new System.IO.FileNotFoundException();

            // dwg path to export
            if (string.IsNullOrEmpty(layoutName))
                throw new System.ArgumentException("layout name is not specified");

            // A non-empty outputPath is used as given. File.Copy does not overwrite, so an
            // existing file at that path throws.
            string file = outputPath;
            if (string.IsNullOrEmpty(file))
            {
                var dir = System.IO.Path.GetDirectoryName(dwgPath);
                var name = System.IO.Path.GetFileNameWithoutExtension(dwgPath);
                var ext = System.IO.Path.GetExtension(dwgPath);

                // Picks the first free name. For plan.dwg and layout A1, it tries plan_A1.dwg,
                // then plan_A1_1.dwg, then plan_A1_2.dwg, and so on.
                int serial = 0;
                var new_name = $"{name}_{layoutName}{ext}";
                file = System.IO.Path.Combine(dir, new_name);
                while (System.IO.File.Exists(file))
                {
                    serial++;
                    new_name = $"{name}_{layoutName}_{serial}{ext}";
                    file = System.IO.Path.Combine(dir, new_name);
                }
            }

            // create new dwg file
            System.IO.File.Copy(dwgPath, file);

            return file;
        }
    }
}

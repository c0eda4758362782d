/*
 * Converts between PDT files, template files and in-memory project models by delegating to
 * PdtFileWorker and TemplateFileWorker. Each method builds a fresh worker from the injected
 * diagnostics and folder provider, sets its properties and makes one read or write call. PDT
 * loading and saving report failure by throwing InvalidDataException.
 */
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Types;
using Brimeto.Solvarix.Storage.Pdt11;
using Brimeto.Solvarix.Storage.Pdt11.TemplateWorker;

using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Solvarix.Storage.Converter
{
    public class Worker
    {
        private readonly Brimeto.Solvarix.IDiagnostics.IDiagnostics _diagnostics;
        private readonly Brimeto.Solvarix.IFolderProvider.IFolderProvider _folderProvider;

        public Worker(Brimeto.Solvarix.IDiagnostics.IDiagnostics diagnostics, Brimeto.Solvarix.IFolderProvider.IFolderProvider folderProvider)
        {
            _diagnostics = diagnostics;
            _folderProvider = folderProvider;
        }

        public async Task<ProjectModelContainer> LoadFromPdt(string pdtFilePath, string workingDirectory, CancellationToken
            cancellationToken)
        {
            var worker = new PdtFileWorker(_diagnostics, _folderProvider);
            worker.PdtName = pdtFilePath;
            // The destination is taken from the folder provider's MySolvarixDir.
            worker.Destination = _folderProvider.MySolvarixDir;
            var loadingResult = await worker.ReadAll(cancellationToken);
            // Any result other than noError is thrown with the enum value's name as its message,
            // so callers never receive a partial model.
            if (loadingResult != LoadingError.noError)
            {
                throw new InvalidDataException(loadingResult.ToString());
            }

            return new ProjectModelContainer
            {
                ProjectDataContainer = worker.ProjectDataContainer,
                TemplateDataContainer = worker.TemplateDataContainer
            };
        }

        public void SaveToPdt(string pdtFileName, string workingDirectory,ProjectModelContainer projectModelContainer)
        {
            var worker = new PdtFileWorker(_diagnostics, _folderProvider);
            worker.PdtName = pdtFileName;
            worker.Destination = workingDirectory;
            worker.ProjectDataContainer = projectModelContainer.ProjectDataContainer;
            worker.TemplateDataContainer = projectModelContainer.TemplateDataContainer;
            // WriteAll signals failure by returning false, which becomes a generic
            // InvalidDataException.
            if (!worker.WriteAll(true))
            {
                throw new InvalidDataException("Error saving pdt");
            }
        }

        public void SaveToTemplateFiles(string templateDirectoryName, string workingDirectory, string fileType, TemplateDataContainer templateDataContainer)
        {
            // Both substrings are removed wherever they occur, so "template.basic.txt" becomes
            // "basic". A null name throws at the first Replace.
            string templateName = templateDirectoryName;
            templateName = templateName.Replace("template.", "");
            templateName = templateName.Replace(".txt", "");

            var worker = new TemplateFileWorker(_diagnostics, _folderProvider, templateName, templateName);

            // The final flag is true only when a file type is given.
            worker.WriteAll(workingDirectory, templateName, fileType, templateDataContainer, !String.IsNullOrEmpty(fileType));
        }

        /// <summary>
        /// PdtFileWorker builds the point data for the given id, which defaults to an empty string.
        /// Template data starts as an empty container.
        /// </summary>
        public ProjectModelContainer CreateProjectDataForNew(string pointNumberId = "")
        {
            return new ProjectModelContainer
            {
                ProjectDataContainer = new ProjectDataContainer
                {
                    PointData = PdtFileWorker.CreatePointDataModel(pointNumberId),
                },
                TemplateDataContainer = new TemplateDataContainer()
            };
        }
    }
}

/*
 * Decides whether files can be imported by their lowercased extension and, for .mdt, .ras and
 * .txt, by a content check, and then imports a batch of files into the project. CanImport stores
 * the last file name and a flag. Rank reads that flag, and
 * ImportTypeDescriptionFoundDuringCanImport reads that name, so both are only meaningful after
 * CanImport has run for the file in question. The multi-file Import runs every file inside one
 * transaction. It creates a RawDataBlock per file and sends each file to an EjeHorizontal,
 * EjeVertical or SeccionTransversal reader by extension. The ProfileView created by the most
 * recent horizontal file is passed on to the vertical and cross-section files that follow it.
 */
namespace Brimeto.Vce.ISTRAM.importer
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using Brimeto.DiskIO;
    using Brimeto.Sdk.UserInterfaces;
    using Brimeto.Vce.Alignment;
    using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
    using Brimeto.Vce.Core;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Data.Interfaces;
    using Brimeto.Vce.Data.RawData;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.SnapIn;

    [Guid("7C3D5DF5-255B-41a4-A0A8-2A1A352E0C46"), Import]
    public class ISTRAMimporterCLASS : IImporter, IImporterMultiFiles
    {
        /// <summary>
        /// Returns true for .ali, .ale, .eje, .plt, .sc1, .soe, .tra and .trv on extension alone.
        /// For .mdt, .ras and .txt it returns true unless the content check reports
        /// malOLecturaFichero. Any other extension returns false. The flag is raised only for the
        /// kinds that Import turns into a new ProfileView with a horizontal alignment: .ali, .eje,
        /// .plt, .mdt classified bien, and .txt classified falayEje.
        /// </summary>
        public bool CanImport(string nombreFichero, IProject iProject)
        {
            // Overwritten on every call, so the type description always refers to the last file
            // checked, not to any earlier one.
            this.fichero = nombreFichero;
            // Reset first so a true left by a previous file cannot raise the rank of this one.
            this.bolRunImporter = false;
            // A name with no extension yields an empty string, matches no branch and ends at
            // return false.
            string extension = Path.GetExtension(nombreFichero).ToLower();
            if (extension == ".ali")
            {
                this.bolRunImporter = true;
                return true;
            }
            if (extension == ".ale")
            {
                return true;
            }
            if (extension == ".mdt")
            {
                // Both bien and bienOld are accepted, but only bien raises the rank. Import reads
                // bien as a horizontal alignment and bienOld as a vertical one.
                Utilidades.tipoFicheroASC tipoASC = Utilidades.compruebaFicheroASC(nombreFichero);
                if (tipoASC == Utilidades.tipoFicheroASC.bien)
                {
                    this.bolRunImporter = true;
                }
                return tipoASC != Utilidades.tipoFicheroASC.malOLecturaFichero;
            }
            if (extension == ".eje")
            {
                this.bolRunImporter = true;
                return true;
            }
            if (extension == ".plt")
            {
                this.bolRunImporter = true;
                return true;
            }
            if (extension == ".ras")
            {
                // Accepted as bien or bienSinTRA without raising the rank; the two results choose
                // different vertical readers in Import.
                return Utilidades.compruebaFicheroRAS(nombreFichero) != Utilidades.tipoFicheroRAS.malOLecturaFichero;
            }
            if (extension == ".sc1")
            {
                return true;
            }
            if (extension == ".soe")
            {
                return true;
            }
            if (extension == ".tra")
            {
                return true;
            }
            if (extension == ".trv")
            {
                return true;
            }
            if (extension == ".txt")
            {
                // Of the accepted TXT kinds, only falayEje creates a horizontal alignment in
                // Import, so it alone sets the flag.
                Utilidades.tipoFicheroTXT tipoTXT = Utilidades.compruebaFicheroTXT(nombreFichero);
                if (tipoTXT == Utilidades.tipoFicheroTXT.falayEje)
                {
                    this.bolRunImporter = true;
                }
                return tipoTXT != Utilidades.tipoFicheroTXT.malOLecturaFichero;
            }
            return false;
        }

        /// <summary>
        /// The single-file entry point does no work and returns null; all importing happens in the
        /// overload that takes an array of files.
        /// </summary>
        public IImportedFile Import(string fichero, IProject iProject, IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
        {
            needRecomputeProject = false;
            return null;
        }

        /// <summary>
        /// Returns the RawDataBlock of the last file in the array, or null when the array is empty.
        /// Blocks made for earlier files stay in the raw data container but are not returned.
        /// iProject must be the concrete Project type, because the cast that follows throws
        /// otherwise.
        /// </summary>
        public IImportedFile Import(Brimeto.Vce.Data.Interfaces.IImportFileInfo[] files, IProject iProject, IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
        {
            RawDataBlock block2 = null;
            Project project = (Project)iProject;
            // One transaction covers the whole batch; Commit is reached only if every file is
            // processed without an exception.
            using (TransactMethodCall call = new TransactMethodCall(project.TransactionCollector))
            {
                // Fetched once and shared by every file, so each ProfileView added in the loop
                // lands in the same container.
                IMemberManagement iMember = iProject.GetMemberContainer(MandatoryContainers.ProfileViewContainer);
                // Carried across iterations, so file order matters. With [a.ali, a.ale], the .ale
                // alignment gets a.ali's ProfileView; with [a.ale, a.ali], it gets null. A later
                // horizontal file replaces the view for every file after it.
                ProfileView pv = null;
                HorizontalAlignment horizontalAlignment = null;
                needRecomputeProject = false;
                for (int i = 0; i < files.Length; i++)
                {
                    string fichero = files[i].Path;
                    // A block is created and named for every file before its kind is checked, so a
                    // file whose read fails or whose classification matches no branch still leaves
                    // a block.
                    block2 = (RawDataBlock)((EntityContainerBase)RawDataContainer.ProvideRawDataContainer(iProject)).Add(typeof(RawDataBlock));
                    block2.FileProperties.FullName = fichero;
                    // Set for every file whatever the outcome of its read.
                    files[i].SkipImport = true;
                    importInformation.AddFile(fichero);
                    // The destination name returned through ref is not used afterwards.
                    if (project.UsingProjectFolder || OptionsManager.GetBool("CopyUploadedFilesOptions", false))
                    {
                        string nombreFicheroDestino = string.Empty;
                        Copy.CopyFileToDownloadFolder(true, files[i].Path, ref nombreFicheroDestino);
                    }

                    // This test stands apart from the else-if chain below; a .ali file then falls
                    // through the chain without matching any branch.
                    if (Path.GetExtension(fichero).ToLower() == ".ali")
                    {
                        // The ProfileView is added before the file is read, so it exists and
                        // becomes the current view for later files even when a read fails.
                        pv = (ProfileView)iMember.Add(typeof(ProfileView));
                        horizontalAlignment = pv.HorizontalAlignment;
                        EjeHorizontal ejehorALI = new EjeHorizontal();
                        // Unlike the .eje and .plt readers, the return value of this read is not
                        // checked before the alignment is built.
                        ejehorALI.leerFicheroALI(fichero, iProject);
                        ejehorALI.crearEjePlanta(iProject, importInformation, block2, fichero, horizontalAlignment);
                    }

                    if (Path.GetExtension(fichero).ToLower() == ".ale")
                    {
                        EjeVertical vert2 = new EjeVertical();
                        vert2.leerFicheroALZ(fichero, iProject);
                        vert2.creaEjeAlzado(iProject, importInformation, block2, fichero, pv);
                    }
                    else if (Path.GetExtension(fichero).ToLower() == ".mdt")
                    {
                        // Classified again here instead of reusing the CanImport result; bienOld
                        // goes to the vertical reader, and any other value imports nothing.
                        Utilidades.tipoFicheroASC tipoASC = Utilidades.compruebaFicheroASC(fichero);
                        if (tipoASC == Utilidades.tipoFicheroASC.bien)
                        {
                            pv = (ProfileView)iMember.Add(typeof(ProfileView));
                            horizontalAlignment = pv.HorizontalAlignment;
                            EjeHorizontal ejehorASC = new EjeHorizontal();
                            // Only a return value of 1 lets the horizontal alignment be built;
                            // otherwise the loop moves to the next file.
                            if (ejehorASC.leerFicheroASC(fichero, iProject) != 1)
                            {
                                continue;
                            }
                            ejehorASC.crearEjePlanta(iProject, importInformation, block2, fichero, horizontalAlignment);
                        }
                        else if (tipoASC == Utilidades.tipoFicheroASC.bienOld)
                        {
                            EjeVertical vertASC = new EjeVertical();
                            // The bienOld kind is read as a vertical alignment and attached to the
                            // current ProfileView, which may be null.
                            vertASC.leerFicheroASC(fichero, iProject);
                            vertASC.creaEjeAlzado(iProject, importInformation, block2, fichero, pv);
                        }
                    }
                    else if (Path.GetExtension(fichero).ToLower() == ".eje")
                    {
                        pv = (ProfileView)iMember.Add(typeof(ProfileView));
                        horizontalAlignment = pv.HorizontalAlignment;
                        EjeHorizontal ejehor = new EjeHorizontal();
                        if (ejehor.leerFicheroEJE(fichero, iProject) == 1)
                        {
                            ejehor.crearEjePlanta(iProject, importInformation, block2, fichero, horizontalAlignment);
                        }
                    }
                    else if (Path.GetExtension(fichero).ToLower() == ".plt")
                    {
                        pv = (ProfileView)iMember.Add(typeof(ProfileView));
                        horizontalAlignment = pv.HorizontalAlignment;
                        EjeHorizontal ejehorPLT = new EjeHorizontal();
                        if (ejehorPLT.leerFicheroPLT(fichero, iProject) == 1)
                        {
                            ejehorPLT.crearEjePlanta(iProject, importInformation, block2, fichero, horizontalAlignment);
                        }
                    }
                    else if (Path.GetExtension(fichero).ToLower() == ".ras")
                    {
                        new EjeVertical();
                        // A bien result goes to leerFicheroRAS and a bienSinTRA result to
                        // leerFicheroRASMDT. Both attach to the current ProfileView, and any other
                        // result imports nothing.
                        Utilidades.tipoFicheroRAS tipoFichero = Utilidades.compruebaFicheroRAS(fichero);
                        if (tipoFichero == Utilidades.tipoFicheroRAS.bien)
                        {
                            EjeVertical vertRAS = new EjeVertical();
                            vertRAS.leerFicheroRAS(fichero, iProject);
                            vertRAS.creaEjeAlzado(iProject, importInformation, block2, fichero, pv);
                        }
                        else if (tipoFichero == Utilidades.tipoFicheroRAS.bienSinTRA)
                        {
                            EjeVertical vertRASMDT = new EjeVertical();
                            vertRASMDT.leerFicheroRASMDT(fichero, iProject);
                            vertRASMDT.creaEjeAlzado(iProject, importInformation, block2, fichero, pv);
                        }
                    }
                    else if (Path.GetExtension(fichero).ToLower() == ".sc1")
                    {
                        SeccionTransversal transversalSC1 = new SeccionTransversal();
                        // Each cross-section reader returns 1 on success. Only then are profiles
                        // generated, and the member container is passed along with the current
                        // ProfileView.
                        if (transversalSC1.leerFicheroSC1(fichero, iProject) == 1)
                        {
                            transversalSC1.generarPerfiles(iProject, importInformation, block2, fichero, pv, iMember);
                        }
                    }
                    else if (Path.GetExtension(fichero).ToLower() == ".soe")
                    {
                        SeccionTransversal transversalSOE = new SeccionTransversal();
                        if (transversalSOE.leerFicheroSOE(fichero, iProject) == 1)
                        {
                            transversalSOE.generarPerfiles(iProject, importInformation, block2, fichero, pv, iMember);
                        }
                    }
                    else if (Path.GetExtension(fichero).ToLower() == ".tra")
                    {
                        SeccionTransversal transversalTRA = new SeccionTransversal();
                        if (transversalTRA.leerFicheroTRA(fichero, iProject) == 1)
                        {
                            transversalTRA.generarPerfiles(iProject, importInformation, block2, fichero, pv, iMember);
                        }
                    }
                    else if (Path.GetExtension(fichero).ToLower() == ".trv")
                    {
                        SeccionTransversal transversalTRV = new SeccionTransversal();
                        if (transversalTRV.leerFicheroTRV(fichero, iProject) == 1)
                        {
                            transversalTRV.generarPerfiles(iProject, importInformation, block2, fichero, pv, iMember);
                        }
                    }
                    else if (Path.GetExtension(fichero).ToLower() == ".txt")
                    {
                        // Every case ends in continue, which here acts like break because nothing
                        // follows the switch in the loop body. Unrecognised TXT kinds import
                        // nothing.
                        switch (Utilidades.compruebaFicheroTXT(fichero))
                        {
                            case Utilidades.tipoFicheroTXT.falayEje:
                            {
                                // As with the other horizontal kinds, the ProfileView is added
                                // before the read, so it becomes current even if the read does not
                                // return 1.
                                pv = (ProfileView)iMember.Add(typeof(ProfileView));
                                horizontalAlignment = pv.HorizontalAlignment;
                                EjeHorizontal ejehor2 = new EjeHorizontal();
                                if (ejehor2.leerFicheroTXT(fichero, iProject) != 1)
                                {
                                    continue;
                                }
                                ejehor2.crearEjePlanta(iProject, importInformation, block2, fichero, horizontalAlignment);
                                continue;
                            }
                            case Utilidades.tipoFicheroTXT.trazadoMalayAlzado:
                            {
                                EjeVertical vertTXT = new EjeVertical();
                                vertTXT.leerFicheroTXT(fichero, iProject);
                                vertTXT.creaEjeAlzado(iProject, importInformation, block2, fichero, pv);
                                continue;
                            }
                            case Utilidades.tipoFicheroTXT.CartomapCS:
                            {
                                SeccionTransversal transversal = new SeccionTransversal();
                                if (transversal.leerFicheroTXTCARTOMAP(fichero, iProject) != 1)
                                {
                                    continue;
                                }
                                transversal.generarPerfiles(iProject, importInformation, block2, fichero, pv, iMember);
                                continue;
                            }
                            case Utilidades.tipoFicheroTXT.InRoadsCS:
                            {
                                SeccionTransversal transversalInRoads = new SeccionTransversal();
                                if (transversalInRoads.leerFicheroTXTINROADS(fichero, iProject) == 1)
                                {
                                    transversalInRoads.generarPerfiles(iProject, importInformation, block2, fichero, pv, iMember);
                                }
                                continue;
                            }
                            default:
                                continue;
                        }
                    }
                }
                // Committed once after the whole batch; the ProfileView link below is added after
                // this Commit.
                call.Commit();
                // Only the last block is linked, and only to the last ProfileView created. With no
                // horizontal file in the batch, pv is null and no link is added.
                if (pv != null)
                {
                    block2.RelatedObjects.Add(pv.SerialNumber);
                }
            }
            return block2;
        }

        private void ReportProgress(int percent, string desc)
        {
            this.progressArgs.ProgressPercentage = percent;
            this.progressArgs.ProgressDescription = desc;
            if (this.Progress != null)
            {
                this.Progress(this, this.progressArgs);
            }
        }

        public string Description
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Reads the name stored by CanImport and runs the content checks again on that file, so
        /// the file is read a second time. Content checks that give no recognised kind return an
        /// empty string, as do unknown extensions.
        /// </summary>
        public string ImportTypeDescriptionFoundDuringCanImport
        {
            get
            {
                if (Path.GetExtension(this.fichero).ToLower() == ".ali")
                {
                    return AssemblyContext.GetResourceString("import_Type_ISTRAM_Horizontal_Hor", true);
                }
                if (Path.GetExtension(this.fichero).ToLower() == ".ale")
                {
                    return AssemblyContext.GetResourceString("import_Type_ISTRAM_ALZ_VER", true);
                }
                if (Path.GetExtension(this.fichero).ToLower() == ".mdt")
                {
                    // Only bien and bienOld map to a resource string; any other classification
                    // falls to the empty string.
                    Utilidades.tipoFicheroASC type = Utilidades.compruebaFicheroASC(this.fichero);
                    switch (type)
                    {
                        case Utilidades.tipoFicheroASC.bien:
                            return AssemblyContext.GetResourceString("import_Type_MDT", true);

                        case Utilidades.tipoFicheroASC.bienOld:
                            return AssemblyContext.GetResourceString("import_Type_MDTOld", true);
                    }
                    return "";
                }
                if (Path.GetExtension(this.fichero).ToLower() == ".eje")
                {
                    return AssemblyContext.GetResourceString("import_Type_ISTRAM_Horizontal", true);
                }
                if (Path.GetExtension(this.fichero).ToLower() == ".plt")
                {
                    return AssemblyContext.GetResourceString("import_Type_FaroEjes", true);
                }
                if (Path.GetExtension(this.fichero).ToLower() == ".ras")
                {
                    // The RAS description tells apart files classified with and without the
                    // companion kind; other results give an empty string.
                    Utilidades.tipoFicheroRAS trasRAS = Utilidades.compruebaFicheroRAS(this.fichero);
                    if (trasRAS == Utilidades.tipoFicheroRAS.bien)
                    {
                        return AssemblyContext.GetResourceString("import_Type_RASAndTRA", true);
                    }
                    if (trasRAS == Utilidades.tipoFicheroRAS.bienSinTRA)
                    {
                        return AssemblyContext.GetResourceString("import_Type_RASNoTRA", true);
                    }
                    return "";
                }
                if (Path.GetExtension(this.fichero).ToLower() == ".sc1")
                {
                    return AssemblyContext.GetResourceString("import_Type_ISTRAM_SC1", true);
                }
                if (Path.GetExtension(this.fichero).ToLower() == ".soe")
                {
                    return AssemblyContext.GetResourceString("import_Type_ISTRAM_SOE_VER", true);
                }
                if (Path.GetExtension(this.fichero).ToLower() == ".tra")
                {
                    return AssemblyContext.GetResourceString("import_Type_LBClassic_TRA", true);
                }
                if (Path.GetExtension(this.fichero).ToLower() == ".trv")
                {
                    return AssemblyContext.GetResourceString("import_Type_LBClassic_TRV", true);
                }
                if (Path.GetExtension(this.fichero).ToLower() == ".txt")
                {
                    // Each of the four TXT kinds that Import handles has its own resource key; any
                    // other result gives an empty string.
                    Utilidades.tipoFicheroTXT tfTXT = Utilidades.compruebaFicheroTXT(this.fichero);
                    switch (tfTXT)
                    {
                        case Utilidades.tipoFicheroTXT.falayEje:
                            return AssemblyContext.GetResourceString("import_Type_IndREAL_EJE", true);

                        case Utilidades.tipoFicheroTXT.trazadoMalayAlzado:
                            return AssemblyContext.GetResourceString("import_Type_IndREAL_ALZ", true);

                        case Utilidades.tipoFicheroTXT.CartomapCS:
                            return AssemblyContext.GetResourceString("import_Type_CartomapCS", true);

                        case Utilidades.tipoFicheroTXT.InRoadsCS:
                            return AssemblyContext.GetResourceString("import_Type_InRoadsCS", true);
                    }
                    return "";
                }
                return "";
            }
        }

        /// <summary>
        /// A single instance reused for every progress report instead of a new one per event.
        /// </summary>
        Brimeto.Vce.Data.Interfaces.ProgressEventArgs progressArgs = new Brimeto.Vce.Data.Interfaces.ProgressEventArgs();
        /// <summary>
        /// The last file name passed to CanImport, read by
        /// ImportTypeDescriptionFoundDuringCanImport.
        /// </summary>
        string fichero;
        /// <summary>
        /// True only when the last CanImport call matched a kind that builds a horizontal
        /// alignment.
        /// </summary>
        bool bolRunImporter;

        public event Brimeto.Vce.Data.Interfaces.ProgressEventHandler Progress;

        /// <summary>
        /// Gives 1 for files that produce a horizontal alignment and 0 for every other accepted
        /// file, as set by the last CanImport call.
        /// </summary>
        public uint Rank
        {
            get
            {
                if (!this.bolRunImporter)
                {
                    return 0;
                }
                return 1;
            }
        }

        public string ResultSummary
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// No settings are exposed; the getter always returns null and the setter discards the
        /// value.
        /// </summary>
        public object Settings
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
    }
}

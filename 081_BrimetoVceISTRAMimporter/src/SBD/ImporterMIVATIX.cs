using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Brimeto.Vce.Coordinates;

using Brimeto.Sdk.Core;
using Brimeto.Sdk.Core.Definitions.Noun;
using Brimeto.Sdk.Core.Math.Vectors;
using Brimeto.Sdk.Core.UserInterfaces;
using Brimeto.Sdk.UserInterfaces;

using Brimeto.Vce.Alignment;
using Brimeto.Vce.Common;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition.Interfaces;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Client.DataTransfer;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.SubDivisions;
using Brimeto.Vce.Surface;

using Brimeto.Vce.Methods.Alignment;
using Brimeto.Vce.Methods.Alignment.Builders;

using System.Runtime.InteropServices;

namespace Brimeto.Vce.ISTRAM.importer.SBD
{
    #region SBD

    // Extended VCE importer implementation. Extended importers are intended to be simple
    // to implement and will support importing a single file. General use importers can
    // support multiple file types and are richer and can support more complex capabilities,
    // such as such as query methods, version checking, etc. 

    [Brimeto.Vce.Data.Interfaces.Import]
    [Guid("9B5CB670-F15F-4F54-9BA7-324ED860F880")]
    public class MIVATIXImporterCLASS : Brimeto.Vce.Data.Interfaces.IImporter, Brimeto.Vce.Data.Interfaces.IImporterMultiFiles
    {
        #region miembros privados

        Brimeto.Vce.Data.Interfaces.ProgressEventArgs progressArg = new Brimeto.Vce.Data.Interfaces.ProgressEventArgs();
        private string _sPathFile = null;

        #endregion miembros privados

        #region IImporter implementation

        public bool CanImport(string nombreFichero, IProject iProject)
        {
            _sPathFile = nombreFichero;

            if (Path.GetExtension(nombreFichero).ToLower() == ".lin")
                return GarriVia.Default.habilitarLIN;
            if (Path.GetExtension(nombreFichero).ToLower() == ".prf")
                return GarriVia.Default.hebilitarPRF;
            if (Path.GetExtension(nombreFichero).ToLower() == ".sec")
                return GarriVia.Default.hebilitarSEC;
            if (Path.GetExtension(nombreFichero).ToLower() == ".vgp")
                return GarriVia.Default.hebilitarVGP;
            if (Path.GetExtension(nombreFichero).ToLower() == ".fin")
                return GarriVia.Default.hebilitarFIN;

            return false;
        }

        //Gets a descriptive string summarizing the settings used in the import.
        public string Description
        {
            get { return ""; }
        }

        public string ImportTypeDescriptionFoundDuringCanImport
        {
            get
            {
                if (Path.GetExtension(_sPathFile).ToLower() == ".lin")
                    return AssemblyContext.GetResourceString("LINDescription", true);
                if (Path.GetExtension(_sPathFile).ToLower() == ".prf")
                    return AssemblyContext.GetResourceString("PRFDescription", true);
                if (Path.GetExtension(_sPathFile).ToLower() == ".sec")
                    return AssemblyContext.GetResourceString("SECndescription", true);
                if (Path.GetExtension(_sPathFile).ToLower() == ".vgp")
                    return AssemblyContext.GetResourceString("VGPdescription", true);
                if (Path.GetExtension(_sPathFile).ToLower() == ".fin")
                    return AssemblyContext.GetResourceString("FINdescription", true);

                return "";
            }
        }

        // Event handler to notify VCE that we are making some progress during our import
        public event ProgressEventHandler Progress;

        // Defines the precidence of this importer in any situation where multiple importers 
        // found acceptable to perform an import.  The lower the number the higher the 
        // precidence.  0 is highest precidense and highest number is lowest precidense.
        public uint Rank
        {
            get { return 0; }
        }

        /// <summary> Gets a summary about importing.
        /// Provides information about the file import.  This information should be capability information such as how many 
        /// preview files were imported or what data was discovered in the file or any other information deemed approriate to 
        /// the snap-in developer.  The information presented should be simple text with supporting new lines in the information 
        /// with the "\n" component.
        /// </summary>
        public string ResultSummary
        {
            get { return ""; }
        }

        /// <summary> Gets/Sets the arguments used for importing.
        /// When setting the settings this object should be serialized Brimeto.Sdk.Core.Serialization.SerializeMethods.Serialize(object).
        /// When getting the object this object should be deserialized back into its original class using Brimeto.Sdk.Core.Serialization.SerializeMethod.Deserialize(byte[]).
        /// The length of the serialized data cannot exceed 255 characters according to SerializeMethod.Serialize(object).  
        /// This property cannot be null upon control being returned from IImporter.Import or an exception will be thrown.
        /// </summary>
        public Object Settings
        {
            get { return null; }
            set { }
        }

        private void SetProgress(int percent, string message)
        {
            // Notify the VCE of our current importing progress
            this.progressArg.ProgressPercentage = percent;
            this.progressArg.ProgressDescription = message;

            if (this.Progress != null)
            {
                this.Progress(this, this.progressArg); // Enable VCE to be notified of our importing progress so that it can tell the user
            }
        }

        /// <summary>Provides import of auxiliary VCE entities (individual sets of geometry).  
        /// Provides mode where optional parameter ICoordinateSystemUI can be specified to control mapping of import coordinate system 
        /// instead of default behavior of using iProject's default coordinate system and ignoring supplied coordinate information that might
        /// exist in the file being imported.  Limitation: this does not support application of datum shifts and projection conversions.
        /// </summary>
        public IImportedFile Import(string nombreFichero, IProject iProject, IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
        {
            needRecomputeProject = false;
            return null;
        } // end of Import(nombreFichero, iProject)


        public IImportedFile Import(IImportFileInfo[] files, IProject iProject, IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
        {

            ProfileView profileView = null;
            HorizontalAlignment iHorizontalAlignment = null;

            Project project = (Project)iProject;
            using (TransactMethodCall t = new TransactMethodCall(project.TransactionCollector))
            {
                IMemberManagement mm = iProject.GetMemberContainer(MandatoryContainers.RawDataContainer);

                needRecomputeProject = false;

                profileView = (ProfileView)mm.Add(typeof(ProfileView));
                iHorizontalAlignment = profileView.HorizontalAlignment;

                //Bucle ficheros
                RawDataBlock ent_raw_data = null;
                for (int i = 0; i < files.Length; i++)
                {
                    string nombreFichero = files[i].Path;
                    importInformation.AddFile(nombreFichero);
                    files[i].SkipImport = true;

                    ent_raw_data = (RawDataBlock)RawDataContainer.ProvideRawDataContainer(iProject).Add(typeof(RawDataBlock));
                    ent_raw_data.FileProperties.FullName = nombreFichero;

                    //LIN
                    if (Path.GetExtension(nombreFichero).ToLower() == ".lin")
                    {
                        EjeHorizontal ejeHorizontal = new EjeHorizontal();
                        if (ejeHorizontal.leerFicheroLIN(nombreFichero, iProject))
                        {
                            ejeHorizontal.crearEjePlanta(iProject, importInformation, ent_raw_data, nombreFichero, iHorizontalAlignment);

                        }
                    }
                    //PRF
                    else if (Path.GetExtension(nombreFichero).ToLower() == ".prf")
                    {
                        EjeVertical ejeVertical = new EjeVertical();
                        ejeVertical.leerFicheroPRF(nombreFichero, iProject);
                        ejeVertical.creaEjeAlzado(iProject, importInformation, ent_raw_data, nombreFichero, profileView);

                    }
                    //SEC
                    else if (Path.GetExtension(nombreFichero).ToLower() == ".sec")
                    {
                        SeccionTransversal seccion = new SeccionTransversal();
                        if (seccion.leerFicheroSEC(nombreFichero, iProject))
                        {
                            
                            seccion.generarPerfiles(iProject, importInformation, ent_raw_data, nombreFichero, profileView, mm);

                        }
                    }
                    //VGP
                    else if (Path.GetExtension(nombreFichero).ToLower() == ".vgp")
                    {
                        ulong numeroRegistros = UtilidadesSBD.numeroLineas(nombreFichero);
                        ulong linea = 1;
                        while (linea < numeroRegistros)
                        {
                            if (linea != 1)
                            {
                                profileView = (ProfileView)mm.Add(typeof(ProfileView));
                                iHorizontalAlignment = profileView.HorizontalAlignment;
                            }
                            EjeHorizontal ejeHorizontal = new EjeHorizontal();
                            linea = ejeHorizontal.leerFicheroVGP(nombreFichero, iProject, linea);
                            ejeHorizontal.crearEjePlanta(iProject, importInformation, ent_raw_data, nombreFichero, iHorizontalAlignment);

                            EjeVertical ejeVertical = new EjeVertical();
                            linea = ejeVertical.leerFicheroVGP(iProject, importInformation, ent_raw_data, nombreFichero, profileView, linea);
                        }
                    }
                    //FIN
                    else if (Path.GetExtension(nombreFichero).ToLower() == ".fin")
                    {
                        SeccionTransversal seccion = new SeccionTransversal();
                        if (seccion.leerFicheroFIN(nombreFichero, iProject))
                        {
                            
                            seccion.generarPerfiles(iProject, importInformation, ent_raw_data, nombreFichero, profileView, mm);
                        }
                    }

                }

                t.Commit();// When you commit your transactions you tell VCE it can "redo" them, forget this line and your made to "undo" your method
                if (profileView != null)
                    ent_raw_data.RelatedObjects.Add(profileView.SerialNumber);
                return ent_raw_data;
            }

        }

        #endregion IImporter implementation

    }

    #endregion SBD


    #region Estructuras complementarias

    // Estructura del nodo de un perfil
    public class NodoPerfil
    {
        public double distanciaEje;
        public double cota;
        public string codigo;

        public NodoPerfil(double distanciaEje, double cota, string codigo)
        {
            this.distanciaEje = distanciaEje;
            this.cota = cota;
            this.codigo = codigo;
        }
    }

    // Estructura del perfil transversal
    public class Perfil
    {
        public double pk;
        public List<NodoPerfil> nodos;

        public Perfil()
        {
            this.pk = 0;
            this.nodos = new List<NodoPerfil>();
        }

        public Perfil(double pk)
        {
            this.pk = pk;
            this.nodos = new List<NodoPerfil>();
        }

        public void eliminarNodosRepetidos()
        {
            for (int i = 0; i < nodos.Count - 1; i++)
            {
                for (int j = i + 1; j < nodos.Count; j++)
                {
                    if (nodos[i].distanciaEje == nodos[j].distanciaEje && nodos[i].cota == nodos[j].cota && nodos[i].codigo == nodos[j].codigo)
                    {
                        nodos.RemoveAt(j);
                        j--;
                    }
                }
            }
        }

        public void generarCodigos()
        {
            int i = 0;
            for (; i < nodos.Count; i++)
            {
                if (nodos[i].distanciaEje >= 0)
                    break;
            }

            int d = 1;
            for (; i < nodos.Count; i++)
            {
                if (nodos[i].distanciaEje < 0)
                    break;
                if (nodos[i].distanciaEje == 0)
                {
                    if ("" == nodos[i].codigo)
                        nodos[i].codigo = "EJE";
                }
                else
                {
                    if ("" == nodos[i].codigo)
                        nodos[i].codigo = "TERR" + d;
                    d += 1;
                }
            }

            i = 0;
            while (i < nodos.Count)
            {
                if (nodos[i].distanciaEje >= 0)
                    break;
                if ("" == nodos[i].codigo)
                    nodos[i].codigo = "TERR" + (nodos.Count - (d + i) + 1);
                i += 1;
            }
        }
    }

    // Estructura de la superficie
    public class Superficie
    {
        public string nombre;
        public List<Perfil> perfiles;

        public Superficie()
        {
            nombre = AssemblyContext.GetResourceString("superficieDefecto", true);
            perfiles = new List<Perfil>();
        }

        public Superficie(string nombre)
        {
            this.nombre = nombre;
            perfiles = new List<Perfil>();
        }

        public void eliminarNodosRepetidos()
        {
            foreach (Perfil p in perfiles)
            {
                p.eliminarNodosRepetidos();
            }
        }

        public void generarCodigos()
        {
            foreach (Perfil perfil in perfiles)
            {
                perfil.generarCodigos();
            }
        }
    }
    #endregion Estructuras complementarias
}

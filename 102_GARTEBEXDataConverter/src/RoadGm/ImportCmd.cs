/*
 * Imports road grade monitoring XML files into a project as one raw data block. CanImport screens
 * a file by its extension and by XmlAccesser checks, and both Import overloads hand the work to
 * ReadFile. ReadFile loads the document, builds a Schemer.RoadGm for each "RoadGradeMonitoring"
 * element, and turns each alignment it reports into a new ProfileView plus one vertical alignment
 * per vertical entry. Each created object's serial number is recorded as related to the raw data
 * block, which is processed and returned. Progress from the schemer reaches the Progress event
 * through one shared handler, and XmlAccesser.Project is static state set before the element loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Runtime.InteropServices;

using GARTEBEX.Data.Converter.RoadGm.Schemer;

using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.Import;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core.Components;



using VCVA = Brimeto.Vce.Alignment.VerticalAlignment;
using VCHA = Brimeto.Vce.Alignment.HorizontalAlignment;


namespace GARTEBEX.Data.Converter.RoadGm
{
    /// <summary>
    /// Importer whose description texts come from assembly resources in the constructor; Import may
    /// be called directly or after CanImport.
    /// </summary>
    [ImportAttribute]
    [Guid("64A5EE6C-686C-4DF1-8DC2-4B3578F31FE2")]
    public class ImportCmd : IImporter
    {
        /// <summary>
        /// Replaced by a new instance on every progress callback that has a subscriber.
        /// </summary>
        private Brimeto.Vce.Data.Interfaces.ProgressEventArgs progressEventArgs;
        private string description;
        private string resultSummary;
        private uint rank;
        private object settings;
        private string importTypeDescription;

        public event ProgressEventHandler Progress;
        public string Description
        {
            get { return description; }
        }
        public string ResultSummary
        {
            get { return resultSummary; }
        }
        public uint Rank
        {
            get { return rank; }
        }
        public object Settings
        {
            get { return settings; }
            set { settings = value; }
        }
        /// <summary>
        /// The extension test ignores case because both sides are upper-cased. Any exception,
        /// including the one thrown when Path.GetExtension returns null for a null name, is printed
        /// and reported as false.
        /// </summary>
        public bool CanImport(string fileName, IProject iProject)
        {
            try
            {
                if (Path.GetExtension(fileName).ToUpper() != ".XML") { return false; }
                else
                {
                    return this.LooksLikeRoadGmFile(fileName);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return false;
            }
        }
        public string ImportTypeDescriptionFoundDuringCanImport
        {
            get
            {
                // A description of 12 or more characters is cut to its first 11, so a 15-character
                // text comes back with 11 characters; one of 11 or fewer is returned whole.
                if (12 <= this.importTypeDescription.Length)
                {
                    return this.importTypeDescription.Remove(11);
                }
                return this.importTypeDescription;
            }
        }
        /// <summary>
        /// Passes a null project, import information and dialog service, and discards the recompute
        /// flag.
        /// </summary>
        public IImportedFile Import(string fileName)
        {
            IProject iProject = null;
            Brimeto.Sdk.UserInterfaces.IImportInformation importInformation = null;
            ICoordinateSystemUI iImportDlgs = null;
            bool flag;
            return Import(fileName, iProject, importInformation, iImportDlgs, out flag);
        }

        public IImportedFile Import(string fileName, IProject iProject, Brimeto.Sdk.UserInterfaces.IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
        {
            // This importer never asks for a project recompute.
            needRecomputeProject = false;
            return ReadFile(fileName, iProject, importInformation);
        }

        public ImportCmd()
        {
            bool showAddin = false;
            this.description = AssemblyContext.GetResourceString("ImportCommandDescription", showAddin);
            this.importTypeDescription = AssemblyContext.GetResourceString("ImportTypeDescription", showAddin);
            // Fixed rank value exposed through Rank.
            this.rank = 19;
            this.resultSummary = null;
            this.settings = null;
        }
        /// <summary>
        /// Both XmlAccesser checks must pass; the second is given "xml" as the expected first root.
        /// </summary>
        internal bool LooksLikeRoadGmFile(string sourceFilePath)
        {
            if (!XmlAccesser.CheckIsXml(sourceFilePath)) { return false; }
            if (!XmlAccesser.CheckFirstRoot(sourceFilePath, "xml")) { return false; }
            return true;
        }

        internal IImportedFile ReadFile(string a, IProject project, Brimeto.Sdk.UserInterfaces.IImportInformation importInformation)
        {
            // Load errors for a missing or malformed file are not caught here and reach the caller
            // of Import.
            XDocument xRoot = XDocument.Load(a);

            // The return value of GetFileType is not used.
            XmlAccesser.GetFileType(xRoot);

            List<XNamespace> nsList = new List<XNamespace> { };
            // nsList is filled by reference and later used to resolve element names in this
            // document.
            XmlAccesser.CreateNameSpaceList(xRoot.Root, ref nsList);

            XmlAccesser.Project = (Project)project;

            // One raw data block per imported file; every profile view and vertical alignment
            // created below is registered as related to it.
            RawDataBlock rawDataBlock = (RawDataBlock)((Brimeto.Vce.Core.Components.EntityContainerBase)RawDataContainer.ProvideRawDataContainer(project)).Add(typeof(RawDataBlock));
            rawDataBlock.FileProperties.FullName = a;

            //エレメント配下のシーンの操作
            foreach (XElement element in XmlAccesser.MoveElements(xRoot.Root, "RoadGradeMonitoring", nsList))
            {
                // The same handler is passed for both progress delegates.
                Schemer.RoadGm schemer = new Schemer.RoadGm(new Schemer.Schemer.DlgProgress(this._Import_ProgressHandling), new Schemer.Schemer.DlgProgress(this._Import_ProgressHandling));
                if (!schemer.SetXElement(element, nsList))
                {
                    // Objects created for earlier elements or alignments stay in the project when
                    // this exception is thrown.
                    throw new ImportException(schemer.GetType().ToString());
                }

                foreach (Schemer.Alignment item in schemer.AlignmentsList)
                {
                    ProfileView profileView;
                    // 各Alignment用に新しいProfileViewを作成
                    this.CreateProfileView(item.Name, project, ref rawDataBlock, out profileView);
                    // AlignmentのNameとProfileViewのNameを一致させる
                    item.Horizontal.Name = profileView.HorizontalAlignment.Name;
                    if (!item.Horizontal.CreateVceObject(ref profileView, project))
                    {
                        throw new ImportException(schemer.GetType().ToString());
                    }

                    foreach(Schemer.Vertical vItem in item.VerticalList)
                    {
                        this.CreateVerticalAlignment(vItem.Name, profileView, project, ref rawDataBlock, out VCVA va);
                        // Each vertical is built against the station equation of its own
                        // horizontal alignment.
                        if (!vItem.CreateVceObject(item.Horizontal.StationEquation, ref va, project))
                        {
                            throw new ImportException(schemer.GetType().ToString());
                        }
                    }
                }
            }

            // Called only after all alignments of all elements have been created.
            rawDataBlock.Process();
            return rawDataBlock;
        }
        /// <summary>
        /// Example: now 3 of all 8 gives 37.5, truncated to 37; now equal to all gives 100, capped
        /// at 99. Nothing is allocated when there are no subscribers.
        /// </summary>
        private void _Import_ProgressHandling(string message, int now, int all)
        {
            if (this.Progress == null) { return; }
            this.progressEventArgs = new Brimeto.Vce.Data.Interfaces.ProgressEventArgs();
            this.progressEventArgs.ProgressDescription = message;
            this.progressEventArgs.ProgressPercentage = Math.Min((int)((double)now / (double)all * 100.0), 99);
            this.Progress(null, this.progressEventArgs);
        }
        /// <summary>
        /// Returns false as soon as any ProfileView in the world view has a horizontal alignment
        /// whose name matches exactly, case included. The nested do-while(false) blocks only let
        /// break skip members that are not profile views.
        /// </summary>
        private bool _Import_VerticalIsUnique(string verticalName, IProject project)
        {
            System.Collections.IEnumerator enumerator = ((Brimeto.Vce.Core.Components.ComponentMemberContainer)((WorldView)project.GetMemberContainer(MandatoryContainers.WorldView))).GetEnumerator();

            while (enumerator.MoveNext())
            {
                Brimeto.Vce.Interfaces.SnapIn.ISnapIn iSnapIn = (Brimeto.Vce.Interfaces.SnapIn.ISnapIn)enumerator.Current;
                do
                {
                    do
                    {
                        if (iSnapIn as Brimeto.Vce.Alignment.ProfileView == null)
                        {
                            break;// 縦断化されていない線形
                        }
                        if (String.Compare(verticalName, (iSnapIn as Brimeto.Vce.Alignment.ProfileView).HorizontalAlignment.Name, false) == 0)
                        {
                            return false;//指定された名称が見つかった。つまり重複
                        }
                    } while (false);
                } while (false);
            }
            if (enumerator is IDisposable ida)
            {
                ida.Dispose();
            }
            return true;
        }
        /// <summary>
        /// Same search as _Import_VerticalIsUnique, but over the vertical alignments inside one
        /// profile view, compared with ==.
        /// </summary>
        private bool _CheckVerticalUnique(string a, Brimeto.Vce.Alignment.ProfileView profileView)
        {
            System.Collections.IEnumerator enumerator = profileView.GetEnumerator();
            while (enumerator.MoveNext())
            {
                object obj = enumerator.Current;
                do
                {
                    do
                    {
                        if (!(obj is Brimeto.Vce.Alignment.VerticalAlignment))
                        {
                            break;// 縦断が存在しない
                        }
                        if ((obj as Brimeto.Vce.Alignment.VerticalAlignment).Name == a)
                        {
                            return false;//指定された名称が見つかった。つまり重複
                        }
                    } while (false);
                } while (false);
            }
            if (enumerator is IDisposable ida)
            {
                ida.Dispose();
            }
            return true;
        }

        /// <summary>
        /// 複数Alignment対応: 各Alignment用に新しいProfileViewを作成
        /// </summary>
        private void CreateProfileView(string name, IProject iProject, ref RawDataBlock rawDataBlock, out ProfileView profileView)
        {
            // The view is added to the world view before its name is chosen.
            profileView = (Brimeto.Vce.Alignment.ProfileView)iProject.GetMemberContainer(MandatoryContainers.WorldView).Add(typeof(Brimeto.Vce.Alignment.ProfileView).GUID);
            var profileViewUniqueName = name;
            int num = 0;
            // Suffixes are appended with no separator. Example: with views named "A" and "A1"
            // already present, "A" gives the tries A, A1, A2 and ends with "A2".
            while (this._Import_VerticalIsUnique(profileViewUniqueName, iProject) == false)
            {
                num++;
                profileViewUniqueName = name + num.ToString();
            }

            profileView.HorizontalAlignment.Name = profileViewUniqueName;//Alignmentの名前と縦断の名前を一致させる

            // Goes through TryAddRelatedObject, so the serial is added only once.
            this.TryAddRelatedObject(ref rawDataBlock, profileView.SerialNumber);
        }

        /// <summary>
        /// モデルツリー上に生成される縦断要素名（VCVA.Name）を作成
        /// </summary>
        /// <param name="name"></param>
        /// <param name="profileView"></param>	
        private void CreateVerticalAlignment(string name, ProfileView profileView, IProject iProject, ref RawDataBlock rawDataBlock, out VCVA vectLevels)
        {
            // The name is used as given; no uniqueness check is made within the view.
            vectLevels = (VCVA)profileView.Add(typeof(VCVA));
            vectLevels.Name = name;

            //relationを追加してケア
            rawDataBlock.RelatedObjects.Add(vectLevels.SerialNumber);
        }

        /// <summary>
        /// Adds the serial to the related objects only when the collection does not already contain
        /// it.
        /// </summary>
        protected void TryAddRelatedObject(ref RawDataBlock rdb, uint serial)
        {
            if (!((Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities)rdb.RelatedObjects).Contains(serial))
            {
                rdb.RelatedObjects.Add(serial);
            }
        }

    }
}

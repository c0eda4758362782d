/*
 * Turns one parsed MIVATIX input file into alignment and terrain objects of a project. The
 * constructor gives the reader itself to LoaderSkvModel.Fill, and the public AddLine,
 * AddResultTerrainSection and AddFilenames methods are how input lines, terrain sections and file
 * names enter its lists. ImportData then creates one ProfileView per input line, builds its
 * horizontal alignment from straights, arcs and clothoids, and builds its vertical alignment from
 * the vertical points. For center lines it also builds cross sections and one existing-ground
 * surface per distinct terrain layer name. Exceptions in the constructor and in ImportData are
 * caught and kept as error messages instead of being rethrown.
 */
using System;using System.Collections.Generic;using System.Drawing;using System.Globalization;using System.IO;using Brimeto.Sdk.UserInterfaces;using Brimeto.Vce.Alignment;using Brimeto.Vce.Alignment.Parameters;using Brimeto.Vce.Core;using Brimeto.Vce.Core.Components;using Brimeto.Vce.Data.RawData;using Brimeto.Vce.ForeignCad;using Brimeto.Vce.Geometry;using Brimeto.Vce.Gem;using Brimeto.Vce.Interfaces.Client;using Brimeto.Vce.Interfaces.SnapIn;using Direction=Brimeto.Vce.Alignment.Parameters.Direction;namespace Brimeto.Vce.Data.MIVATIX{[CLSCompliant(false)]
		internal partial class SkvReader
	{private int m_adjustment;private double m_referenceSurface;private readonly List<MivatixInputLine> m_lines=new List<MivatixInputLine>();private readonly List<MivatixSectionTerrain> m_terrainSections=new List<MivatixSectionTerrain>();private string m_fileName="";private List<string> m_warningMessages=new List<string>();private List<string> m_errorMessages=new List<string>();private List<string> m_fileNames=new List<string>();private NumberFormatInfo m_numberFormat=new NumberFormatInfo(){NumberDecimalSeparator="."};
		/// <summary>
		/// Any exception from reading the file ends up in the error list, so a caller checks
		/// ErrorMessages rather than catching; the loader's warning and error lists become this
		/// reader's lists.
		/// </summary>
		public SkvReader(string fileName,SkvImporter importer){
			try{FileInfo fileInfo=new FileInfo(fileName);
				LoaderSkvModel fileReaderSkv=new LoaderSkvModel();
				fileReaderSkv.Fill(fileName,this);
				m_warningMessages=fileReaderSkv.warningmessages;
				m_errorMessages=fileReaderSkv.errormessages;
				// The bare file name without its extension, for example "Axis1.skv" gives "Axis1";
				// it becomes the alignment name and the prefix of layer and surface names.
				m_fileName=fileInfo.Name.Replace(fileInfo.Extension,"");
				fileName.Replace(fileInfo.Extension,"");
			}
			catch(Exception e){AddErrorMessage(string.Format(e.Message));}
		}
		public void ImportData(IProject forewin,RawDataBlock project,SkvImporter setProgress,IImportInformation information)
		{
			try{
				ProfileView profileView=null;string text="";
				// Joins the file names with a bar, each padded with spaces: for "a" and "b" the
				// loop gives " a " then " a |" then " a | b ".
				for(int i=0;i<m_fileNames.Count;i+=1){text=text+" "+m_fileNames[i]+" ";
					if(i<m_fileNames.Count-1){text+="|";}}
				
				if(information!=null){
					information.AddMessage(LogReportMessageType.Information,StrongTypedStringTable.SkvImporterMsg5+text,0);}
				
				foreach(MivatixInputLine line in m_lines)
				{
					// Each input line gets its own ProfileView in the foreign CAD container, and
					// every created object's serial number is recorded in the raw data block's
					// related objects.
					profileView=forewin.GetMemberContainer(MandatoryContainers.BrimetoForeignCAD).Add(typeof(ProfileView).GUID) as ProfileView;
					project.RelatedObjects.Add(profileView.SerialNumber);
					SkvReader.ImportHorizontalAlignment(forewin,line,profileView,m_fileName);
					((AlignmentBase) profileView.HorizontalAlignment).Name=m_fileName;
					SkvReader.ImportProfile(project,line,profileView);
					if(information!=null)
					{
						information
							.AddMessage(LogReportMessageType.Information,StrongTypedStringTable.SkvImporterMsg1+((AlignmentBase)profileView.HorizontalAlignment).Name,profileView.SerialNumber);}
					
					// Only center lines get cross sections and surfaces, with one extra progress
					// report before that work and one after every line.
					if(line.IsIsCenterLine)
					{
						setProgress.OnSetProgress(5);
						CreateProfile(forewin,project,profileView,setProgress,line.EndStation,information);
					}
					setProgress.OnSetProgress(5);}
			}
			catch(Exception e){AddErrorMessage(string.Format(e.Message));}
		}
		
		public void AddFilenames(string filename){m_fileNames.Add(filename);}
		internal void AddWarningMessage(string warningmessage){m_warningMessages.Add(warningmessage);}
		internal void AddErrorMessage(string errormessage){m_errorMessages.Add(errormessage);}
		/// <summary>
		/// Each of these properties returns a new array from ToArray, so callers cannot change the
		/// internal lists through it.
		/// </summary>
		internal string[] WarningMessages{get{return m_warningMessages.ToArray();}}
		internal string[] ErrorMessages{get{return m_errorMessages.ToArray();}}
		internal MivatixInputLine[] Lines{get{return m_lines.ToArray();}}
		internal MivatixSectionTerrain[] TerrainSections{get{return m_terrainSections.ToArray();}}
		
		// ------------------------------------------------------------------------------------------------------------
		// IMPORT OF THE HORIZONTAL ALIGNMENT
		// ------------------------------------------------------------------------------------------------------------
		private static void ImportHorizontalAlignment(IProject forewin,MivatixInputLine line,ProfileView profileView,string filename)
		{
			Brimeto.Vce.Geometry.Point3D p2=new Point3D();
			Brimeto.Vce.Geometry.Point3D p1=new Point3D();
			Distance distance=default(Distance);
			double azimuth=0.0;
			HorizontalAlignment horAlignment=null;
			MivatixHorizontalAlignment prevPoint=null;
			// Segments are appended in file order, each from its start point Stp to its end point
			// Slp flattened to z = 0. The first segment also fixes the alignment's reference
			// location and reference station.
			for(int i=0;i<line.HorizontalAlignments.Length;i++)
			{
				MivatixHorizontalAlignment sbghali=line.HorizontalAlignments[i];
				p1=new Point3D(sbghali.Stp.X,sbghali.Stp.Y,0);
				p2=new Point3D(sbghali.Slp.X,sbghali.Slp.Y,0);
				if(i>0)
					prevPoint=line.HorizontalAlignments[i-1];
				if(i==0)
				{
					profileView.HorizontalAlignment.ReferenceLocation=p1;
					profileView.HorizontalAlignment.ReferenceStation=sbghali.Dfrom;
				}
				Brimeto.Vce.Geometry.Vector3D ermapi=new Vector3D(ref p1,ref p2);
				azimuth=ermapi.Azimuth;
				distance=new Distance(ermapi.Length2D);
				if(line.IsIsCenterLine){horAlignment=profileView.HorizontalAlignment;}
				else{horAlignment=profileView.HorizontalAlignment;}
				// The layer depends only on the file name and the line type, for example
				// "Axis1_CL" for a center line and "Axis1_SL" otherwise.
				if(line.IsIsCenterLine)
					((AlignmentBase) horAlignment).Layer=MIVATIXUtilities.DetermineLayer("",filename+"_CL",(Project)forewin);
				else
					((AlignmentBase) horAlignment).Layer=MIVATIXUtilities.DetermineLayer("",filename+"_SL",(Project)forewin);
				// Both radii near zero means a straight, appended with the chord's azimuth and 2D
				// length. A start radius without a clothoid parameter means a circular arc.
				// Anything else must be a clothoid.
				if(Math.Abs(sbghali.RadiusFrom) < 0.00001 && Math.Abs(sbghali.RadiusTo) < 0.00001)
					horAlignment.AppendLine(Bearing.FromNorthAzimuth(azimuth),distance);
				else if(sbghali.RadiusFrom != 0 && Math.Abs(sbghali.ClotoidParam) < 0.00001)
				{
					// Long arcs are cut at the splitter's points into consecutive sub-arcs of the
					// same radius. Each piece runs from the last point reached to the next split
					// point, and a final piece closes to the segment's end point.
					LongArcSplitter las=new LongArcSplitter(sbghali.Dfrom,sbghali.DTo,sbghali.Stp,sbghali.Slp,sbghali.RadiusFrom);
					if(las.IsLongArc)
					{
						Point3D[] ap=las.SplitCurvePoints();
						for(int sp=0;sp<ap.Length;sp+=1)
						{
							Point3D p=ap[sp];
							Point3D p3=new Point3D(p.X,p.Y);
							Vector3D mep=new Vector3D(ref p1,ref p3);
							// SetArc needs the chord length of each piece, not the arc length,
							// because it derives the central angle from the chord.
							distance=new Distance(mep.Length2D);
							SkvReader.SetArc(sbghali.RadiusFrom,p1,p3,distance,horAlignment);
							p1=p3;
						}
						Vector3D helpvec=new Vector3D(ref p1,ref p2);
						distance=new Distance(helpvec.Length2D);
						SkvReader.SetArc(sbghali.RadiusFrom,p1,p2,distance,horAlignment);
					}
					else
						SkvReader.SetArc(sbghali.RadiusFrom,p1,p2,distance,horAlignment);
				}
				else
				{
					if(sbghali.IsClothoid)
					{
						if(i>0)
						{
							// Between two consecutive clothoids, a zero-length arc is inserted at
							// the shared point. It uses the previous spiral's end radius, or this
							// spiral's start radius if that one is zero; if both are zero nothing
							// is inserted.
							if(prevPoint.IsClothoid)
							{
								if(prevPoint.RadiusTo != 0)
									SkvReader.SetArc(prevPoint.RadiusTo,p1,p1,new Distance(0.0),horAlignment);
								else if(sbghali.RadiusFrom != 0)
									SkvReader.SetArc(sbghali.RadiusFrom,p1,p1,new Distance(0.0),horAlignment);
							}
						}
						SkvReader.SetSpiral(sbghali,p1,p2,horAlignment);
					}
					else
					{
						// Reached when a segment has curvature but is neither an arc nor flagged
						// as a clothoid; it aborts the whole import through ImportData's catch.
						throw new Exception("SkvImporter bug");
					}
				}
			}
		}
		/// <summary>
		/// The first vertical point sets the beginning station and elevation. Later points are
		/// appended only if their station is not below the last accepted one, so for stations 0,
		/// 100, 90, 200 the point at 90 is dropped. Points with a radius become a vertical PI with
		/// a curve; the others become plain VPIs.
		/// </summary>
		private static void ImportProfile(RawDataBlock project,MivatixInputLine line,ProfileView profileView)
		{
			string nameVerticalAlignment="";
			double startStation=0.0;
			int i=0;
			VerticalAlignment verticalAlignment=profileView.Add(typeof(VerticalAlignment)) as VerticalAlignment;
			while(i < line.VerticalAlignments.Length)
			{MivatixVerticalAlignment point=line.VerticalAlignments[i];
				if(i==0)
				{
					verticalAlignment.BeginningStation=point.Section;
					verticalAlignment.BeginningElevation=new Elevation(point.Elevation);
					startStation=point.Section;}
				else if(point.Section >= startStation)
				{
					if(point.Radius!=0)
					{
						verticalAlignment.AppendPIVPT(new HorizontalDistance(point.Section),new Elevation(point.Elevation),new Distance(point.Radius));
					}
					else
					{
						verticalAlignment.AppendVPI(new HorizontalDistance(point.Section),new Elevation(point.Elevation));}
					startStation=point.Section;
				}
				i+=1;
			}
			nameVerticalAlignment=((AlignmentBase) profileView.HorizontalAlignment).Name+"_VALI";
			((AlignmentBase) verticalAlignment).Name=nameVerticalAlignment;
			// The vertical alignment is named after the horizontal one plus "_VALI", for example
			// "Axis1_VALI", and is registered in the raw data block.
			project.RelatedObjects.Add(((AlignmentBase) verticalAlignment).SerialNumber);}
		
		/// <summary>
		/// Builds an arc from its chord: for radius 100 and chord 100, beta = asin(0.5) = π/6,
		/// giving a central angle of π/3. The start tangent is the chord bearing turned by beta,
		/// counterclockwise for a positive radius (right turn) and clockwise for a negative one
		/// (left turn). A chord longer than the diameter makes Math.Asin return NaN.
		/// </summary>
		private static void SetArc(double radius,Point3D p1,Point3D p2,Distance distance,HorizontalAlignment alignment)
		{
			double alpha=Math.Abs(radius);
			double beta;
			Bearing bearing=Bearing.FromNorthAzimuth(Line2D.Direction(p1,p2));
			Direction direction;
			ArcRadius ardradius;
			ArcDelta ardelta;
			beta=Math.Asin(distance.Value / 2.0/alpha);
			ardradius=new ArcRadius(alpha);
			ardelta=new ArcDelta(beta*2.0);
			if(radius > 0.0)
				{
				bearing=new Bearing(bearing.CartesianAngle+beta);
				direction=Direction.Right;
			}
			else
			{
				bearing=new Bearing(bearing.CartesianAngle - beta);
				direction=Direction.Left;
			}
			alignment.AppendArc(bearing,ardradius,ardelta,direction);
		}
		
		private static void SetSpiral(MivatixHorizontalAlignment sbghal,Point3D p1,Point3D p2,HorizontalAlignment alignment)
		{
			double startradius=sbghal.RadiusFrom;
			double endradius;
			Distance distance;
			double startStation;
			ArcRadius spstartradius=null;
			ArcRadius spendradius=null;
			double param;
			double stbeari;
			Bearing startbearing;
			Direction direction;
			double absstartradius;
			double absendradius;
			
			endradius=sbghal.RadiusTo;
			param=sbghal.ClotoidParam;
			startStation=sbghal.Dfrom;
			// The spiral length is the station difference DTo minus Dfrom, not the distance
			// between the two end points.
			distance=new Distance(sbghal.DTo-startStation);
			AlignmentCalculator.ClothoidStartEndBearing(p1,p2,startradius,endradius,param,out stbeari,out _);
			startbearing=Bearing.FromNorthAzimuth(stbeari);
			direction=AlignmentCalculator.GetDirection(startradius,endradius);
			// ArcRadius gets absolute values, and a radius below 0.00001 in magnitude is passed as
			// 100000.0; the turning side comes from the signs through GetDirection.
			absstartradius=Math.Abs(startradius);
			if(absstartradius < 0.00001)
				absstartradius=100000.0;
			absendradius=Math.Abs(endradius);
			if(absendradius < 0.00001)
				absendradius=100000.0;
			spstartradius=new ArcRadius(absstartradius);
			spendradius=new ArcRadius(absendradius);
			alignment.AppendSpiral(startbearing,distance,spstartradius,spendradius,direction);
		}
		
		public void AddLine(MivatixInputLine line)
		{
			m_lines.Add(line);
		}
		
		public void AddResultTerrainSection(MivatixSectionTerrain section)
		{
			m_terrainSections.Add(section);
		}
		
		public int Adjustment
		{
			get
			{
				return m_adjustment;
			}
			set
			{
				m_adjustment=value;}
		}
		
		public double ReferenceSurface
		{
			get{return m_referenceSurface;}set{m_referenceSurface=value;}
		}
		
		private void CreateProfile(IProject forewin,RawDataBlock project,ProfileView profileView,SkvImporter setProgress,double end,IImportInformation information)
		{
			// m_surfaces is static, so all readers share it. Clearing it here means it holds only
			// the surfaces of the most recent center line.
			m_surfaces.Clear();
			foreach(string s in GetSurfaces())
			{
				CreateCrossSectionAndSurface(s,forewin,project,profileView,setProgress,end,information);}
		}
		
		private void CreateCrossSectionAndSurface(string surfacename,
		                                          IProject forewin,
		                                          RawDataBlock project,
		                                          ProfileView profileView,
		                                          SkvImporter setProgress,
		                                          double end,
		                                          IImportInformation information)
		{
			MivatixSurfacePoint[] positives;
			MivatixSurfacePoint[] negativeds;
			Model3D model3D;
			var nodesLeft=new List<ISnapIn>();
			// Each surface name gets its own cross-section view under the profile view, holding
			// one stored cross section per terrain section.
			var crossSectionView=profileView.Create_XS_View();
			project.RelatedObjects.Add(crossSectionView.SerialNumber);
			Brimeto.Vce.Alignment.StoredCrossSection storedCrossSection;double olddist=0;
			double oldelevdiff=0;
			int j=0;
			double startStation=profileView.HorizontalAlignment.ReferenceStation;
			string layername=StrongTypedStringTable.SkvImporterMsg3+surfacename+StrongTypedStringTable.SkvImporterMsg74+m_fileName;
			WorldView world=(WorldView)profileView.GetSite();
			foreach(MivatixSectionTerrain sbgsection in TerrainSections)
			{
				storedCrossSection=(StoredCrossSection)crossSectionView.Add(typeof(StoredCrossSection));
				// Progress for a section is 20 + 5 × (end − station) / (end − start station). With
				// start 0, end 1000 and station 250 this gives 23.75, reported as 23.
				setProgress.OnSetProgress((int)(20.0 + 5.0*((double)(end- sbgsection.Section)/(end-startStation))));
				positives=sbgsection.GetSurfacePos(surfacename);
				negativeds=sbgsection.GetSurfaceNeg(surfacename);
				// A terrain section missing points on either side for this surface is skipped. It
				// is not named, placed on a layer, registered, or used to influence the surface.
				if(negativeds.Length<1){
					continue;}
				if(positives.Length<1){
					continue;}
				nodesLeft.Add(storedCrossSection);
				storedCrossSection.Layer=DetermineLayer(layername,forewin as Project);
				storedCrossSection.Color=Color.White;
				storedCrossSection.Name=sbgsection.ToString();
				project.RelatedObjects.Add(storedCrossSection.SerialNumber);
				storedCrossSection.ElevationType=StoredCrossSection.TypeOfElevation.Normal;
				storedCrossSection.Station=sbgsection.Section;
				olddist=0.0;
				oldelevdiff=0.0;
				// The negative side is walked backwards and then the positive side forwards, so
				// the nodes form one continuous profile across the section. A point equal in
				// distance and elevation difference to the last added node is skipped. Because the
				// comparison starts from (0, 0) in every section, a first point exactly at (0, 0)
				// is skipped as well.
				for(j=negativeds.Length-1;j >= 0;j-=1)
				{
					MivatixSurfacePoint mivatixSurPos=negativeds[j];
					StoredCrossSection.CrossSectionNode csNode=new StoredCrossSection.CrossSectionNode();
					if(olddist!=mivatixSurPos.DDistance || oldelevdiff!=mivatixSurPos.DElevDiff){
						csNode.X=mivatixSurPos.DDistance;
						csNode.Y=mivatixSurPos.DElevDiff;
						csNode.Name=mivatixSurPos.DName;
						storedCrossSection.AddNode(csNode);
						olddist=mivatixSurPos.DDistance;
						oldelevdiff=mivatixSurPos.DElevDiff;}
				}
				foreach(MivatixSurfacePoint mivatixSurPos in positives)
				{
					StoredCrossSection.CrossSectionNode csNode=new StoredCrossSection.CrossSectionNode();
					if(olddist!=mivatixSurPos.DDistance || oldelevdiff!=mivatixSurPos.DElevDiff){
						csNode.X=mivatixSurPos.DDistance;
						csNode.Y=mivatixSurPos.DElevDiff;
						csNode.Name=mivatixSurPos.DName;
						storedCrossSection.AddNode(csNode);
						olddist=mivatixSurPos.DDistance;
						oldelevdiff=mivatixSurPos.DElevDiff;}
				}
			}
			// The surface is classified as existing ground and takes every kept cross section as
			// an influence. Its name is made unique within the world view from the layer name.
			model3D=(Model3D)world.Add(typeof(Model3D));
			model3D.Name=Model3D.GetUniqueName(layername,model3D,world);
			model3D.Classification=SurfaceClassification.ExistingGround;
			Brimeto.Vce.Core.SelectionCollection influence=new SelectionCollection(nodesLeft);
			model3D.AddInfluences(influence);
			project.RelatedObjects.Add(model3D.SerialNumber);
			// A SurfaceCrossSection in the same view is linked to the new surface through its
			// serial number, so the view can show that surface.
			SurfaceCrossSection surfaceCrossSection=(SurfaceCrossSection) crossSectionView.Add(typeof(SurfaceCrossSection));
			surfaceCrossSection.SurfaceSerialNumber=model3D.SerialNumber;
			project.RelatedObjects.Add(surfaceCrossSection.SerialNumber);
			m_surfaces.Add(model3D.SerialNumber);
			if(information!=null ){information.AddMessage(LogReportMessageType.Information,StrongTypedStringTable.SkvImporterMsg2+surfacename,model3D.SerialNumber);}
		}
		
		
		/// <summary>
		/// Collects the distinct layer names of all terrain sections in first-seen order, and
		/// returns an empty list when there are no sections. Each name yields one surface in
		/// CreateProfile.
		/// </summary>
		private List<string> GetSurfaces()
		{
			List<string> surfaceMIVATIX=new List<string>();
			if(m_terrainSections.Count > 0)
			{foreach(MivatixSectionTerrain sec in m_terrainSections)
				{foreach(MivatixLayerGeneral line in sec.Layers)
					{if(IsNameInList(surfaceMIVATIX,line.Name) == false){surfaceMIVATIX.Add(line.Name);}
					}
				}
			}
			return surfaceMIVATIX;}
		
		/// <summary>
		/// A linear search with ordinal string equality, so names differing only in case count as
		/// different surfaces.
		/// </summary>
		private bool IsNameInList(List<string> list,string name)
		{
			foreach(string s in list)
			{
				if(s == name){return true;}
			}
			return false;}
		// ReSharper disable once ArrangeTypeMemberModifiers
		// ReSharper disable once InconsistentNaming
		static List<uint> m_surfaces=new List<uint>();
		
		
	}
}

/*
 * Extracts feature points from an analysed point cloud into kv using the dialog's options, keeps
 * manually edited points when the list is rebuilt, and builds a linestring from the valid points
 * inside one transaction. RemovePoint adds excluded indices to lc and runs ExtractFeaturePoints
 * again, so lc keeps its entries across extractions until ClearExtraction empties it.
 * ExtractedPoints_ListChanged enables controls as kv grows or shrinks. UpdateTargetCursor attaches
 * or detaches the GDI cursor handler through the li flag, so the handler is subscribed at most
 * once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using GARTEBEX.UI.Commands.FeaturePointExtraction;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Client.Extensions;
using Brimeto.Vce.UI.Controls;

namespace GARTEBEX.UI.Commands
{
	public partial class CreateLinestringFromPointCloudCmdUI : HighlightingCommandUI
	{
		void ExtractFeaturePoints()
		{
			// If la is missing or not analysed, the method returns before lb or kv is touched.
			if(la==null||!la.Analysed)
			{
				return;
			}
			if(string.IsNullOrEmpty(CYRAREX_ProgressBar.Title))
			{
				CYRAREX_ProgressBar.Title=StrongTypedStringTable.CreateLinestringFromPointCloudCmd_Progress_ExtractingFeaturePoint;
			}
			lb=null;
			// When nr is checked, num is -1; otherwise it is a constant minus the value of ms, so
			// a larger ms value gives a smaller num.
			var num=nr.Checked?(-1):(global::a.daw(30)-ms.Value);
			// A NaN distance from nt falls back to a fixed default radius.
			var radius=double.IsNaN(nt.Distance)?global::a.daz(3):nt.Distance;
			var reverse=ni.Checked;
			var flag=nn.Checked;
			var points=la.GetExtractedPoint(num,reverse,flag,lc,out var crossSectionFeatures);
			if(nw.Checked)
			{
				points=la.PointToArc(points,radius);
			}
			// Linearization is skipped when the radius equals that default.
			if(nv.Checked&&radius!=global::a.daz(3))
			{
				points=la.LinearizePoint(points,radius);
			}
			// A nonzero ld skips the first extracted point: with five points and ld set, only
			// indices 1 to 4 are added to kv.
			var first=(ld>0u)?(1):(0);
			if(points.Count()>first)
			{
				// Edited points are saved before kv is cleared and then placed back by position,
				// so manual edits survive re-extraction.
				var array=kv.Where((ExtractedPoint x) => x is EditedPoint).ToArray();
				kv.Clear();
				for(var i=first;i<points.Count();i++)
				{
					kv.Add(new ExtractedPoint(an,points[i]));
				}
				foreach(EditedPoint point in array)
				{
					InsertEditedPoint(point,kv);
				}
				lb=crossSectionFeatures;
				g.SetError(mh,"");
			}
			else
			{
				g.SetError(mh,StrongTypedStringTable.CreateLinestringFromPointCloudCmd_Error_NoFeaturePointFound);
			}
			// The title is cleared here so the next call sets the default title again.
			CYRAREX_ProgressBar.Title="";
			lb=crossSectionFeatures;
		}

		/// <summary>
		/// Places an edited point before or after the kv entry at the index returned by pz. It
		/// compares the point's azimuth from that entry with the azimuth toward the previous entry,
		/// toward the next entry, or toward the qo target when kv holds a single entry.
		/// </summary>
		void InsertEditedPoint(EditedPoint point,IList<ExtractedPoint> points)
		{
			var point3D=point.ToPoint3D();
			var index=pz(point3D);
			var vector3D=point3D-kv[index].ToPoint3D();
			var azimuth=vector3D.Azimuth;
			if(index>0)
			{
				vector3D=kv[index-1].ToPoint3D()-kv[index].ToPoint3D();
				var previousAzimuth=vector3D.Azimuth;
				// An azimuth difference below one constant or above another puts the point before
				// the entry. Otherwise it goes after the entry, or at the end when the entry is
				// last.
				if(Math.Abs(azimuth-previousAzimuth)<global::a.daz(19)||
				   Math.Abs(azimuth-previousAzimuth)>global::a.daz(20))
				{
					points.Insert(index,point);
					return;
				}
				if(index<kv.Count-1)
				{
					points.Insert(index+1,point);
					return;
				}
				points.Add(point);
				return;
			}
			// At index 0 with more entries, a difference strictly between two constants inserts
			// the point before the entry; any other difference inserts it after.
			if(kv.Count>1)
			{
				vector3D=kv[index+1].ToPoint3D()-kv[index].ToPoint3D();
				var nextAzimuth=vector3D.Azimuth;
				if(Math.Abs(azimuth-nextAzimuth)>global::a.daz(21)&&
				   Math.Abs(azimuth-nextAzimuth)<global::a.daz(20))
				{
					points.Insert(index,point);
					return;
				}
				points.Insert(index+1,point);
				return;
			}
			// With a single entry, a defined target can place the point first; otherwise it is
			// appended.
			var target=qo();
			if(!target.IsUndefined)
			{
				vector3D=target-kv[index].ToPoint3D();
				var targetAzimuth=vector3D.Azimuth;
				if(Math.Abs(azimuth-targetAzimuth)<global::a.daz(21)||
				   Math.Abs(azimuth-targetAzimuth)>global::a.daz(20))
				{
					points.Insert(index,point);
					return;
				}
			}
			points.Add(point);
		}

		void ExtractedPoints_ListChanged(object sender,ListChangedEventArgs e)
		{
			if(e.ListChangedType==ListChangedType.Reset)
			{
				ng.Enabled=false;
				nw.Enabled=false;
				return;
			}
			if(e.ListChangedType==ListChangedType.ItemAdded&&!nw.Enabled)
			{
				var method=(mq.SelectedItem as b).Method;
				ng.Enabled=(la!=null)&&method!=DetectionMethod.Statistic;
				// nw stays enabled while checked or while more than three entries have a
				// non-negative index: four such entries enable it, three do not.
				nw.Enabled=nw.Checked||kv.Count(x=>x.GetIndex()>=0)>3;
				return;
			}
			if(e.ListChangedType==ListChangedType.ItemDeleted)
			{
				nw.Enabled=nw.Checked||kv.Count(x=>x.GetIndex()>=0)>3;
			}
		}

		void ClearExtraction()
		{
			kv.Clear();
			lc.Clear();
			la=null;
			lb=null;
		}

		void CreateLinestring()
		{
			// Does nothing unless at least one entry is valid.
			if(!kv.Any(x=>x.IsValid()))
			{
				return;
			}
			var view=an.GetMemberContainer(MandatoryContainers.Work)as WorldView;
			var transactionManager=an.TransactionManager;
			transactionManager.AddBeginMark(CommandGranularity.Individual,base.Command.Caption);
			using(var transactMethodCall=new TransactMethodCall(transactionManager))
			{
				try
				{
					view.PauseGraphicsCache(true);
					Brimeto.Vce.Alignment.Linestring.Linestring linestring=null;
					// The linestring with serial ld is reused when the lookup finds it; otherwise
					// a new one is added. Its serial is stored in ld, so later calls append to the
					// same linestring.
					if(ld!=0u)
					{
						linestring=view.Lookup(ld)as Brimeto.Vce.Alignment.Linestring.Linestring;
					}
					if(linestring==null)
					{
						linestring=(Brimeto.Vce.Alignment.Linestring.Linestring)view.Add(typeof(Brimeto.Vce.Alignment.Linestring.Linestring));
					}
					ld=linestring.SerialNumber;
					linestring.Layer=mk.SelectedSerialNumber();
					foreach(var item in from x in kv where x.IsValid() select x)
					{
						// Each valid point becomes a location element, appended in kv order.
						Brimeto.Vce.Alignment.Linestring.IXYZLocation iXYZLocation=Brimeto.Vce.Alignment.Linestring.ElementFactory.Create(typeof(Brimeto.Vce.Alignment.Linestring.IStraightSegment),typeof(Brimeto.Vce.Alignment.Linestring.IXYZLocation))as Brimeto.Vce.Alignment.Linestring.IXYZLocation;
						iXYZLocation.Position=item.ToPoint3D();
						linestring.AppendElement(iXYZLocation as Brimeto.Vce.Alignment.Linestring.IElement);
					}
					ck();
				}
				catch
				{
					transactMethodCall.Dispose();
				}
				finally
				{
					// Graphics caching resumes even when an element fails.
					view.PauseGraphicsCache(false);
				}
				transactMethodCall.Commit();
			}
			transactionManager.AddEndMark(CommandGranularity.Individual);
			// After commit the extraction state is cleared, so the next extraction starts fresh.
			ClearExtraction();
			UpdateTargetCursor();
			cw();
		}

		/// <summary>
		/// Builds a closed outline around the segment at a common Z. The line is extended at both
		/// ends by extension, which is limited to a fraction of the segment length. The line is
		/// then offset to each side by width divided by a constant, and the right offset is joined
		/// with the reversed left offset.
		/// </summary>
		PolySeg CreateSegmentOutline(Point3D start,Point3D end,double width,double extension)
		{
			var polySeg=new PolySeg();
			start.Z=global::a.daz(3);
			end.Z=global::a.daz(3);
			var vector3D=end-start;
			vector3D.Z=global::a.daz(3);
			if(vector3D.Length<extension*global::a.daz(9))
			{
				extension=vector3D.Length2D/global::a.daz(9);
			}
			vector3D.Length=extension;
			var point3D=start-vector3D;
			var point3D2=end+vector3D;
			polySeg.Add(new[]{point3D});
			polySeg.Add(new[]{point3D2});
			polySeg.Offset(Side.Right,width/global::a.daz(9),out PolySeg polySeg2);
			polySeg.Offset(Side.Left,width/global::a.daz(9),out PolySeg polySeg3);
			polySeg3.Reverse();
			polySeg2.Connect(false,polySeg3);
			polySeg2.Close(true);
			return polySeg2;
		}

		void RemovePoint(int row)
		{
			// A row with a non-negative index, when other rows remain, is excluded through lc and
			// the points are re-extracted; otherwise the row is simply removed.
			var index=kv[row].GetIndex();
			pw(index);
			if(kv.Count>1&&index>=0)
			{
				lc.Add(index);
				ExtractFeaturePoints();
				SelectRow(row);
				return;
			}
			kv.RemoveAt(row);
			if(kv.Count==0)
			{
				pm(ld==0u?a.Start:a.Continue);
			}
			if(row>=kv.Count)
			{
				SelectRow(row-1);
			}
		}

		void Reset()
		{
			ClearExtraction();
			pm(ld==0u?a.Start:a.Continue);
		}

		void SelectRow(int row)
		{
			// A negative row or an empty list leaves the selection unchanged. A row past the end
			// selects and scrolls to the last row.
			if(row<0||kv.Count==0)
			{
				return;
			}
			foreach(DataGridViewRow selectedRow in ml.SelectedRows)
			{
				selectedRow.Selected=false;
			}
			if(row>=kv.Count)
			{
				ml.Rows[ml.RowCount-1].Selected=true;
				ml.FirstDisplayedScrollingRowIndex=ml.RowCount-1;
				return;
			}
			ml.Rows[row].Selected=true;
			ml.FirstDisplayedScrollingRowIndex=row;
		}

		void UpdateTargetCursor()
		{
			var snapPoint=qn();
			le=snapPoint;
			// A crosshair anchored at the snap point is shown only when the point is 3D and a view
			// with a container is found; otherwise the arrow cursor is used with no anchor.
			if(le.Is3D)
			{
				IViewSupportsCursor iViewSupportsCursor=mh.ClickWindow??SelectEntityHelper.FindView();
				if(iViewSupportsCursor?.ViewContainer!=null)
				{
					mh.CursorStyle=CursorStyle.Crosshair;
					mh.AnchorPoint=new MousePosition(iViewSupportsCursor,le);
					if(kx==a.Continue||kx==a.PickPoint||kx==a.InsertPoint)
					{
						AttachGdiCursor();
					}
					else
					{
						DetachGdiCursor();
					}
					return;
				}
			}
			mh.CursorStyle=CursorStyle.Arrow;
			mh.AnchorPoint=null;
			DetachGdiCursor();
		}

		void AttachGdiCursor()
		{
			// li guards against subscribing the same handler twice.
			if(!li)
			{
				mh.ShowGdiCursor+=cedTargetPoint_ShowGdiCursor;
				li=true;
			}
		}

		void DetachGdiCursor()
		{
			if(li)
			{
				mh.ShowGdiCursor-=cedTargetPoint_ShowGdiCursor;
				li=false;
			}
		}
	}
}

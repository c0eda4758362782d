/*
 * Groups the project's point-cloud stations by scan registration set and refines the stations of a
 * chosen set against reference stations. DefineListOfStationsToAnalyze reads the point cloud
 * database. It turns each set with two or more stations into one entity and pools every
 * single-station set into one extra entity, then sorts them by name and hands them to the command
 * UI. DoRefinement removes the reference stations from the chosen set and runs either a general or
 * a ZENTEVEL refinement inside a transaction, offering a report when it succeeds.
 * RefinementStationInfo and its sortable binding list hold per-station state ordered by station
 * name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Data.SDE;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Scanning.CloudRegistration;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Reports;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.UIManager.CommandParameters;
using Brimeto.Vce.UI.UIManager.Navigator;

namespace Brimeto.Vce.UI.ScanningCommands
{
  /// <summary>
  /// Station row with a fixed flag that starts false and a levelling text that stays null until it
  /// is set.
  /// </summary>
  internal class RefinementStationInfo : StationInfo
  {
    protected bool m_isFixed;

    public RefinementStationInfo(uint serialNumber)
      : base(serialNumber)
    {
      m_isFixed = false;
    }

    public bool IsFixed
    {
      get { return m_isFixed; }
      set { m_isFixed = value; }
    }

    private string isLevelled;

    public string IsLevelled
    {
      get { return isLevelled; }
      set { isLevelled = value; }
    }
  }

  class RefinementStationListBindingList : BindingList<RefinementStationInfo>
  {
    /// <summary>
    /// Linear scan that returns true at the first station whose serial number matches and false for
    /// an empty list.
    /// </summary>
    public bool Contains(uint serialNumber)
    {
      foreach (RefinementStationInfo stationInfo in this)
      {
        if (stationInfo.GetSerialNumber() == serialNumber)
          return true;
      }

      return false;
    }

    private ListSortDirection direction;
    private PropertyDescriptor property;
    private bool isSorted;

    protected override bool IsSortedCore
    {
      get { return isSorted; }
    }

    protected override ListSortDirection SortDirectionCore
    {
      get { return direction; }
    }

    protected override PropertyDescriptor SortPropertyCore
    {
      get { return property; }
    }

    /// <summary>
    /// Sorts ascending with no property descriptor, which is enough because Compare orders by
    /// station name and ignores the property.
    /// </summary>
    public void Sort()
    {
      ApplySortCore(null, ListSortDirection.Ascending);
    }

    /// <summary>
    /// Sorting happens in place only when the backing Items is a List. Otherwise the list is marked
    /// unsorted, but a Reset notice is raised in both cases so bound controls refresh.
    /// </summary>
    protected override void ApplySortCore(PropertyDescriptor prop,
                               ListSortDirection direction)
    {
      property = prop;
      List<RefinementStationInfo> listRef = Items as List<RefinementStationInfo>;

      if (listRef != null)
      {
        // The direction is stored before sorting because Compare reads this field to decide
        // whether to invert its result.
        this.direction = direction;
        listRef.Sort(Compare);
        this.isSorted = true;
      }
      else
      {
        this.isSorted = false;
      }

      OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
    }

    protected override bool SupportsSortingCore
    {
      get { return true; }
    }

    protected override void RemoveSortCore()
    {
      base.RemoveSortCore();
    }

    /// <summary>
    /// Orders by station name through CompareId. For descending order the sign is flipped, so a
    /// negative result for names "A" and "B" becomes positive and "B" sorts first.
    /// </summary>
    private int Compare(RefinementStationInfo lhs, RefinementStationInfo rhs)
    {
      int result = Brimeto.Vce.Interfaces.Point.Helpers.CompareId(lhs.StationName, rhs.StationName);
      // invert if descending
      if (direction == ListSortDirection.Descending)
        result = -result;
      return result;
    }
  }

  /// <summary>
  /// Overall registration refinement command.
  /// </summary>
  public class OverallRefinementCmd
  {
    /// <summary>
    /// Created lazily by Execute. While it is null, CurrentEntitySelection and CommandUI both yield
    /// null.
    /// </summary>
    private OverallRefinementCmdUI cmdUI = null;

    public EntitySelection CurrentEntitySelection
    {
      get
      {
        return cmdUI != null ? cmdUI.CurrentEntitySelection : null;
      }
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public OverallRefinementCmd()
    {
      // Building the command runs Execute at once, so a new instance already has its UI and entity
      // list.
      Execute();
    }

    public ContainerControl CommandUI
    {
      get { return cmdUI; }
    }

    public string Key
    {
      get { return "OverallRefinement"; }
    }

    /// <summary>
    /// Execute the command.
    /// </summary>
    public void Execute()
    {
      // A repeated Execute reuses the existing UI and only rebuilds the entity list.
      if (cmdUI == null)
      {
        cmdUI = new OverallRefinementCmdUI(this);
      }

      // Passing true skips the combo selection inside the refresh, because Execute selects exactly
      // once right after.
      DefineListOfStationsToAnalyze(true);
      if (cmdUI != null)
        cmdUI.SelectComboIndex();
    }

    public void DefineListOfStationsToAnalyze(bool aIsInitialization = false)
    {
      // Keyed by registration set Guid. If no point cloud database is available, the dictionary
      // stays empty and the UI receives an empty entity list.
      Dictionary<System.Guid, List<IPointCloudStation>> scanRegSetDictionary = new Dictionary<Guid, List<IPointCloudStation>>();
      IPointCloudDatabase aPointCloudDatabase = null;
      if (ScanningWorkflows.Try(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, out aPointCloudDatabase))
      {
        foreach (var item in aPointCloudDatabase.Stations)
        {
          if (!scanRegSetDictionary.ContainsKey(item.ScanRegistrationSet))
          {
            scanRegSetDictionary[item.ScanRegistrationSet] = new List<IPointCloudStation>();
          }

          scanRegSetDictionary[item.ScanRegistrationSet].Add(item);
        }
      }

      List<EntitySelection> listOfEntities = new List<EntitySelection>();
      List<IPointCloudStation> listOfStationsMultiple = new List<IPointCloudStation>();
      foreach (KeyValuePair<Guid, List<IPointCloudStation>> scanReg in scanRegSetDictionary)
      {
        //registration with more than 1 stations
        if (scanReg.Value.Count > 1)
        {
          listOfEntities.Add(new EntitySelection(scanReg.Value, scanReg.Key, true));
        }
        else if (scanReg.Value.Count > 0)
        {
          listOfStationsMultiple.Add(scanReg.Value[0]);
        }
      }

      //multiple stations all together (design for users import multiple stations from NavApp XML file, each of them is unregistered station)
      if (listOfStationsMultiple.Count > 0)
      {
        // The pooled entity gets a fresh Guid on every call, so its key differs between refreshes.
        listOfEntities.Add(new EntitySelection(listOfStationsMultiple, System.Guid.NewGuid(), false));
      }

      // Entities are ordered by name with the same CompareId rule used for station rows.
      listOfEntities.Sort((ent1, ent2) => Brimeto.Vce.Interfaces.Point.Helpers.CompareId(ent1.Name, ent2.Name));

      if (CommandUI != null)
      {
        //remove all and add from scratch
        ((OverallRefinementCmdUI)CommandUI).AddListOfEntities(ref listOfEntities);
        // A refresh after initialization reselects the combo entry because the entity list was
        // rebuilt from scratch.
        if (!aIsInitialization)
        {
          ((OverallRefinementCmdUI)CommandUI).SelectComboIndex();
        }
      }
    }

    /// <summary>
    /// Returns false only when there is no reference station or no moving station. After those
    /// checks it returns true even when the refinement fails, since that failure is reported only
    /// through a message box. The ref lists are read and never reassigned.
    /// </summary>
    public bool DoRefinement(ref List<IPointCloudStation> aEntitySetToWorkOn, ref List<IPointCloudStation> aReferenceList, bool aKeepLevelling)
    {
      if (aReferenceList.Count == 0)
      {
        VceMessageBox.Show(StrongTypedStringTable.OverallRegistration_No_Reference,
          StrongTypedStringTable.OverallRegistration_Failed,
          MessageBoxButtons.OK, MessageBoxIcon.Error);

        return false;
      }

      // extract the list of stations to refine
      List<IPointCloudStation> listOfStations = new List<IPointCloudStation>();
      // Each element is cast to PointCloudStation, so a set holding another IPointCloudStation
      // type throws InvalidCastException here.
      foreach (PointCloudStation item in aEntitySetToWorkOn)
      {
        if (!aReferenceList.Contains(item))
          listOfStations.Add(item);
      }
      if (listOfStations.Count == 0)
      {
        VceMessageBox.Show(StrongTypedStringTable.OverallRegistration_No_Moving,
          StrongTypedStringTable.OverallRegistration_Failed,
          MessageBoxButtons.OK, MessageBoxIcon.Error);

        return false;
      }

      // Process the registration
      Project aActiveProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

      // It is a transaction!
      aActiveProject.TransactionManager.AddBeginMark(CommandGranularity.Data, StrongTypedStringTable.OverallRegistration_Registration_Refinement);
      using (TransactMethodCall trans = new TransactMethodCall(aActiveProject.TransactionCollector))
      {
        // isVisTech stays true only when every reference station and every moving station is
        // LinkedToZENTEVEL. Each loop stops once an unlinked station has been found.
        bool isVisTech = true;
        // check whether it is VisTech or Mobile Mapping
        foreach (PointCloudStation aStation in aReferenceList)
        {
          if (!isVisTech)
            break;

          if (!aStation.LinkedToZENTEVEL)
            isVisTech = false;
        }
        foreach (PointCloudStation aStation in listOfStations)
        {
          if (!isVisTech)
            break;

          if (!aStation.LinkedToZENTEVEL)
            isVisTech = false;
        }
        bool aResult = false;
        OverallRefinementResult OverallRefinementResult = null;
        using (PostWaitCursor aWaitCursor = new PostWaitCursor())
        {
          if (!isVisTech)
          {
            // start the registration process
            OverallRefinement aOverallRefinement = new OverallRefinement(aReferenceList, listOfStations);
            // The progress text is looked up by the command key, so it depends on a resource named
            // after Key.
            aOverallRefinement.ProgressMessage = AssemblyContext.GetResourceString(Key + "", true);
            aResult = aOverallRefinement.Do(aKeepLevelling);
            OverallRefinementResult = aOverallRefinement.Result;
          }
          else
          {
            // Each moving station gets its own single-item group before being passed to
            // ZENTEVELRefinement.
            List<List<IPointCloudStation>> listOfStationOnSameZENTEVEL = new List<List<IPointCloudStation>>();
            foreach(var station in listOfStations)
            {
              List<IPointCloudStation> aZENTEVELList = new List<IPointCloudStation>();
              aZENTEVELList.Add(station);
              listOfStationOnSameZENTEVEL.Add(aZENTEVELList);
            }

            // start the ZENTEVEL registration process
            ZENTEVELRefinement aOverallRefinement = new ZENTEVELRefinement(aReferenceList, listOfStationOnSameZENTEVEL);
            aOverallRefinement.ProgressMessage = AssemblyContext.GetResourceString(Key + "", true);
            aResult = aOverallRefinement.Do(aKeepLevelling);
            OverallRefinementResult = aOverallRefinement.Result;
          }
        }

        // A report is offered only when Do succeeded and produced a result; a null result is
        // treated like a failure.
        if (aResult && OverallRefinementResult != null)
        {
          if (VceMessageBox.ShowQuestionYesNo(null, StrongTypedStringTable.OverallRefinementCmd_Report_Text,
            StrongTypedStringTable.OverallRefinementCmd_Report_Caption) == DialogResult.Yes)
          {
            // The report is created by type GUID and cast. A null definition silently skips the
            // report.
            OverallRefinementReport aReportDef =
                 (OverallRefinementReport)ReportManager.CreateReport(typeof(OverallRefinementReport).GUID, aActiveProject);
            if (aReportDef != null)
            {
              aReportDef.ReportData = new OverallRefinementReportData(OverallRefinementResult, aActiveProject, aReferenceList);

              // Call the report and let the print selection dialog appear
              BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(
               CommandStrings.Show_Report, false, aReportDef);
            }
          }
        }
        else
        {
          VceMessageBox.Show(StrongTypedStringTable.OverallRegistration_Refine_Failed,
          StrongTypedStringTable.OverallRegistration_Failed,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // Commit runs whether the refinement succeeded or not, so any changes made by a failed run
        // are kept in the transaction.
        trans.Commit();
      }

      // The end mark is added after the method-call wrapper is disposed, closing the span opened
      // by the begin mark above.
      aActiveProject.TransactionManager.AddEndMark(CommandGranularity.Data);

      return true;
    }
  }
}

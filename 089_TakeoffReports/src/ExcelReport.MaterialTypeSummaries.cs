/*
 * Builds the topsoil and earthworks summary worksheets: each routine names the sheet through
 * SafeSheetName, writes a table of m_Quantities.TopsoilMaterials, then colours the tab dark gray.
 * Two string helpers cut a name at a resource-defined separator and test whether text holds only
 * numeric characters.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Windows.Forms;
using System.Drawing;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk;
using Brimeto.Sdk.UI;
using Brimeto.Vce.ViewModel;
using StructuredSelection = Brimeto.Sdk.Interfaces.StructuredSelection;
using Brimeto.Sdk.Interfaces;
using TVCE_API.DataModel;
using Takeoff.Reports;

namespace Takeoff.Reports
{
    public partial class ExcelReport
    {
        private void SummariseTopsoilByMaterialTypes(Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet)
        {
            xlWorkSheet.Name = this.SafeSheetName(Resource1.rptTopsoilSummaryTitle);

            string strTopsoilLabel = Resource1.rptTopsoilSummaryTitle;

            // Write the data
            this.WriteEarthenMaterialsTable(xlWorkSheet, strTopsoilLabel, m_Quantities.TopsoilMaterials);

            // Store worksheet tab color in a gray color
            xlWorkSheet.Tab.Color = ColorTranslator.ToOle(Color.FromArgb(52, 52, 52));
        }

        private void SummariseEarthworksByMaterialTypes(Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet)
        {
            xlWorkSheet.Name = this.SafeSheetName(Resource1.rptEarthworksSummaryTitle);

            string strEarthworksLabel = string.Empty;

            // Write the data
            this.WriteMaterialTable(xlWorkSheet, strEarthworksLabel, m_Quantities.TopsoilMaterials);

            // Store worksheet tab color in a gray color
            xlWorkSheet.Tab.Color = ColorTranslator.ToOle(Color.FromArgb(52, 52, 52));
        }

        private string SanitizeWorkSheetName(string partialName)
        {
            // Cut the name off at the separator text
            int invalidCharIndex = partialName.IndexOf(Resource1.SecondaryQuantitySummaryOne);
            // Truncation happens only when the separator is found past index 1. If it is not found
            // (-1) or sits at index 0 or 1, the name is kept whole. A separator at index 5 keeps
            // characters 0 to 4.
            if (invalidCharIndex > 1)
            {
                partialName = partialName.Substring(0, invalidCharIndex);
            }

            return partialName;
        }

        private bool IsNumeric(string txt)
        {
            string strTemp = txt.Trim();
            // Empty or whitespace-only text has nothing to reject, so it returns true.
            // char.IsNumber rejects '-' and '.', so "12.5" returns false.
            for (int count = 0; count < strTemp.Length; ++count)
            {
                if (!char.IsNumber(strTemp[count]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}

/*
 * Reads a colon-separated text file and groups its lines into GisDisplayModel entries. A line
 * whose first field starts with TT or TF starts a table (checked or unchecked), and later lines
 * whose first field starts with C add attribute names to it. A group is kept only once it has both
 * a table name and at least one attribute.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Solvarix.Storage.Core.Model.GisDisplay;

namespace Brimeto.Solvarix.Storage.Pdt11.TemplateWorker
{
    public class TemplateGisDisplayFileWorker
    {
        private readonly string _gisDisplayfilePath;

        public TemplateGisDisplayFileWorker(string gisDisplayfilePath)
        {
            _gisDisplayfilePath = gisDisplayfilePath;
        }

        public List<GisDisplayModel> ReadAllGisDisplayModelList()
        {
            var fileRows =File.ReadAllLines(_gisDisplayfilePath).ToList();
            var gisDisplayModelList = new List<GisDisplayModel>();
            var gisDisplayModel = new GisDisplayModel { AttributeNameList = new List<string>()};

            foreach (var fileRow in fileRows)
            {
                // Only the last field is used, so "TT:Roads" gives "Roads"; a line with no colon
                // yields the whole line.
                var readRows = fileRow.Split(Convert.ToChar(":")).ToList();

                if (readRows.First().StartsWith("TT", StringComparison.InvariantCultureIgnoreCase) || readRows.First().StartsWith("TF", StringComparison.InvariantCultureIgnoreCase))
                {
                    // An incomplete group is not flushed, so the next table line overwrites its
                    // name and inherits its attributes; attributes read before any table line join
                    // the first table.
                    if(!string.IsNullOrEmpty(gisDisplayModel.TableName)&&gisDisplayModel.AttributeNameList.Any())
                    {
                        gisDisplayModelList.Add(gisDisplayModel);
                        gisDisplayModel = new GisDisplayModel { AttributeNameList = new List<string>() };
                    }
                }
               
                if (readRows.First().StartsWith("TT", StringComparison.InvariantCultureIgnoreCase))
                {
                    gisDisplayModel.TableName = readRows.LastOrDefault();
                    gisDisplayModel.IsChecked = true;
                }

                if (readRows.First().StartsWith("TF", StringComparison.InvariantCultureIgnoreCase))
                {
                    gisDisplayModel.TableName = readRows.LastOrDefault();
                    gisDisplayModel.IsChecked = false;
                }

                // This match is case-sensitive, unlike the table markers; lines matching no marker
                // are ignored.
                if (readRows.First().StartsWith("C"))
                {
                    var attributeName = readRows.LastOrDefault();
                    if (!string.IsNullOrEmpty(attributeName))
                    {
                        gisDisplayModel.AttributeNameList.Add(attributeName);
                    }
                }
            }

            // The last group has no following table line to flush it.
            if (!string.IsNullOrEmpty(gisDisplayModel.TableName) && gisDisplayModel.AttributeNameList.Any())
            {
                gisDisplayModelList.Add(gisDisplayModel);
            }

            return gisDisplayModelList;
        }
    }
}

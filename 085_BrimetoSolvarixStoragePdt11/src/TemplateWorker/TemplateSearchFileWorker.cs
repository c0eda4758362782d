/*
 * Reads a search-definition file made of blocks separated by lines starting with "----" and turns
 * each block into a GisSearchDefinitionModel. ReadAll buffers lines until a separator and then
 * passes the block to ReadGisSearchDefinitionModel. That method reads three-character "key="
 * prefixes into the model and its query specification.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Solvarix.Storage.Core.Model.GisSearch;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.TemplateWorker
{
    public class TemplateSearchFileWorker
    {
        /// <summary>
        /// Reads the file at once; each line starting with "----" closes the block gathered since
        /// the previous separator.
        /// </summary>
        public List<GisSearchDefinitionModel> ReadAll(string gisSearchFilePath)
        {
            var models = new List<GisSearchDefinitionModel>();
            var allLines = System.IO.File.ReadAllLines(gisSearchFilePath).ToList();
            var gisDefinitionLines = new List<string>();
            foreach (var line in allLines)
            {
                // Only a block followed by a separator line is parsed; lines after the last
                // separator never become a model.
                if (line.StartsWith("----"))
                {
                    var model = ReadGisSearchDefinitionModel(gisDefinitionLines);
                    // A new list starts the next block, so lines from one definition do not carry
                    // into the next.
                    gisDefinitionLines = new List<string>();
                    if (model != null)
                    {
                        models.Add(model);
                    }

                    continue;
                }

                gisDefinitionLines.Add(line);

            }

            return models;
        }

        private GisSearchDefinitionModel ReadGisSearchDefinitionModel(List<string> gisDefinitionLines)
        {
            var model = new GisSearchDefinitionModel
            {
                GisSerachQuerySpecificationModel = new GisSerachQuerySpecificationModel(),
                AttributeList = new List<string>()
            };
            foreach (var line in gisDefinitionLines)
            {
                // A line needs at least one character after its three-character key, so "s1=" on
                // its own is skipped.
                if (line.Length <= 3)
                {
                    continue;
                }

                string command = line.Substring(0, 3);
                string data = line.Substring(3);
                // Keys match in any case, so "S2=" works too; unknown keys are ignored, and a
                // repeated key overwrites the earlier value except "at=", which accumulates.
                switch (command.ToLower())
                {
                    case "s1=":
                        model.DefinitionName = data;
                        break;
                    case "s2=":
                        model.GisSerachQuerySpecificationModel.TableName = data;
                        break;
                    case "s3=":
                        model.GisSerachQuerySpecificationModel.AttributeName = data;
                        break;
                    case "s4=":
                        // The length check above guarantees data has at least one character; that
                        // first character picks the mode, and anything other than 1 to 5 falls
                        // back to Like.
                        var mode = data.Substring(0, 1);
                        switch (mode)
                        {
                            case "1":
                                model.GisSerachQuerySpecificationModel.GisSearchQueryMode = GisSearchQueryMode.Like;
                                break;
                            case "2":
                                model.GisSerachQuerySpecificationModel.GisSearchQueryMode = GisSearchQueryMode.CheckBox;
                                break;
                            case "3":
                                model.GisSerachQuerySpecificationModel.GisSearchQueryMode = GisSearchQueryMode.String;
                                break;
                            case "4":
                                model.GisSerachQuerySpecificationModel.GisSearchQueryMode = GisSearchQueryMode.AutoNumeric;
                                break;
                            case "5":
                                model.GisSerachQuerySpecificationModel.GisSearchQueryMode = GisSearchQueryMode.DateTime;
                                break;
                            default:
                                model.GisSerachQuerySpecificationModel.GisSearchQueryMode = GisSearchQueryMode.Like;
                                break;
                        }
                        break;
                    case "s5=":
                        // Any value starting with t or T, such as "true", turns search-view-only
                        // on; everything else turns it off.
                        model.GisSerachQuerySpecificationModel.SearchViewOnly = data.ToLower().StartsWith("t");
                        break;
                    case "s6=":
                        model.GisSerachQuerySpecificationModel.QueryString = data;
                        break;
                    case "s7=":
                        model.DtFormat = data;
                        break;
                    case "at=":
                        model.AttributeList.Add(data);
                        break;
                }
            }

            // Without any "at=" lines, the query attribute from "s3=" becomes the single
            // attribute, even when no "s3=" line was given.
            if (model.AttributeList.Count < 1)
            {
                model.AttributeList.Add(model.GisSerachQuerySpecificationModel.AttributeName);
            }

            return model;
        }
    }
}

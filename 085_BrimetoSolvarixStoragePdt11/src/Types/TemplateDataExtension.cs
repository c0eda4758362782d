/*
 * Collects the file-name endings used by template files, plus two string extensions that convert a
 * template name between its short form and its "template."-prefixed form.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Pdt11.Types
{
    public static class TemplateDataExtension
    {
        /// <summary>
        /// Lists ten of the endings declared below; .rul, .gsl, .lsg, .sof, .ps and .ls are not in
        /// it. Referring to constants declared later works because constants are fixed at compile
        /// time.
        /// </summary>
        public static readonly List<string> TemplateFileExtension = new List<string>
        {TemplateDataExtension.SchemaXml, TemplateDataExtension.SchemaXtt, TemplateDataExtension.Tem, TemplateDataExtension.Lay, TemplateDataExtension.Sdn, TemplateDataExtension.Cod, TemplateDataExtension.Xsd,
        TemplateDataExtension.Xtt, TemplateDataExtension.Gdl, TemplateDataExtension.Txt};

        public const string TemplateZipExtensionV10 = ".ptz";
        public const string TemplateZipExtensionV11 = ".tzp";

        public const string Txt = ".txt";
        public const string SchemaXml = "_SCHEMA.xml";
        public const string SchemaXtt = "_SCHEMA.xtt";
        public const string Tem = ".tem";
        public const string Lay = ".lay";
        public const string Sdn = ".sdn";
        public const string Cod = ".cod";
        public const string Xsd = ".xsd";
        public const string Xtt = ".xtt";
        public const string Gdl = ".gdl";
        public const string Rul = ".rul";
        public const string Gsl = ".gsl";
        public const string Lsg = ".lsg";
        public const string Sof = ".sof";
    	public const string Ps = ".ps";
        public const string Ls = ".ls";
        public const string TemplatePrefix = "template.";

        /// <summary>
        /// Removes ext only when it ends the name, ignoring case, so "Roads.TEM" with ".tem" gives
        /// "Roads"; otherwise the name is returned unchanged.
        /// </summary>
        private static string RemoveExt(string templateName, string ext)
        {
            if (templateName.EndsWith(ext, StringComparison.InvariantCultureIgnoreCase))
            {
                return templateName.Substring(
                    0, templateName.LastIndexOf(ext, StringComparison.InvariantCultureIgnoreCase));
            }

            return templateName;
        }

        /// <summary>
        /// Strips the prefix, then ".tem", then ".txt", each once and ignoring case:
        /// "Template.Roads.tem" gives "Roads", but "Roads.tem.txt" gives "Roads.tem" because .tem
        /// is checked first.
        /// </summary>
        public static string GetShortTemplateName(this string templateName)
        {
            if (templateName.StartsWith(TemplatePrefix, StringComparison.InvariantCultureIgnoreCase))
            {
                templateName = templateName.Substring(TemplatePrefix.Length);
            }

            templateName = RemoveExt(templateName, Tem);
            templateName = RemoveExt(templateName, Txt);

            return templateName;
        }

        /// <summary>
        /// Adds the prefix only when it is absent, keeping an existing prefix's case, then strips
        /// the extensions as above: "Roads.txt" gives "template.Roads".
        /// </summary>
        public static string GetLongTemplateName(this string templateName)
        {
            if (!templateName.StartsWith(TemplatePrefix, StringComparison.InvariantCultureIgnoreCase))
            {
                templateName = TemplatePrefix + templateName;
            }

            templateName = RemoveExt(templateName, Tem);
            templateName = RemoveExt(templateName, Txt);

            return templateName;
        }
    }
}

/*
 * Reads and writes XML files whose root element carries attributes, and converts typed values to
 * and from attribute strings. SaveXmlDocument builds a new root, stamps a version and any provider
 * attributes from the static fields, lets two callbacks fill the root, then saves. LoadXmlDocument
 * loads an existing file and passes its root to a callback and then a predicate. The Add and Read
 * helpers are paired: string values are encoded on write and decoded on read, floats use
 * locale-independent formatting, and booleans use the words True and False.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace XMLUtils.Units
{
    sealed public class XMLUtils
    {
        public const string kXML = "xml";        //$NON-NLS-1$
        public const string kVersion = "version";        //$NON-NLS-1$
        public const string kProvider = "Provider";        //$NON-NLS-1$
        public const string kProviderVersion = "ProviderVersion";        //$NON-NLS-1$
        public const string kDescription = "Description";        //$NON-NLS-1$

        /// <summary>
        /// Process-wide values written into every document saved afterwards; they are skipped while
        /// empty.
        /// </summary>
        public static string XMLProvider = "";
        public static string XMLProviderVersion = "";

        /// <summary>
        /// Returns false if the file does not exist or any exception other than EAssertionFailed
        /// occurs, and rethrows EAssertionFailed. When the document has a root, CallBack runs
        /// first, and then the return value becomes FileIsNotMine's result, so the callback has
        /// already run whatever the predicate decides. A loaded document without a root returns
        /// true with neither delegate called.
        /// </summary>
        static internal bool LoadXmlDocument([In] string File1Path, XmlNodeAction CallBack, XmlNodePredicate FileIsNotMine)
        {
            XmlDocument LDoc;
            bool Result = false;
            //create the XML document node  
            if (SysUtils.FileExists(File1Path))
            {
                try
                {
                    LDoc = GarteRex.Units.GarteRex.TELLANIA_CreateXMLDOMDocument();
                    try
                    {
                        Result = true;
                        LDoc.Load(File1Path);
                        if (Result == true && LDoc.DocumentElement != null)
                        {
                            CallBack(LDoc.DocumentElement);
                            Result = FileIsNotMine(LDoc.DocumentElement);
                        }
                    }
                    finally
                    {
                        // Runs on both success and failure, before the outer catch turns a failure
                        // into false.
                        TObjectHelper.Free(LDoc);
                    }
                }
                // ignore exceptions here ...
                catch (EAssertionFailed E) { throw; }
                catch (Exception E) { Result = false; }
            }

            return Result;
        }

        /// <summary>
        /// Adds Provider and ProviderVersion to the root only when the matching static field is
        /// non-empty. The values pass through AddStringAttributeToNode, so they are token-encoded
        /// like any string attribute.
        /// </summary>
        static internal void AddProviderAttributes([In] ref XmlDocumentHolder Doc)
        {
            if (!string.IsNullOrEmpty(XMLProvider))
            {
                XMLUtils.AddStringAttributeToNode(Doc.Document.DocumentElement, kProvider, XMLProvider, false);
            }

            if (!string.IsNullOrEmpty(XMLProviderVersion))
            {
                XMLUtils.AddStringAttributeToNode(Doc.Document.DocumentElement, kProviderVersion, XMLProviderVersion, false);
            }
        }

        /// <summary>
        /// The order of steps matters: the root must exist before attributes are added, and
        /// SaveProc fills the root before CallBack sees it. The result is whether the file exists
        /// after saving. Any exception other than EAssertionFailed yields false, and
        /// EAssertionFailed is rethrown.
        /// </summary>
        static internal bool SaveXmlDocument(string FilePath, XmlNodeHandler CallBack, DocumentElementHandler SaveProc)
        {
            XmlDocumentHolder LDoc;
            bool Result;
            try
            {
                LDoc.Document = GarteRex.Units.GarteRex.TELLANIA_CreateXMLDOMDocument();
                try
                {
                    GarteRex.Units.GarteRex.TELLANIA_CreateXMLDocumentElement(LDoc.Document);
                    XMLUtils.AddStringAttributeToNode(LDoc.Document.DocumentElement, kVersion, "1.0", false);        //$NON-NLS-1$
                    AddProviderAttributes(ref LDoc);
                    SaveProc(LDoc.Document.DocumentElement);
                    CallBack(LDoc.Document.DocumentElement);
                    LDoc.Document.Save(FilePath);
                    Result = SysUtils.FileExists(FilePath);
                }
                finally
                {
                    TObjectHelper.Free(LDoc.Document);
                }
            }
            // ignore exceptions here ...
            catch (EAssertionFailed E) { throw; }
            catch (Exception E) { Result = false; }
            return Result;
        }

        /// <summary>
        /// Validates the value with CheckAsciiNoNulls before creating the attribute. SetNamedItem
        /// replaces an existing attribute with the same name, so adding the same name twice keeps
        /// the last value.
        /// </summary>
        public static void AddAttributeToNode([In] XmlNode Node, [In] string AttrName, [In] string AttrValue)
        {
            Locale.Units.Locale.CheckAsciiNoNulls(AttrValue);  // no need to escape this value, just trap it
            XmlAttribute LAttr = Node.OwnerDocument.CreateAttribute(AttrName);
            LAttr.Value = AttrValue;
            Node.Attributes.SetNamedItem(LAttr);
        }

        /// <summary>
        /// Writes the attribute unless IgnoreIfNull is true and the value is null or empty, so with
        /// the default false an empty string is still written. The value is encoded with
        /// TextToHTMLTokens, which ReadStringAttributeFromNode reverses.
        /// </summary>
        public static void AddStringAttributeToNode([In] XmlNode Node, [In] string AttrName,
            [In] string AttrValue, [DefaultParameterValue(false)] bool IgnoreIfNull)
        {
            if (!(IgnoreIfNull) || !(String.IsNullOrEmpty(AttrValue)))
            {
                AddAttributeToNode(Node, AttrName, LibUtils.Units.LibUtils.TextToHTMLTokens(AttrValue));
            }
        }

        /// <summary>
        /// A value equal to the nullreal sentinel writes no attribute, so reading it back returns
        /// the caller's default.
        /// </summary>
        public static void AddFloatAttributeToNode([In] XmlNode Node, [In] string AttrName, [In] double AttrValue)
        {
            if (AttrValue != Pas_DECL.Units.Pas_DECL.nullreal)
            {
                AddAttributeToNode(Node, AttrName, Locale.Units.Locale.NoLocaleFloatToStr(AttrValue));
            }
        }

        public static void AddIntegerAttributeToNode([In] XmlNode Node, [In] string AttrName, [In] int AttrValue)
        {
            AddAttributeToNode(Node, AttrName, SysUtils.IntToStr(AttrValue));
        }

        /// <summary>
        /// Writes exactly True or False, the two words ReadBooleanAttributeFromNode recognises.
        /// </summary>
        public static void AddBooleanAttributeToNode([In] XmlNode Node, [In] string AttrName, [In] bool AttrValue)
        {
            if (AttrValue)
            {
                AddAttributeToNode(Node, AttrName, "True");        //$NON-NLS-1$
            }
            else
            {
                AddAttributeToNode(Node, AttrName, "False");        //$NON-NLS-1$
            }

        }

        /// <summary>
        /// The default value is also passed through HTMLTokensToText, so a default containing
        /// encoded tokens comes back decoded.
        /// </summary>
        public static string ReadStringAttributeFromNode([In] XmlNode Node, [In] string AttributeName, [In] string DefaultValue)
        {
            XmlNode LAttrib = Node.Attributes.GetNamedItem(AttributeName);
            string Result;
            if (LAttrib != null)
            {
                Result = LAttrib.Value;
            }
            else
            {
                Result = DefaultValue;
            }
            // correct for 'htmlified' tokens thrown in above in AddStringAttributeToNode ...
            Result = LibUtils.Units.LibUtils.HTMLTokensToText(Result);
            return Result;
        }

        public static double ReadFloatAttributeFromNode([In] XmlNode Node, [In] string AttributeName, [In] double DefaultValue)
        {
            XmlNode LAttrib = Node.Attributes.GetNamedItem(AttributeName);
            double Result;
            if (LAttrib != null)
            {
                Result = Locale.Units.Locale.NoLocaleStrToFloat(LAttrib.Value);
            }
            else
            {
                Result = DefaultValue;
            }
            return Result;
        }

        /// <summary>
        /// A present but malformed attribute is handed to StrToInt rather than replaced by the
        /// default, so whatever StrToInt does with bad text reaches the caller.
        /// </summary>
        public static int ReadIntegerAttributeFromNode([In] XmlNode Node, [In] string AttributeName, [In] int DefaultValue)
        {
            XmlNode LAttrib = Node.Attributes.GetNamedItem(AttributeName);
            int Result;
            if (LAttrib != null)
            {
                Result = SysUtils.StrToInt(LAttrib.Value);
            }
            else
            {
                Result = DefaultValue;
            }
            return Result;
        }

        public static bool ReadBooleanAttributeFromNode([In] XmlNode Node, [In] string AttributeName, [In] bool DefaultValue)
        {
            XmlNode LAttrib = Node.Attributes.GetNamedItem(AttributeName);
            bool Result;
            if (LAttrib != null)
            {
                // AnsiSameText ignores case, so true or FALSE are accepted. Any other text falls
                // back to DefaultValue, just as a missing attribute does.
                if (SysUtils.AnsiSameText(LAttrib.Value, "True"))
                {
                    Result = true;
                }
                else if (SysUtils.AnsiSameText(LAttrib.Value, "False"))
                {
                    Result = false;
                }
                else
                {
                    Result = DefaultValue;
                }
            }
            else
            {
                Result = DefaultValue;
            }
            return Result;
        }
    }
}

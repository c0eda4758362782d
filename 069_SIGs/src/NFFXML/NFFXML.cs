/*
 * Serializes named data islands to and from XML strings. The abstract TNFFXMLDataIsland owns the
 * envelope: GetXML builds a root element carrying Version 1.0 with one DataIsland child and lets
 * the subclass's WriteToXML fill that child. SetXML and Matches parse a string and look for the
 * same DataIsland child directly under the root, so output from GetXML can be fed back to them.
 * Each subclass supplies Name, which becomes the child's Type attribute and is the value Matches
 * compares against. TNFFGestaltDataIsland adds identity and memory-check attributes, and
 * TNFFInstructionsDataIsland owns a string list that its Dispose frees.
 */
namespace NFFXML
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using GarteRex.Units;
    using PAS_Str.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Xml;
    using XMLUtils;
    using XMLUtils.Units;

    [TUnitName("NFFXML")]
    public abstract partial class TNFFXMLDataIsland : TXMLObject, IDisposable
    {
        /// <summary>
        /// Set by the first Dispose call in this hierarchy. Each override tests it first, so a
        /// second Dispose does nothing.
        /// </summary>
        protected internal bool Disposed_;

        public TNFFXMLDataIsland()
        {
        }

        public abstract string Name();
        /// <summary>
        /// For a Gestalt island, the result is the root element's outer XML: Version="1.0" plus a
        /// DataIsland child with Type="Gestalt" followed by the Gestalt attributes. The document is
        /// freed in finally even if WriteToXML throws.
        /// </summary>
        protected internal string GetXML()
        {
            XmlDocument document = GarteRex.TELLANIA_CreateXMLDOMDocument();
            try
            {
                // Must run before DocumentElement is used on the next line; the following steps
                // rely on the document having a root element afterwards.
                GarteRex.TELLANIA_CreateXMLDocumentElement(document);
                XMLUtils.AddStringAttributeToNode(document.DocumentElement, "Version", "1.0", false);
                XmlNode node = document.CreateElement("DataIsland");
                document.DocumentElement.AppendChild(node);
                // Virtual call, so the subclass writes its own attributes onto the new child; the
                // base version writes only Type.
                this.WriteToXML(node);
                return document.DocumentElement.OuterXml;
            }
            finally
            {
                TObjectHelper.Free(document);
            }
        }

        protected internal void SetXML([In] string XML)
        {
            XmlDocument document = GarteRex.TELLANIA_CreateXMLDOMDocument();
            try
            {
                // With the resolver cleared, LoadXml does not fetch external resources such as
                // DTDs referenced by the input.
                document.XmlResolver = null;
                // Malformed input makes LoadXml throw XmlException, which reaches the caller after
                // finally frees the document.
                document.LoadXml(XML);
                if (document.DocumentElement != null)
                {
                    XmlNode node = document.DocumentElement.SelectSingleNode("DataIsland");
                    // Input without a DataIsland child directly under the root is silently ignored
                    // and leaves the object unchanged. Type is not checked here, so Matches is the
                    // way to confirm the island kind first.
                    if (node != null)
                    {
                        this.ReadFromXML(node);
                    }
                }
            }
            finally
            {
                TObjectHelper.Free(document);
            }
        }
        /// <summary>
        /// Base disposal only sets the flag; subclasses release their own resources before calling
        /// it.
        /// </summary>
        public virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Returns true only when the input parses, has a DataIsland child under its root, and that
        /// child's Type compares equal to Name(). Malformed input throws instead of returning
        /// false.
        /// </summary>
        public virtual bool Matches([In] string XML)
        {
            XmlDocument document = GarteRex.TELLANIA_CreateXMLDOMDocument();
            bool flag = false;
            try
            {
                document.XmlResolver = null;
                document.LoadXml(XML);
                if (document.DocumentElement != null)
                {
                    XmlNode node = document.DocumentElement.SelectSingleNode("DataIsland");
                    if ((node != null) && (PAS_Str.ANSICompareTextStringSort(XMLUtils.ReadStringAttributeFromNode(node, "Type", ""), this.Name()) == 0))
                    {
                        flag = true;
                    }
                }
                return flag;
            }
            finally
            {
                TObjectHelper.Free(document);
            }
        }

        /// <summary>
        /// Overrides call this base first so that the Type attribute Matches reads is always
        /// present.
        /// </summary>
        public override void WriteToXML(XmlNode Node)
        {
            XMLUtils.AddStringAttributeToNode(Node, "Type", this.Name(), false);
        }

        /// <summary>
        /// Reads nothing and returns true; the Gestalt override passes this value on as its own
        /// result.
        /// </summary>
        public override bool ReadFromXML(XmlNode Node)
        {
            return true;
        }

        [Browsable(false)]
        public string XML
        {
            // Each read builds a fresh document and string, so every read pays for a full
            // serialization.
            get
            {
                string xml = this.GetXML();
                return xml;
            }
            [param: In]
            set
            {
                this.SetXML(value);
            }
        }
    }

    [TUnitName("NFFXML")]
    public partial class TNFFGestaltDataIsland : TNFFXMLDataIsland
    {
        /// <summary>
        /// Identity strings are written as attributes by WriteToXML and refilled by ReadFromXML,
        /// which uses empty strings when an attribute is absent.
        /// </summary>
        internal string programIdentity;
        internal string userIdentity;
        internal string machineIdentity;
        internal string registeredOrganization;
        internal string registeredOwner;
        /// <summary>
        /// Used as an index into KindNames both when writing and when matching on read, so its
        /// ordinal must stay within that array's bounds.
        /// </summary>
        internal NFFXML.TNFFGestaltDataTypeSource dataTypeSource;
        internal bool memCheckPerformed;
        internal bool memCheckFtpServerActive;
        /// <summary>
        /// Stored unsigned but written and read as int. For example, 3000000000 is written as
        /// -1294967296, and the cast back to uint restores 3000000000 when the reader returns that
        /// integer unchanged.
        /// </summary>
        internal uint memCheckMemoryUse;
        internal uint memCheckMemoryCap;
        internal string memCheckMcPlatform;
        internal string memCheckMcSystem;
        internal string memCheckMcVersion;

        public TNFFGestaltDataIsland()
        {
            this.dataTypeSource = NFFXML.TNFFGestaltDataTypeSource.gdtsUnknown;
            this.memCheckPerformed = false;
            this.memCheckFtpServerActive = false;
            this.memCheckMemoryUse = 0;
            this.memCheckMemoryCap = 0;
        }

        internal void SetFtpServerActive([In] bool value)
        {
            this.memCheckFtpServerActive = value;
        }

        internal void SetMemCheckMemoryCap([In] uint value)
        {
            this.memCheckMemoryCap = value;
        }

        internal void SetMemCheckMemoryUse([In] uint value)
        {
            this.memCheckMemoryUse = value;
        }
        internal void SetMemCheckPerformed([In] bool value)
        {
            this.memCheckPerformed = value;
        }
        internal void SetMcPlatform([In] string value)
        {
            this.memCheckMcPlatform = value;
        }


        internal void SetMcSystem([In] string value)
        {
            this.memCheckMcSystem = value;
        }

        internal void SetMcVersion([In] string value)
        {
            this.memCheckMcVersion = value;
        }

        /// <summary>
        /// base.Dispose already sets the flag, and it is set again afterwards; the early check
        /// makes repeat calls do nothing.
        /// </summary>
        public override void Dispose()
        {
            if (!this.Disposed_)
            {
                base.Dispose();
                this.Disposed_ = true;
            }
        }

        public override string Name()
        {
            return "Gestalt";
        }

        /// <summary>
        /// The attributes after MCPerformed are written only when memCheckPerformed is true. A
        /// false flag yields a node with just the identity, source and MCPerformed attributes.
        /// </summary>
        public override void WriteToXML(XmlNode Node)
        {
            base.WriteToXML(Node);
            XMLUtils.AddStringAttributeToNode(Node, "ProgramIdentity", this.programIdentity, true);
            XMLUtils.AddStringAttributeToNode(Node, "UserIdentity", this.userIdentity, true);
            XMLUtils.AddStringAttributeToNode(Node, "MachineIdentity", this.machineIdentity, true);
            XMLUtils.AddStringAttributeToNode(Node, "RegisteredOrganization", this.registeredOrganization, true);
            XMLUtils.AddStringAttributeToNode(Node, "RegisteredOwner", this.registeredOwner, true);
            XMLUtils.AddStringAttributeToNode(Node, "DataTypeSource", NFFXML.Units.NFFXML.KindNames[(int) this.dataTypeSource], true);
            XMLUtils.AddBooleanAttributeToNode(Node, "MCPerformed", this.memCheckPerformed);
            if (this.memCheckPerformed)
            {
                XMLUtils.AddBooleanAttributeToNode(Node, "MCFTPEnabled", this.memCheckFtpServerActive);
                XMLUtils.AddIntegerAttributeToNode(Node, "MCMemoryUse", (int) this.memCheckMemoryUse);
                XMLUtils.AddIntegerAttributeToNode(Node, "MCMemoryCap", (int) this.memCheckMemoryCap);
                XMLUtils.AddStringAttributeToNode(Node, "MCMCPlatform", this.memCheckMcPlatform, true);
                XMLUtils.AddStringAttributeToNode(Node, "MCMCSystem", this.memCheckMcSystem, true);
                XMLUtils.AddStringAttributeToNode(Node, "MCMCVersion", this.memCheckMcVersion, true);
            }
        }

        public override bool ReadFromXML(XmlNode Node)
        {
            bool flag = base.ReadFromXML(Node);
            this.programIdentity = XMLUtils.ReadStringAttributeFromNode(Node, "ProgramIdentity", "");
            this.userIdentity = XMLUtils.ReadStringAttributeFromNode(Node, "UserIdentity", "");
            this.machineIdentity = XMLUtils.ReadStringAttributeFromNode(Node, "MachineIdentity", "");
            this.registeredOrganization = XMLUtils.ReadStringAttributeFromNode(Node, "RegisteredOrganization", "");
            this.registeredOwner = XMLUtils.ReadStringAttributeFromNode(Node, "RegisteredOwner", "");
            // An absent attribute defaults to the first KindNames entry rather than to empty, so
            // the search below can still find a matching name.
            string xs = XMLUtils.ReadStringAttributeFromNode(Node, "DataTypeSource", NFFXML.Units.NFFXML.KindNames[0]);
            NFFXML.TNFFGestaltDataTypeSource source = NFFXML.TNFFGestaltDataTypeSource.gdtsUnknown;
            // Linear search that walks the enum upward from gdtsUnknown, comparing each KindNames
            // entry to the text with AnsiCompareText, which ignores case, and keeping the first
            // hit. A name that matches no entry leaves dataTypeSource at its previous value
            // instead of resetting it.
            do
            {
                if (SysUtils.AnsiCompareText(NFFXML.Units.NFFXML.KindNames[(int) source], xs) == 0)
                {
                    this.dataTypeSource = source;
                    break;
                }
                // Steps through the byte-sized enum by ordinal; the while test stops once the
                // ordinal reaches KindNames.Length.
                source = (NFFXML.TNFFGestaltDataTypeSource) ((byte) (source + 1));
            }
            while ((int) source < NFFXML.Units.NFFXML.KindNames.Length);
            this.memCheckPerformed = XMLUtils.ReadBooleanAttributeFromNode(Node, "MCPerformed", false);
            // When MCPerformed is absent or false, the other memory-check fields keep whatever
            // values they had before this read.
            if (this.memCheckPerformed)
            {
                this.memCheckFtpServerActive = XMLUtils.ReadBooleanAttributeFromNode(Node, "MCFTPEnabled", false);
                // Missing attributes read as 0, and negative integers in the XML become large
                // unsigned values through the cast.
                this.memCheckMemoryUse = (uint) XMLUtils.ReadIntegerAttributeFromNode(Node, "MCMemoryUse", 0);
                this.memCheckMemoryCap = (uint) XMLUtils.ReadIntegerAttributeFromNode(Node, "MCMemoryCap", 0);
                this.memCheckMcPlatform = XMLUtils.ReadStringAttributeFromNode(Node, "MCMCPlatform", "");
                this.memCheckMcSystem = XMLUtils.ReadStringAttributeFromNode(Node, "MCMCSystem", "");
                this.memCheckMcVersion = XMLUtils.ReadStringAttributeFromNode(Node, "MCMCVersion", "");
            }
            // The result comes only from the base read, so attribute contents never change it.
            return flag;
        }

        [Browsable(false)]
        public string ProgramIdentity
        {
            get
            {
                return this.programIdentity;
            }
            set
            {
                this.programIdentity = value;
            }
        }
        [Browsable(false)]
        public string UserIdentity
        {
            get
            {
                return this.userIdentity;
            }
            set
            {
                this.userIdentity = value;
            }
        }

        [Browsable(false)]
        public string MachineIdentity
        {
            get
            {
                return this.machineIdentity;
            }
            set
            {
                this.machineIdentity = value;
            }
        }

        [Browsable(false)]
        public string RegisteredOrganization
        {
            get
            {
                return this.registeredOrganization;
            }
            set
            {
                this.registeredOrganization = value;
            }
        }

        [Browsable(false)]
        public string RegisteredOwner
        {
            get
            {
                return this.registeredOwner;
            }
            set
            {
                this.registeredOwner = value;
            }
        }
        [Browsable(false)]
        public NFFXML.TNFFGestaltDataTypeSource DataTypeSource
        {
            get
            {
                return this.dataTypeSource;
            }
            set
            {
                this.dataTypeSource = value;
            }
        }

        /// <summary>
        /// The memory-check setters go through the Set methods, which store the value as given
        /// without checks.
        /// </summary>
        [Browsable(false)]
        public bool MemCheckPerformed
        {
            get
            {
                return this.memCheckPerformed;
            }
            [param: In]
            set
            {
                this.SetMemCheckPerformed(value);
            }
        }

        [Browsable(false)]
        public bool MemCheckFTPServerActive
        {
            get
            {
                return this.memCheckFtpServerActive;
            }
            [param: In]
            set
            {
                this.SetFtpServerActive(value);
            }
        }
        [Browsable(false)]
        public uint MemCheckMemoryUse
        {
            get
            {
                return this.memCheckMemoryUse;
            }
            [param: In]
            set
            {
                this.SetMemCheckMemoryUse(value);
            }
        }

        [Browsable(false)]
        public uint MemCheckMemoryCap
        {
            get
            {
                return this.memCheckMemoryCap;
            }
            [param: In]
            set
            {
                this.SetMemCheckMemoryCap(value);
            }
        }

        [Browsable(false)]
        public string MemCheckMCPlatform
        {
            get
            {
                return this.memCheckMcPlatform;
            }
            [param: In]
            set
            {
                this.SetMcPlatform(value);
            }
        }
        [Browsable(false)]
        public string MemCheckMCSystem
        {
            get
            {
                return this.memCheckMcSystem;
            }
            [param: In]
            set
            {
                this.SetMcSystem(value);
            }
        }
        [Browsable(false)]
        public string MemCheckMCVersion
        {
            get
            {
                return this.memCheckMcVersion;
            }
            [param: In]
            set
            {
                this.SetMcVersion(value);
            }
        }
    }
    [TUnitName("NFFXML")]
    public partial class TNFFInstructionsDataIsland:TNFFXMLDataIsland 
    {
        /// <summary>
        /// Owned by this island: created in the constructor and freed in Dispose, so it must not be
        /// used after disposal.
        /// </summary>
        internal TStringList instructions;
        
        public TNFFInstructionsDataIsland()
        {
            this.instructions = new TStringList();
        }
        /// <summary>
        /// Frees the list before the base Dispose; the flag check means the list is freed at most
        /// once.
        /// </summary>
        public override void Dispose()
        {
            if (!this.Disposed_)
            {
                this.instructions.Free();
                base.Dispose();
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Written as the Type attribute and compared by Matches, so changing it breaks recognition
        /// of XML written earlier.
        /// </summary>
        public override string Name()
        {
            return "Instructions";
        }
    }
    
}

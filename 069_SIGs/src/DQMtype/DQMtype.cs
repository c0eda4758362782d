/*
 * Holds a surveyed point entity and moves it to and from a stream. The point has five coordinate
 * values, a short code, an identifier, a derivation kind, a road number and a list of attached
 * entities. Saving writes the fixed-size fields, then a flag byte naming which coordinates are set
 * and only those values, then the attached list as type and index pairs. Loading reads the same
 * order but cannot rebuild attachments at once. It records them as TDQMEntityKey objects in a
 * TDQMEntityKeyList from the entity manager, and a later ResolveReferences call passes each key
 * back through ResolveReference, which looks the entity up and appends it.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Pas_DECL;

namespace DQMtype {
    [Borland.Delphi.TUnitNameAttribute("DQMtype")]
    public partial class TDQMPointEty: TDQMEntityBase
    {
        
        /// <summary>
        /// Exposed as DB_ptid, whose setter goes through SetDbPtid. SaveToStream writes it as 4
        /// bytes, and LoadFromStream and Assign write this field directly, bypassing the
        /// EntityIndex check.
        /// </summary>
        internal int PointId;
        
        internal double EastCoord;
        
        internal double NorthCoord;
        
        internal double HeightCoord;
        
        internal double ChainageCoord;
        
        internal double OffsetCoord;
        
        /// <summary>
        /// Each constructor gives this a 17-byte array, one more than the 16 given in code_string's
        /// TShortStringAttribute. Code, Assign and LoadFromStream pass it to
        /// __n11de0bb93e63e39de11bec31 with a count of 16.
        /// </summary>
        internal Pas_DECL.code_string CodeData;
        
        /// <summary>
        /// Stored on the stream as a single byte; Initialise resets it to Geometry.
        /// </summary>
        internal BaseType.PtFileType DerivationType;
        
        internal byte RoadNo;
        
        /// <summary>
        /// Created in each constructor and freed in Dispose. Initialise and Assign reuse the same
        /// object rather than replacing it. After a load it is filled by ResolveReference, not by
        /// LoadFromStream.
        /// </summary>
        internal TDQMEntityListBase AttachedEntityList;
        
        /// <summary>
        /// The id may only be set while EntityIndex is 0. A non-zero index is formatted into the
        /// message passed to __na9e2653a6652c9751c5e0669 before PointId is stored below.
        /// </summary>
        internal void SetDbPtid([System.Runtime.InteropServices.InAttribute()] int Value)
        {
            if ((this.EntityIndex != 0)) {
                string Fmt = "EntityIndex is not 0 as expected, but %s";
                object[] Args = new object[1];
                Args[0] = Borland.Vcl.Units.SysUtils.IntToStr(this.EntityIndex);
                Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669(Borland.Vcl.Units.SysUtils.Format(Fmt, Args), "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 2913);
            }
            this.PointId = Value;
        }
        
        /// <summary>
        /// TDQMEntityListBase.SaveToStream writes this value as the type byte of each listed point,
        /// and the loaded key's What carries it back to read_entity. Saved data therefore depends
        /// on point_ety keeping its numeric value.
        /// </summary>
        protected internal override DQMtype.entity_type GetEntityType()
        {
            entity_type Result = DQMtype.entity_type.point_ety;
            return Result;
        }
        
        /// <summary>
        /// BrowsableAttribute(false) hides this and the other properties below from property
        /// browsers. Writes through DB_ptid always reach the EntityIndex check in SetDbPtid.
        /// </summary>
        [BrowsableAttribute(false)]
        public int DB_ptid
        {
            get
            {
                int Result = this.PointId;
                return Result;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetDbPtid(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public BaseType.PtFileType Derivation
        {
            get
            {
                BaseType.PtFileType Result = this.DerivationType;
                return Result;
            }
            set
            {
                BaseType.PtFileType NewDerivation;
                NewDerivation = value;
                this.DerivationType = NewDerivation;
            }
        }
        
        [BrowsableAttribute(false)]
        public byte Road_number
        {
            get
            {
                byte Result = this.RoadNo;
                return Result;
            }
            set
            {
                this.RoadNo = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public Pas_DECL.code_string Code
        {
            get
            {
                // Result starts with a fresh 17-byte array of its own. __n11de0bb93e63e39de11bec31
                // is then called with CodeData's array and 16, so the caller is not handed
                // CodeData.Data itself.
                Pas_DECL.code_string Result;
                Result.Data = new byte[17];
                Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref Result.Data, this.CodeData.Data, 16);
                return Result;
            }
            set
            {
                Pas_DECL.code_string NewCode;
                NewCode = value;
                // The incoming array is cloned first, so the call below works from a private copy
                // rather than the array the caller still holds.
                NewCode.Data = (byte[])NewCode.Data.Clone();
                Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref this.CodeData.Data, NewCode.Data, 16);
            }
        }
        
        [BrowsableAttribute(false)]
        public double East
        {
            get
            {
                double Result = this.EastCoord;
                return Result;
            }
            set
            {
                this.EastCoord = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public double North
        {
            get
            {
                double Result = this.NorthCoord;
                return Result;
            }
            set
            {
                this.NorthCoord = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public double Height
        {
            get
            {
                double Result = this.HeightCoord;
                return Result;
            }
            set
            {
                this.HeightCoord = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public double Chainage
        {
            get
            {
                double Result = this.ChainageCoord;
                return Result;
            }
            set
            {
                this.ChainageCoord = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public double Offset
        {
            get
            {
                double Result = this.OffsetCoord;
                return Result;
            }
            set
            {
                this.OffsetCoord = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public TDQMEntityListBase AttachedList
        {
            get
            {
                TDQMEntityListBase Result = this.AttachedEntityList;
                return Result;
            }
        }
        
        /// <summary>
        /// Maps an axis value to its backing field by switch. An axis outside the five cases yields
        /// nullreal, the same value Initialise uses for an unset coordinate, after a message is
        /// passed to __na9e2653a6652c9751c5e0669.
        /// </summary>
        public double GetCoord(DQMtype.axis_var_type Axis)
        {
            double Result;
            switch (Axis) {
                case axis_var_type.east_:
                    Result = this.EastCoord;
                    break;
                case axis_var_type.north_:
                    Result = this.NorthCoord;
                    break;
                case axis_var_type.height_:
                    Result = this.HeightCoord;
                    break;
                case axis_var_type.chainage_:
                    Result = this.ChainageCoord;
                    break;
                case axis_var_type.offset_:
                    Result = this.OffsetCoord;
                    break;
                default:
                    Result = Pas_DECL.Units.Pas_DECL.nullreal;
                    Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Invalid Axis type in GetCoord", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 2746);
                    break;
            }
            return Result;
        }
        
        /// <summary>
        /// Goes through the public properties rather than the fields. Those setters only store the
        /// value, so the effect equals assigning the field. An unknown axis stores nothing and only
        /// reaches the message call.
        /// </summary>
        public void SetCoord(DQMtype.axis_var_type Axis, double Value)
        {
            switch (Axis) {
                case axis_var_type.east_:
                    this.East = Value;
                    break;
                case axis_var_type.north_:
                    this.North = Value;
                    break;
                case axis_var_type.height_:
                    this.Height = Value;
                    break;
                case axis_var_type.chainage_:
                    this.Chainage = Value;
                    break;
                case axis_var_type.offset_:
                    this.Offset = Value;
                    break;
                default:
                    Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Invalid Axis type in SetCoord", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 2907);
                    break;
            }
        }
        
        /// <summary>
        /// IndexerNameAttribute names this indexer Coord instead of the default Item for other .NET
        /// languages. point[axis_var_type.height_] reads the same field as
        /// GetCoord(axis_var_type.height_).
        /// </summary>
        [IndexerNameAttribute("Coord")]
        [Browsable(false)]
        public double this[DQMtype.axis_var_type Axis] {
            get {
                double Result = this.GetCoord(Axis);
                return Result;
            }
            set {
                this.SetCoord(Axis, value);
            }
        }
        
        /// <summary>
        /// Allocates the code array and the attached list. Initialise writes CodeData.Data[0] and
        /// Assign uses both, and neither creates them, so a point must come from one of the
        /// constructors first.
        /// </summary>
        public TDQMPointEty()
        {
            this.CodeData.Data = new byte[17];
            this.AttachedEntityList = new TDQMEntityListBase();
        }
        
        /// <summary>
        /// Disposed_ makes a repeated call do nothing, so the attached list is freed only once. The
        /// list is freed before base.Dispose runs.
        /// </summary>
        public override void Dispose()
        {
            if ((!this.Disposed_)) {
                this.AttachedEntityList.Free();
                base.Dispose();
                this.Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Returns the point to its empty state: id 0, Geometry derivation, road 0, every
        /// coordinate nullreal and no attachments. base.Initialise runs first so inherited state is
        /// reset before the point fields.
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();
            this.PointId = 0;
            this.DerivationType = BaseType.PtFileType.Geometry;
            this.RoadNo = 0;
            // Only byte 0 is cleared. In the short-string layout that TShortStringAttribute marks,
            // byte 0 holds the length, so the code reads as empty while bytes 1 to 16 keep their
            // old contents.
            this.CodeData.Data[0] = 0;
            this.EastCoord = Pas_DECL.Units.Pas_DECL.nullreal;
            this.NorthCoord = Pas_DECL.Units.Pas_DECL.nullreal;
            this.HeightCoord = Pas_DECL.Units.Pas_DECL.nullreal;
            this.ChainageCoord = Pas_DECL.Units.Pas_DECL.nullreal;
            this.OffsetCoord = Pas_DECL.Units.Pas_DECL.nullreal;
            // The list is emptied in place, so the object created by the constructor stays the one
            // Dispose later frees.
            if ((this.AttachedEntityList != null)) {
                this.AttachedEntityList.Clear();
            }
        }
        
        /// <summary>
        /// Source must be a TDQMPointEty, because the as cast below yields null for any other type.
        /// base.Assign copies the inherited state before the point's own fields are copied.
        /// </summary>
        public override void Assign(DQMtype.TDQMEntityBase Source)
        {
            if ((!(Source is TDQMPointEty))) {
                Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 2698);
            }
            TDQMPointEty SourcePoint = Source as TDQMPointEty;
            base.Assign(Source);
            this.PointId = SourcePoint.PointId;
            this.DerivationType = SourcePoint.DerivationType;
            this.RoadNo = SourcePoint.RoadNo;
            Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref this.CodeData.Data, SourcePoint.CodeData.Data, 16);
            this.EastCoord = SourcePoint.EastCoord;
            this.NorthCoord = SourcePoint.NorthCoord;
            this.HeightCoord = SourcePoint.HeightCoord;
            this.ChainageCoord = SourcePoint.ChainageCoord;
            this.OffsetCoord = SourcePoint.OffsetCoord;
            // laCopy makes this list hold the same entity references as the source list. The two
            // points then share their attached entities rather than each owning copies.
            this.AttachedEntityList.Assign(SourcePoint.AttachedList, Borland.Vcl.TListAssignOp.laCopy, null);
        }
        
        /// <summary>
        /// After the base data this writes a 4-byte PointId, a 1-byte derivation, a 1-byte road
        /// number, the code as a wide string and a flag byte. Then comes one 8-byte double per set
        /// coordinate in east, north, height, chainage, offset order, then the attached list. The
        /// result is true whenever the method reaches its end.
        /// </summary>
        public override bool SaveToStream(Borland.Vcl.TStream Stream)
        {
            base.SaveToStream(Stream);
            byte Flags;
            int IdValue = this.PointId;
            Stream.Write(IdValue, 4);
            // The enum is narrowed to one byte, and LoadFromStream casts that byte straight back.
            // Only derivation values from 0 to 255 come back unchanged.
            byte DerivationByte = ((byte)(sbyte)((byte)this.DerivationType));
            Stream.Write(DerivationByte, 1);
            byte RoadByte = this.RoadNo;
            Stream.Write(RoadByte, 1);
            // The code is written through __n433a4fb8f6cf7cb9320e9275, the same call
            // code_string.ToString uses on its Data.
            StreamUtils.Units.StreamUtils.WriteWideStringToStream(Stream, Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(this.CodeData.Data));
            // Each bit marks a coordinate that differs from nullreal: 1 east, 2 north, 4 height, 8
            // chainage, 16 offset. For example, with east and height set and the rest unset, Flags
            // = 1 | 4 = 5, and 16 bytes of doubles follow instead of 40.
            Flags = 0;
            if ((this.EastCoord != Pas_DECL.Units.Pas_DECL.nullreal)) {
                Flags = ((byte)(Flags | 1));
            }
            if ((this.NorthCoord != Pas_DECL.Units.Pas_DECL.nullreal)) {
                Flags = ((byte)(Flags | 2));
            }
            if ((this.HeightCoord != Pas_DECL.Units.Pas_DECL.nullreal)) {
                Flags = ((byte)(Flags | 4));
            }
            if ((this.ChainageCoord != Pas_DECL.Units.Pas_DECL.nullreal)) {
                Flags = ((byte)(Flags | 8));
            }
            if ((this.OffsetCoord != Pas_DECL.Units.Pas_DECL.nullreal)) {
                Flags = ((byte)(Flags | 16));
            }
            Stream.Write(Flags, 1);
            bool Result;
            // Values go out in bit order. LoadFromStream tests the same bits in the same order, so
            // each double lands in the matching field.
            if (((Flags & 1) 
                        != 0)) {
                double EastValue = this.EastCoord;
                Stream.Write(EastValue, 8);
            }
            if (((Flags & 2) 
                        != 0)) {
                double NorthValue = this.NorthCoord;
                Stream.Write(NorthValue, 8);
            }
            if (((Flags & 4) 
                        != 0)) {
                double HeightValue = this.HeightCoord;
                Stream.Write(HeightValue, 8);
            }
            if (((Flags & 8) 
                        != 0)) {
                double ChainageValue = this.ChainageCoord;
                Stream.Write(ChainageValue, 8);
            }
            if (((Flags & 16) 
                        != 0)) {
                double OffsetValue = this.OffsetCoord;
                Stream.Write(OffsetValue, 8);
            }
            // Only type and index pairs are written for attachments, not the entities themselves.
            // On load each pair is looked up through the manager's read_entity, so the target
            // entities must be loadable there under the same EntityIndex.
            this.AttachedEntityList.SaveToStream(Stream);
            Result = true;
            return Result;
        }
        
        /// <summary>
        /// Mirrors SaveToStream field by field. If base.LoadFromStream fails, nothing more is read
        /// and false is returned. A short read throws EStreamError with the number of missing
        /// bytes: reading 3 of the 4 id bytes reports 4 - 3 = 1.
        /// </summary>
        public override bool LoadFromStream(Borland.Vcl.TStream Stream, object EntityManager)
        {
            int BytesRead;
            bool Result = false;
            TDQMEntityKeyList ResolutionList;
            int IdValue = 0;
            byte DerivationValue = 0;
            byte RoadValue = 0;
            byte Flags = 0;
            double EastValue = 0;
            double NorthValue = 0;
            double HeightValue = 0;
            double ChainageValue = 0;
            double OffsetValue = 0;
            if (base.LoadFromStream(Stream, EntityManager)) {
                BytesRead = Stream.Read(ref IdValue, 4);
                if ((BytesRead < 4)) {
                    throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                4 - BytesRead});
                }
                this.PointId = IdValue;
                BytesRead = Stream.Read(ref DerivationValue, 1);
                if ((BytesRead < 1)) {
                    throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                1 - BytesRead});
                }
                this.DerivationType = ((BaseType.PtFileType)DerivationValue);
                BytesRead = Stream.Read(ref RoadValue, 1);
                if ((BytesRead < 1)) {
                    throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                1 - BytesRead});
                }
                this.RoadNo = RoadValue;
                byte[] CodeBuffer = new byte[256];
                // The wide string read here goes to __nf957b88e6f47dace8bdf982e with a 256-byte
                // buffer and a limit of 255. That buffer is then handed on with 16, the
                // code_string width, into CodeData.
                Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref CodeBuffer, 255, StreamUtils.Units.StreamUtils.ReadWideStringFromStream(Stream));
                Borland.Delphi.Units.System.__n11de0bb93e63e39de11bec31(ref this.CodeData.Data, CodeBuffer, 16);
                BytesRead = Stream.Read(ref Flags, 1);
                if ((BytesRead < 1)) {
                    throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                1 - BytesRead});
                }
                // A coordinate whose bit is clear is not assigned and keeps the value it had
                // before the call. Loading into a point fresh from Initialise leaves such
                // coordinates at nullreal.
                if (((Flags & 1) 
                            != 0)) {
                    BytesRead = Stream.Read(ref EastValue, 8);
                    if ((BytesRead < 8)) {
                        throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                    8 - BytesRead});
                    }
                    this.EastCoord = EastValue;
                }
                if (((Flags & 2) 
                            != 0)) {
                    BytesRead = Stream.Read(ref NorthValue, 8);
                    if ((BytesRead < 8)) {
                        throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                    8 - BytesRead});
                    }
                    this.NorthCoord = NorthValue;
                }
                if (((Flags & 4) 
                            != 0)) {
                    BytesRead = Stream.Read(ref HeightValue, 8);
                    if ((BytesRead < 8)) {
                        throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                    8 - BytesRead});
                    }
                    this.HeightCoord = HeightValue;
                }
                if (((Flags & 8) 
                            != 0)) {
                    BytesRead = Stream.Read(ref ChainageValue, 8);
                    if ((BytesRead < 8)) {
                        throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                    8 - BytesRead});
                    }
                    this.ChainageCoord = ChainageValue;
                }
                if (((Flags & 16) 
                            != 0)) {
                    BytesRead = Stream.Read(ref OffsetValue, 8);
                    if ((BytesRead < 8)) {
                        throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                    8 - BytesRead});
                    }
                    this.OffsetCoord = OffsetValue;
                }
                // The as cast yields null unless EntityManager is a TEntityManagerBase, and the
                // member access then throws NullReferenceException. The returned key list is tied
                // to this point and klpPointAttachmentList, so its ResolveReferences later calls
                // back into this point's ResolveReference.
                ResolutionList = (EntityManager as DQMOBase.TEntityManagerBase).EntitiesToResolve.AddNew(this, DQMtype.TEntityKeyListPurpose.klpPointAttachmentList);
                // This fills ResolutionList with keys, not AttachedEntityList with entities. The
                // attached list is left as it was until those keys are resolved.
                this.AttachedEntityList.LoadFromStream(Stream, ResolutionList);
                Result = true;
            }
            return Result;
        }
        
        /// <summary>
        /// Narrows the result of base.Clone to this type. The cast throws InvalidCastException if
        /// the base returns an object of another type.
        /// </summary>
        public DQMtype.TDQMPointEty Clone()
        {
            TDQMPointEty Result = ((DQMtype.TDQMPointEty)(base.Clone()));
            return Result;
        }
        
        /// <summary>
        /// Handles one key passed back by TDQMEntityKeyList.ResolveReferences, after the base
        /// handling. Only klpPointAttachmentList is acted on: the entity named by the key's What
        /// and Index is read through the manager and appended. TDQMEntityListBase.Add checks
        /// IndexOf first, so a key naming an entity already in the list reaches its duplicate
        /// message.
        /// </summary>
        public override void ResolveReference([System.Runtime.InteropServices.InAttribute()] DQMtype.TDQMEntityKey Reference, [System.Runtime.InteropServices.InAttribute()] DQMtype.TEntityKeyListPurpose Purpose, [System.Runtime.InteropServices.InAttribute()] object EntityManager)
        {
            base.ResolveReference(Reference, Purpose, EntityManager);
            if ((Purpose != DQMtype.TEntityKeyListPurpose.klpPointAttachmentList)) {
                Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 2834);
            }
            if ((Purpose == DQMtype.TEntityKeyListPurpose.klpPointAttachmentList)) {
                this.AttachedEntityList.Add((EntityManager as DQMOBase.TEntityManagerBase).read_entity(Reference.What, Reference.Index));
                // Last() is the entry just appended, so null here means read_entity returned no
                // entity for this key.
                if ((this.AttachedEntityList.Last() == null)) {
                    Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 2840);
                }
            }
        }
        
        /// <summary>
        /// Initializes static fields.
        /// </summary>
        static TDQMPointEty()
        {
            // Forces the class constructor of DQMtype.Units.DQMtype to run before this type is
            // first used. Whatever that constructor sets up is therefore in place first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMtype.Units.DQMtype).TypeHandle);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TDQMPointEty"/> class.
        /// </summary>
        public TDQMPointEty(object AOwner)
            : base(AOwner)
        {
            // This constructor creates AttachedEntityList after the base constructor has run.
            this.CodeData.Data = new byte[17];
            this.AttachedEntityList = new TDQMEntityListBase();
        }
    }
}

/// <summary>
/// Unit Globals.
/// </summary>
[global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size=1, Pack=1)]
internal struct LibraryId
{

    internal static global::System.Guid LibraryGuid;

    /// <summary>
    /// Reading LibraryGuid triggers this constructor. It runs the DQMtype.Units.DQMtype class
    /// constructor before assigning the field.
    /// </summary>
    static LibraryId()
    {
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DQMtype.Units.DQMtype).TypeHandle);
        LibraryGuid = new global::System.Guid("{92DDFC96-B3E8-4A23-901E-59A32D66056C}");
    }
}

namespace Pas_DECL {
    
    /// <summary>
    /// Value wrapper around the byte array behind a point code, with TShortStringAttribute
    /// recording a length of 16. A default instance has Data null, so TDQMPointEty allocates the
    /// array in its constructors before using it.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Auto)]
    [Borland.Delphi.TUnitNameAttribute("Pas_DECL")]
    [Borland.Delphi.TShortStringAttribute(((byte)(16)))]
    public struct code_string : System.IFormattable
    {
        
        public byte[] Data;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="code_string"/> struct.
        /// </summary>
        /// <param name="Value">The value.</param>
        public code_string(byte[] Value)
        {
            this.Data = Value;
        }
        
        /// <summary>
        /// Implicit conversion operator from a byte array to <see cref="code_string"/>.
        /// </summary>
        /// <param name="Value">The value to convert.</param>
        /// <returns>The converted value.</returns>
        public static implicit operator code_string(byte[] Value)
        {
            // Both implicit conversions share the array rather than copying it, so a change made
            // through one view shows in the other. TDQMPointEty.Code's setter clones the array
            // before use.
            Pas_DECL.code_string Result;
            Result.Data = Value;
            return Result;
        }
        
        /// <summary>
        /// Implicit conversion operator from <see cref="code_string"/> to a byte array.
        /// </summary>
        /// <param name="Value">The value to convert.</param>
        /// <returns>The converted value.</returns>
        public static implicit operator byte[](Pas_DECL.code_string Value)
        {
            byte[] Result = Value.Data;
            return Result;
        }

        /// <summary>
        /// Converts this value to a <see cref="System.String"/> that represents the current object.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents the current object.</returns>
        public override string ToString()
        {
            // Uses __n433a4fb8f6cf7cb9320e9275, the same call TDQMPointEty.SaveToStream uses to
            // produce the code string it writes.
            string Result = Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(this.Data);
            return Result;
        }

        /// <summary>
        /// Formats the value of the current instance using the specified format.
        /// </summary>
        /// <param name="AFormat">The format to use.</param>
        /// <param name="AProvider">The provider to use to format the value.</param>
        /// <returns>The value of the current instance in the specified format.</returns>
        public string ToString(string AFormat, System.IFormatProvider AProvider)
        {
            // Hands Data, the format and the provider to __nfec5edf5bb838e1b1db4365e, which
            // satisfies IFormattable for string formatting.
            string Result = Borland.Delphi.Units.System.__nfec5edf5bb838e1b1db4365e(this.Data, AFormat, AProvider);
            return Result;
        }
    }
}

namespace DQMtype {
    
    /// <summary>
    /// A TList of entity references used for point attachments. Add refuses duplicates, SetItem
    /// refuses null, and Remove requires a present, non-null item. The stream methods move only
    /// type and index pairs.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("DQMtype")]
    public class TDQMEntityListBase : Borland.Vcl.TList
    {
        
        internal DQMtype.TDQMEntityBase GetItem(int Index)
        {
            // Uses as, so a stored item that is not a TDQMEntityBase comes back as null instead of
            // throwing.
            TDQMEntityBase Result = Get(Index) as TDQMEntityBase;
            return Result;
        }
        
        internal void SetItem(int Index, [System.Runtime.InteropServices.InAttribute()] DQMtype.TDQMEntityBase Item)
        {
            if ((Item == null)) {
                Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 4230);
            }
            this.Put(Index, Item);
        }
        
        [IndexerNameAttribute("Items")]
        [Browsable(false)]
        public DQMtype.TDQMEntityBase this[int Index] {
            get {
                TDQMEntityBase Result = this.GetItem(Index);
                return Result;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set {
                this.SetItem(Index, value);
            }
        }
        
        /// <summary>
        /// Writes a 4-byte count, then 5 bytes per item: the type byte from GetEntityType and the
        /// 4-byte EntityIndex. Two attached points give 4 + 2 * 5 = 14 bytes, and an empty list
        /// writes only the count 0. A null item throws at the GetEntityType call.
        /// </summary>
        public bool SaveToStream([System.Runtime.InteropServices.InAttribute()] Borland.Vcl.TStream Stream)
        {
            int Index;
            int Limit;
            byte TypeByte;
            int EntityIndexValue;
            bool Result = true;
            int CountValue = this.Count;
            Stream.Write(CountValue, 4);
            int First = 0;
            // Limit is raised one past the last index so the do-while runs exactly Count times.
            // The guard skips the loop when Count is 0, where a do-while would otherwise run once.
            Limit = this.Count - 1;
            Index = First;
            if ((Limit >= Index)) {
                Limit++;
                do {
                    TypeByte = ((byte)(sbyte)((byte)this[Index].GetEntityType()));
                    Stream.Write(TypeByte, 1);
                    EntityIndexValue = this[Index].EntityIndex;
                    Stream.Write(EntityIndexValue, 4);
                    Index++;
                } while ((Index != Limit));
            }
            return Result;
        }
        
        /// <summary>
        /// Reads the layout SaveToStream wrote but adds nothing to this list; each pair becomes a
        /// key in EntityResolutionList. Capacity is raised to the stored count ahead of the later
        /// adds. A count of 0 or below skips the loop and leaves Capacity unchanged.
        /// </summary>
        public bool LoadFromStream([System.Runtime.InteropServices.InAttribute()] Borland.Vcl.TStream Stream, [System.Runtime.InteropServices.InAttribute()] DQMtype.TDQMEntityKeyList EntityResolutionList)
        {
            int BytesRead;
            DQMtype.entity_type What;
            bool Result = true;
            int Remaining;
            int ItemCount;
            int EntityIndexValue;
            int CountValue = 0;
            byte TypeValue = 0;
            int IndexValue = 0;
            BytesRead = Stream.Read(ref CountValue, 4);
            if ((BytesRead < 4)) {
                throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                            4 - BytesRead});
            }
            ItemCount = CountValue;
            if ((ItemCount > this.Capacity)) {
                this.Capacity = ItemCount;
            }
            Remaining = ItemCount;
            if ((ItemCount >= 1)) {
                do {
                    BytesRead = Stream.Read(ref TypeValue, 1);
                    if ((BytesRead < 1)) {
                        throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                    1 - BytesRead});
                    }
                    // The byte is cast straight to entity_type with no range check.
                    What = ((DQMtype.entity_type)TypeValue);
                    BytesRead = Stream.Read(ref IndexValue, 4);
                    if ((BytesRead < 4)) {
                        throw Borland.Vcl.EStreamError.CreateFmt(Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[] {
                                    4 - BytesRead});
                    }
                    EntityIndexValue = IndexValue;
                    EntityResolutionList.AddNew(What, EntityIndexValue);
                    Remaining--;
                } while ((Remaining != 0));
            }
            return Result;
        }
        
        /// <summary>
        /// Scans with IndexOf before adding, so each call takes time linear in Count. A duplicate
        /// item reaches the "already exists" message before base.Add runs.
        /// </summary>
        public int Add(object Item)
        {
            if ((this.IndexOf(Item) != -1)) {
                Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Entity already exists in list", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 4191);
            }
            int Result = base.Add(Item);
            return Result;
        }
        
        /// <summary>
        /// Checks null first and then presence, both before base.Remove runs.
        /// </summary>
        public int Remove(object Item)
        {
            if ((Item == null)) {
                Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Can\'t remove non-existent entity (nil) from list", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 4236);
            }
            if ((this.IndexOf(Item) == -1)) {
                Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Entity does not exist in list", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\DQMtype.pas", 4237);
            }
            int Result = base.Remove(Item);
            return Result;
        }
        
        /// <summary>
        /// Initializes static fields.
        /// </summary>
        static TDQMEntityListBase()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMtype.Units.DQMtype).TypeHandle);
        }

        public TDQMEntityListBase()
        {
        }
    }

    /// <summary>
    /// Gathers keys read during loading for one entity, Reference, and one Purpose.
    /// ResolveReferences hands them back to that entity one by one.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("DQMtype")]
    public class TDQMEntityKeyList : Borland.Vcl.TObjectList
    {

        public DQMtype.TDQMEntityBase Reference;

        public DQMtype.TEntityKeyListPurpose Purpose;

        internal DQMtype.TDQMEntityKey GetKey(int Index)
        {
            // Uses as, so an item that is not a TDQMEntityKey comes back as null.
            TDQMEntityKey Result = Get(Index) as TDQMEntityKey;
            return Result;
        }

        internal void SetKey(int Index, [System.Runtime.InteropServices.InAttribute()] DQMtype.TDQMEntityKey Key)
        {
            Put(Index, Key);
        }

        [IndexerNameAttribute("Items")]
        [Browsable(false)]
        public DQMtype.TDQMEntityKey this[int Index]
        {
            get
            {
                TDQMEntityKey Result = this.GetKey(Index);
                return Result;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetKey(Index, value);
            }
        }

        public TDQMEntityKeyList(DQMtype.TDQMEntityBase AReference, DQMtype.TEntityKeyListPurpose APurpose)
        {
            this.Reference = AReference;
            this.Purpose = APurpose;
        }

        /// <summary>
        /// Creates a key and appends it through the base Add. The key is returned, though
        /// TDQMEntityListBase.LoadFromStream ignores the result.
        /// </summary>
        public DQMtype.TDQMEntityKey AddNew(DQMtype.entity_type AWhat, int AIndex)
        {
            TDQMEntityKey Result = new TDQMEntityKey(AWhat, AIndex);
            base.Add(Result);
            return Result;
        }

        /// <summary>
        /// Passes each key in stored order to Reference.ResolveReference with this list's Purpose,
        /// then clears the list. For keys with indexes 7 and 9 there are two calls, 7 then 9, and a
        /// point's attached list gains those entities in that order. Clearing means a repeated call
        /// finds no keys.
        /// </summary>
        public void ResolveReferences([System.Runtime.InteropServices.InAttribute()] object EntityManager)
        {
            int Index;
            int First = 0;
            int Limit = this.Count - 1;
            Index = First;
            if ((Limit >= Index))
            {
                // Same loop shape as TDQMEntityListBase.SaveToStream: the loop runs Count times,
                // and an empty list goes straight to Clear.
                Limit++;
                do
                {
                    this.Reference.ResolveReference(this[Index], this.Purpose, EntityManager);
                    Index++;
                } while (Index != Limit);
            }
            Clear();
        }

        /// <summary>
        /// Initializes static fields.
        /// </summary>
        static TDQMEntityKeyList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMtype.Units.DQMtype).TypeHandle);
        }
    }

    [Borland.Delphi.TUnitNameAttribute("DQMtype")]
    public partial class TDQMEntityKey
    {

        /// <summary>
        /// Type read from the stream's type byte; ResolveReference passes it with Index to
        /// read_entity.
        /// </summary>
        public DQMtype.entity_type What;

        /// <summary>
        /// EntityIndex of the target entity, as written by TDQMEntityListBase.SaveToStream.
        /// </summary>
        public int Index;

        public TDQMEntityKey(DQMtype.entity_type AWhat, int AIndex)
            : base()
        {
            this.What = AWhat;
            this.Index = AIndex;
        }

        /// <summary>
        /// Free and the class-reference members below each pass this object, or the given
        /// ClassReference, straight to the matching TObjectHelper method.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
        public Borland.Delphi.ClassReference ClassType()
        {
            Borland.Delphi.ClassReference Result = TObjectHelper.ClassType(this);
            return Result;
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static string ClassName(ClassReference Self)
        {
            string Result = TObjectHelper.ClassName((Borland.Delphi.ClassReference)Self);
            return Result;
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static bool ClassNameIs(ClassReference Self, [System.Runtime.InteropServices.InAttribute()] string Name)
        {
            bool Result = TObjectHelper.ClassNameIs((Borland.Delphi.ClassReference)Self, Name);
            return Result;
        }

        [Borland.Delphi.TMethodAttribute(4)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
        public static Borland.Delphi.ClassReference ClassParent(ClassReference Self)
        {
            Borland.Delphi.ClassReference Result = TObjectHelper.ClassParent((Borland.Delphi.ClassReference)Self);
            return Result;
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static global::System.Type ClassInfo(ClassReference Self)
        {
            global::System.Type Result = TObjectHelper.ClassInfo((Borland.Delphi.ClassReference)Self);
            return Result;
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static bool InheritsFrom(ClassReference Self, Borland.Delphi.ClassReference AClass)
        {
            bool Result = TObjectHelper.InheritsFrom((Borland.Delphi.ClassReference)Self, AClass);
            return Result;
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static global::System.Reflection.MemberInfo MethodAddress(ClassReference Self, [System.Runtime.InteropServices.InAttribute()] string AName)
        {
            global::System.Reflection.MemberInfo Result = TObjectHelper.MethodAddress((Borland.Delphi.ClassReference)Self, AName);
            return Result;
        }

        [Borland.Delphi.TMethodAttribute(4)]
        public static string MethodName(ClassReference Self, global::System.Reflection.MemberInfo ACode)
        {
            string Result = TObjectHelper.MethodName((Borland.Delphi.ClassReference)Self, ACode);
            return Result;
        }

        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] string AName)
        {
            object Result = TObjectHelper.FieldAddress(this, AName);
            return Result;
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TDQMEntityKey()
        {
            // Runs the DQMtype.Units.DQMtype class constructor before this type is first used, as
            // the other static constructors here do.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DQMtype.Units.DQMtype).TypeHandle);
        }
    }
}

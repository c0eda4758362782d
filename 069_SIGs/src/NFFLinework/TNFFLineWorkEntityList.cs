/*
 * Holds an ordered list of linework entities and converts it to and from three forms: an indented
 * text dump, the NFF binary form, and a count-prefixed stream form. Each save or dump loops over
 * the entities and has each one write itself. Each load reads a type byte, creates the matching
 * entity from NFFLinework.EntityClassTable, has it read its own data, and appends it. The list can
 * also merge the bounding boxes of all its entities into one box.
 */
namespace NFFLinework {
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DCEMemory.Units;
    using EnhancedObjectList;
    using MapCtrlsDecls;
    using NFFControl.Units;
    using NFFLinework.Units;
    using NFFLineworkUtils.Units;
    using NFFTypes;
    using NFFUtils.Units;
    using Pas_DECL.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using BrimetoGDTIC.Units;

    [TUnitName("NFFLinework")]
    public partial class TNFFLineWorkEntityList : TEnhancedObjectList {
        /// <summary>
        /// Reports TNFFLineworkEntity's class as the type of object this list expects to hold.
        /// </summary>
        [return: TAliasType(typeof(Borland.Delphi.ClassReference))]
        protected internal override Borland.Delphi.ClassReference GetExpectedObjectType() {
            return TNFFLineworkEntity.EntityClass.Instance;
        }

        /// <summary>
        /// Casts with as, so a stored object that is not a TNFFLineworkEntity comes back as null
        /// instead of raising.
        /// </summary>
        protected internal TNFFLineworkEntity Get(int Index) {
            TNFFLineworkEntity entity = base.Get(Index) as TNFFLineworkEntity;
            return entity;
        }

        protected internal void Put(int Index, [In] TNFFLineworkEntity Value) {
            base.Put(Index, Value);
        }

        /// <summary>
        /// Typed indexer that sends reads through Get and writes through Put.
        /// </summary>
        [IndexerName("Items")]
        [Browsable(false)]
        public TNFFLineworkEntity this[int Index] {
            get {
                TNFFLineworkEntity entity = this.Get(Index);
                return entity;
            }
            [param: In]
            set {
                this.Put(Index, value);
            }
        }

        /// <summary>
        /// Like Get, this returns null when the first item is not a TNFFLineworkEntity.
        /// </summary>
        public TNFFLineworkEntity First() {
            TNFFLineworkEntity entity = base.First() as TNFFLineworkEntity;
            return entity;
        }

        public TNFFLineworkEntity Last() {
            TNFFLineworkEntity entity = base.Last() as TNFFLineworkEntity;
            return entity;
        }

        /// <summary>
        /// Writes a header line from the runtime class name and the entity count, such as
        /// "TNFFLineWorkEntityList; #=3", then has each entity dump itself one indent level deeper.
        /// </summary>
        public void DumpToText(TTextDumpStream Stream, [In] double OriginX, [In] double OriginY) {
            string className = TList.ClassName((TList.ListClassReference)(object)(Borland.Delphi.Units.System.GetClassReference(this) as ListInstance));
            Stream.WriteLine(SysUtils.Format("%s; #=%d", new object[] {
                        className,
                        this.Count()
                    }), false);
            Stream.Indent();
            try {
                int last = this.Count() - 1;
                for (int index = 0; index <= last; index++) {
                    this[index].DumpToText(Stream, OriginX, OriginY);
                }
            } finally {
                // Unindent sits in finally so the stream's indentation is restored even when an
                // entity's dump throws.
                Stream.Unindent();
            }
        }

        /// <summary>
        /// No count is written here, because the loader reads until StreamEnd or an end element;
        /// from file version 2 a one-byte trailer follows the entities.
        /// </summary>
        public void SaveToNFFStream(TStream Stream, [In] double OriginX, [In] double OriginY, TNFFFileVersion FileVersion) {
            int last = this.Count() - 1;
            for (int index = 0; index <= last; index++) {
                this[index].SaveToNFFStream(Stream, OriginX, OriginY, FileVersion);
            }
            if (((byte)FileVersion) >= 2) {
                byte endMarker = 8;
                Stream.Write(endMarker, 1);
            }
        }

        /// <summary>
        /// Reads entities until the stream position reaches StreamEnd or an end element is met; new
        /// entities are appended after whatever the list already holds.
        /// </summary>
        public void LoadFromNFFStream(TStream Stream, int StreamEnd, [In] double OriginX, [In] double OriginY, TNFFFileVersion FileVersion) {
            while (Stream.Position < StreamEnd) {
                try {
                    byte elementByte = 0;
                    int bytesRead = Stream.Read(ref elementByte, 1);
                    if (bytesRead < 1) {
                        throw EStreamError.CreateFmt(EStreamError.StreamErrorClass.Instance, "%d too few bytes read from stream", new object[] {
                                1 - bytesRead
                            });
                    }
                    TNFFLineWorkElementType elementType;
                    // From version 5 the whole byte is the element type; earlier versions keep the
                    // type in the low four bits and the flags in the high bits.
                    if (((byte)FileVersion) >= 5) {
                        elementType = (TNFFLineWorkElementType)elementByte;
                    } else {
                        // For example, an old-format byte of 163 (binary 10100011) gives type 3,
                        // and since bits 128 and 32 are set, flag4 and flag1 become true.
                        elementType = (TNFFLineWorkElementType)((byte)(elementByte & 15));
                    }
                    if (elementType == TNFFLineWorkElementType.kNFFLineworkEndElement) {
                        break;
                    }
                    bool flag4;
                    bool flag2;
                    bool flag1;
                    bool flag8;
                    // Version 5 and later store the flags in a separate byte at bits 1, 2, 4 and
                    // 8; older versions carry only three flags, taken from bits 32, 64 and 128 of
                    // the element byte, so flag8 is false for them.
                    if (((byte)FileVersion) >= 5) {
                        byte flagsByte = 0;
                        bytesRead = Stream.Read(ref flagsByte, 1);
                        if (bytesRead < 1) {
                            throw EStreamError.CreateFmt(EStreamError.StreamErrorClass.Instance, "%d too few bytes read from stream", new object[] {
                                    1 - bytesRead
                                });
                        }
                        flag4 = (flagsByte & 4) != 0;
                        flag2 = (flagsByte & 2) != 0;
                        flag1 = (flagsByte & 1) != 0;
                        flag8 = (flagsByte & 8) != 0;
                    } else {
                        flag4 = (elementByte & 128) != 0;
                        flag2 = (elementByte & 64) != 0;
                        flag1 = (elementByte & 32) != 0;
                        flag8 = false;
                    }
                    // The element type indexes EntityClassTable directly to pick the class to
                    // create; the flags are then ORed into HeaderFlags before the entity reads its
                    // body, and flag4 is also passed to the entity's loader.
                    TNFFLineworkEntity entity = NFFLinework.EntityClassTable[(byte)elementType].Create() as TNFFLineworkEntity;
                    if (flag4) {
                        entity.HeaderFlags = (byte)(entity.HeaderFlags | 4);
                    }
                    if (flag2) {
                        entity.HeaderFlags = (byte)(entity.HeaderFlags | 2);
                    }
                    if (flag1) {
                        entity.HeaderFlags = (byte)(entity.HeaderFlags | 1);
                    }
                    if (flag8) {
                        entity.HeaderFlags = (byte)(entity.HeaderFlags | 8);
                    }
                    entity.LoadFromNFFStream(Stream, OriginX, OriginY, flag4, FileVersion);
                    this.Add(entity);
                } catch (EAssertionFailed) {
                    throw;
                } catch (Exception) {
                    break;
                }
            }
        }

        /// <summary>
        /// Count-prefixed form: a four-byte entity count, then each entity's own data.
        /// </summary>
        public void SaveToStream(TStream Stream) {
            int count = this.Count();
            Stream.Write(count, 4);
            int last = this.Count() - 1;
            for (int index = 0; index <= last; index++) {
                this[index].SaveToStream(Stream);
            }
        }

        /// <summary>
        /// A short read of the four-byte count raises EStreamError; a count of zero or less loads
        /// nothing.
        /// </summary>
        public void LoadFromStream(TStream Stream) {
            int count = 0;
            int bytesRead = Stream.Read(ref count, 4);
            if (bytesRead < 4) {
                throw EStreamError.CreateFmt(EStreamError.StreamErrorClass.Instance, "%d too few bytes read from stream", new object[] {
                        4 - bytesRead
                    });
            }
            for (int index = 1; index <= count; index++) {
                try {
                    byte elementByte = 0;
                    bytesRead = Stream.Read(ref elementByte, 1);
                    if (bytesRead < 1) {
                        throw EStreamError.CreateFmt(EStreamError.StreamErrorClass.Instance, "%d too few bytes read from stream", new object[] {
                                1 - bytesRead
                            });
                    }
                    TNFFLineWorkElementType elementType = (TNFFLineWorkElementType)elementByte;
                    // An end element stops the loop even if fewer than count entities have been
                    // read.
                    if (elementType == TNFFLineWorkElementType.kNFFLineworkEndElement) {
                        break;
                    }
                    TNFFLineworkEntity entity = NFFLinework.EntityClassTable[(byte)elementType].Create() as TNFFLineworkEntity;
                    // The stream is stepped back one byte so the entity's own LoadFromStream reads
                    // the type byte itself.
                    Stream.Position = Stream.Position - 1;
                    entity.LoadFromStream(Stream);
                    this.Add(entity);
                } catch (EAssertionFailed) {
                    // As in LoadFromNFFStream, only assertion failures escape; other errors stop
                    // the loop and leave the entities loaded so far.
                    throw;
                } catch (Exception) {
                    break;
                }
            }
        }

        /// <summary>
        /// An empty list gives a box with all four coordinates set to nullreal; otherwise the box
        /// starts from the first entity and is widened by AddNFFBoundingBoxes with each later one.
        /// </summary>
        public TNFFBoundingBox BoundingBox() {
            TNFFBoundingBox box;
            if (this.Count() == 0) {
                box = NFFLinework.NFFBoundingBox(Pas_DECL.nullreal, Pas_DECL.nullreal, Pas_DECL.nullreal, Pas_DECL.nullreal);
            } else {
                box = this.First().BoundingBox();
                int last = this.Count() - 1;
                for (int index = 1; index <= last; index++) {
                    box = NFFLinework.AddNFFBoundingBoxes(box, this[index].BoundingBox());
                }
            }
            return box;
        }

        public TNFFLineWorkEntityList() {
        }

        /// <summary>
        /// AOwnsObjects is passed through to the base list.
        /// </summary>
        public TNFFLineWorkEntityList(bool AOwnsObjects) : 
                base(AOwnsObjects) {
        }
    }
}

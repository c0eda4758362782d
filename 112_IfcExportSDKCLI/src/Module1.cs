internal partial class Module1
{
    /// <summary>
    /// Returns a fixed element limit and never reads the allocator. The value is 2^61 − 1, the
    /// largest count whose size in 8-byte units still fits in 64 bits. ByteCount8 checks against
    /// the same bound, so any count up to this limit passes that check.
    /// </summary>
    internal static unsafe ulong MaxSize(NativeLayouts.ElementAllocator* allocator)
    {
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Reinterprets the block's address as an ElementIterator pointer without any offset.
    /// CopyLocaleRefs and ElementIteratorOf(LongBlock86*) use the same cast, so all three see the
    /// iterator at the block's start.
    /// </summary>
    internal static unsafe NativeLayouts.ElementIterator* GetElementIterator(NativeLayouts.LongBlock86* block)
    {
        return (NativeLayouts.ElementIterator*)block;
    }

    /// <summary>
    /// Passes first, last and destination to wow unchanged, with the block reinterpreted as an
    /// ElementIterator pointer. The tag argument is never read; it only selects this overload by
    /// its type.
    /// </summary>
    internal static unsafe void CopyLocaleRefs(NativeLayouts.LongBlock86* block, NativeLayouts.NativeLocaleRef* first, NativeLayouts.NativeLocaleRef* last, NativeLayouts.NativeLocaleRef* destination, NativeLayouts.AllocatorTag tag)
    {
        wow(first, last, destination, (NativeLayouts.ElementIterator*)block);
    }

    /// <summary>
    /// Returns a fixed limit of 2^59 − 1, the largest count whose size in 32-byte units fits in 64
    /// bits. It never reads the iterator, and it matches the bound in ByteCount32.
    /// </summary>
    internal static unsafe ulong MaxSize(NativeLayouts.ElementIterator* iterator)
    {
        return 576460752303423487uL;
    }

    /// <summary>
    /// Plain pointer reinterpretation at offset zero. Reading through the result reads the proxy's
    /// own leading bytes.
    /// </summary>
    internal static unsafe NativeLayouts.RangeCopyState* GetRangeCopyState(NativeLayouts.ContainerProxy* proxy)
    {
        return (NativeLayouts.RangeCopyState*)proxy;
    }

    /// <summary>
    /// Views the sequence handle's address as its allocator. Nothing is read or copied.
    /// </summary>
    internal static unsafe NativeLayouts.ElementAllocator* GetElementAllocator(NativeLayouts.SequenceHandle* sequence)
    {
        return (NativeLayouts.ElementAllocator*)sequence;
    }

    /// <summary>
    /// Same zero-offset cast as ElementIteratorOf(ContainerIteratorBase*). The two methods return
    /// identical pointers for the same input.
    /// </summary>
    internal static unsafe NativeLayouts.ElementIterator* GetElementIterator(NativeLayouts.ContainerIteratorBase* iteratorBase)
    {
        return (NativeLayouts.ElementIterator*)iteratorBase;
    }

    /// <summary>
    /// Each ToVoidPointer overload returns its argument's address unchanged, only with the type
    /// erased. Nothing is dereferenced, so a null input gives a null result.
    /// </summary>
    internal static unsafe void* ToVoidPointer(int* iterator)
    {
        return iterator;
    }

    internal static unsafe void* ToVoidPointer(double* iterator)
    {
        return iterator;
    }

    internal static unsafe void* ToVoidPointer(NativeLayouts.NativeLocaleRef* iterator)
    {
        return iterator;
    }

    /// <summary>
    /// The body is empty, so the elements from first to last are left as they are.
    /// </summary>
    internal static unsafe void DestroyRange(NativeLayouts.ElementPointerRange* first, NativeLayouts.ElementPointerRange* last)
    {
    }

    /// <summary>
    /// Dereferences once, returning the int pointer stored at iterator. The iterator itself must
    /// point to readable memory.
    /// </summary>
    internal static unsafe int* UnwrapIterator(int** iterator)
    {
        return *iterator;
    }

    /// <summary>
    /// Same single dereference as the int overload, applied to a stored double pointer.
    /// </summary>
    internal static unsafe double* UnwrapIterator(double** iterator)
    {
        return *iterator;
    }

    /// <summary>
    /// Converts a count of 8-byte items into bytes. Counts above 2^61 − 1 are sent to uif before
    /// the multiply. Example: count 3 gives 24; count 2^61 − 1 gives 2^64 − 8, the largest value
    /// this can return.
    /// </summary>
    internal static ulong ByteCount8(ulong count)
    {
        if (count > 2305843009213693951uL)
        {
            uif();
        }
        return count * 8uL;
    }

    /// <summary>
    /// Returns the NativeLocaleRef pointer stored at iterator; nothing else is read.
    /// </summary>
    internal static unsafe NativeLayouts.NativeLocaleRef* UnwrapIterator(NativeLayouts.NativeLocaleRef** iterator)
    {
        return *iterator;
    }

    /// <summary>
    /// Converts a count of 32-byte items into bytes, checking against 2^59 − 1 first. Example:
    /// count 2 gives 64; count 2^59 − 1 gives 2^64 − 32.
    /// </summary>
    internal static ulong ByteCount32(ulong count)
    {
        if (count > 576460752303423487uL)
        {
            uif();
        }
        return count * 32uL;
    }

    internal static unsafe void Destroy(NativeLayouts.UintRangeEraser* eraser)
    {
    }

    internal static unsafe void Destroy(NativeLayouts.UintRangeDestroyer* destroyer)
    {
    }

    internal static unsafe void Destroy(NativeLayouts.UintRangeFinalizer* finalizer)
    {
    }

    /// <summary>
    /// Calls wqq with the uint range, the destination and the block viewed as a UintAllocator. The
    /// five-argument overload makes the identical call and ignores its tag.
    /// </summary>
    internal static unsafe void CopyUints(NativeLayouts.LongBlock100* block, uint* first, uint* last, uint* destination)
    {
        wqq(first, last, destination, (NativeLayouts.UintAllocator*)block);
    }

    /// <summary>
    /// Allocates room for count uints. The allocator argument is never read; only the byte size
    /// picks the allocation path.
    /// </summary>
    internal static unsafe uint* AllocateUints(NativeLayouts.UintAllocator* allocator, ulong count)
    {
        // 2^62 − 1 is the largest count whose product with 4 still fits in a ulong. ByteCount4
        // uses the same bound.
        if (count > 4611686018427387903uL)
        {
            uif();
        }
        var byteCount = count * 4uL;
        void* memory;
        // Requests of 4096 bytes or more go to uig, and smaller non-zero ones go to
        // AllocateMemory. Example: 1024 uints is 4096 bytes, which goes to uig; 1023 uints is 4092
        // bytes, which goes to AllocateMemory.
        if (byteCount >= 4096uL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0uL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            // A zero count makes no allocation call and returns null. Callers asking for nothing
            // must accept a null pointer.
            memory = null;
        }
        return (uint*)memory;
    }

    /// <summary>
    /// Same call as the four-argument CopyUints; tag only distinguishes the overload and is not
    /// passed on.
    /// </summary>
    internal static unsafe void CopyUints(NativeLayouts.LongBlock100* block, uint* first, uint* last, uint* destination, NativeLayouts.AllocatorTag tag)
    {
        wqq(first, last, destination, (NativeLayouts.UintAllocator*)block);
    }

    /// <summary>
    /// Reads the first eight bytes of holder as a uint pointer and returns it. The holder must be
    /// non-null, because it is dereferenced without a check.
    /// </summary>
    internal static unsafe uint* GetHeldUints(NativeLayouts.UintPointerHolder* holder)
    {
        return *(uint**)(holder);
    }

    /// <summary>
    /// Identity: returns the same pointer, with no copy or move of the range it addresses.
    /// </summary>
    internal static unsafe NativeLayouts.ElementPointerRange* Forward(NativeLayouts.ElementPointerRange* argument)
    {
        return argument;
    }

    /// <summary>
    /// The UnwrapValue overloads behave like the UnwrapIterator ones: each reads and returns the
    /// pointer stored at value.
    /// </summary>
    internal static unsafe int* UnwrapValue(int** value)
    {
        return *value;
    }

    internal static unsafe double* UnwrapValue(double** value)
    {
        return *value;
    }

    /// <summary>
    /// Returns the pointer as is; a uint pointer needs no conversion to a raw address.
    /// </summary>
    internal static unsafe uint* Unfancy(uint* pointer)
    {
        return pointer;
    }

    internal static unsafe uint* UnwrapValue(uint** value)
    {
        return *value;
    }

    internal static unsafe uint* UnwrapIterator(uint** iterator)
    {
        return *iterator;
    }

    internal static unsafe uint* Forward(uint* argument)
    {
        return argument;
    }

    /// <summary>
    /// Copies the four bytes at value into pointer through int views. Every uint bit pattern
    /// survives unchanged. AssignUint and MoveConstructUint have the same body, so the source keeps
    /// its value after a "move". The allocator is not read.
    /// </summary>
    internal static unsafe void ConstructUint(NativeLayouts.UintAllocator* allocator, uint* pointer, uint* value)
    {
        *(int*)(pointer) = *(int*)(value);
    }

    /// <summary>
    /// ForwardSource, ForwardDestination and ForwardResult for uint pointers all return their
    /// argument unchanged.
    /// </summary>
    internal static unsafe uint* ForwardSource(uint* argument)
    {
        return argument;
    }

    internal static unsafe void* ToVoidPointer(uint* iterator)
    {
        return iterator;
    }

    internal static unsafe uint* ForwardDestination(uint* argument)
    {
        return argument;
    }

    /// <summary>
    /// Bitwise 4-byte copy, identical to ConstructUint. There is no difference here between
    /// assigning into a live slot and constructing into an empty one.
    /// </summary>
    internal static unsafe void AssignUint(NativeLayouts.UintAllocator* allocator, uint* pointer, uint* value)
    {
        *(int*)(pointer) = *(int*)(value);
    }

    /// <summary>
    /// Always returns null, whatever the iterator holds.
    /// </summary>
    internal static unsafe NativeLayouts._Container_base0* GetContainer(NativeLayouts._Iterator_base0* iterator)
    {
        return null;
    }

    /// <summary>
    /// Same bound as AllocateUints: counts up to 2^62 − 1 give at most 2^64 − 4 bytes. Example:
    /// count 5 gives 20.
    /// </summary>
    internal static ulong ByteCount4(ulong count)
    {
        if (count > 4611686018427387903uL)
        {
            uif();
        }
        return count * 4uL;
    }

    /// <summary>
    /// Each holder getter of this shape reads the pointer stored in the holder's first eight bytes
    /// and returns it. Nothing is copied or reference-counted, and the holder must be
    /// dereferenceable.
    /// </summary>
    internal static unsafe IfcExportSDK.IfcProperty* GetProperty(NativeLayouts.NativeBlock053* holder)
    {
        return *(IfcExportSDK.IfcProperty**)(holder);
    }

    /// <summary>
    /// Reads the stored IfcPhysicalQuantity pointer at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.IfcPhysicalQuantity* GetPhysicalQuantity(NativeLayouts.NativeBlock047* holder)
    {
        return *(IfcExportSDK.IfcPhysicalQuantity**)(holder);
    }

    /// <summary>
    /// Reads the stored IfcPropertySet pointer at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.IfcPropertySet* GetPropertySet(NativeLayouts.NativeBlock056* holder)
    {
        return *(IfcExportSDK.IfcPropertySet**)(holder);
    }

    /// <summary>
    /// Reads the stored IfcElementQuantity pointer at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.IfcElementQuantity* GetElementQuantity(NativeLayouts.NativeBlock026* holder)
    {
        return *(IfcExportSDK.IfcElementQuantity**)(holder);
    }

    internal static unsafe NativeLayouts.CharBuffer* Forward(NativeLayouts.CharBuffer* argument)
    {
        return argument;
    }

    /// <summary>
    /// Writes zero into the first eight bytes of storage only; any bytes past those keep their old
    /// contents. It returns the same pointer so the call can be used in an expression.
    /// </summary>
    internal static unsafe NativeLayouts.StringBuffer._Bxty* ClearStorage(NativeLayouts.StringBuffer._Bxty* storage)
    {
        *(long*)(storage) = 0L;

        return storage;
    }

    internal static unsafe NativeLayouts.CharBuffer* ForwardSource(NativeLayouts.CharBuffer* argument)
    {
        return argument;
    }

    /// <summary>
    /// Forward and ForwardSource for StringBuffer return the pointer they receive, with no copy of
    /// the buffer.
    /// </summary>
    internal static unsafe NativeLayouts.StringBuffer* Forward(NativeLayouts.StringBuffer* value)
    {
        return value;
    }

    internal static unsafe NativeLayouts.StringBuffer* ForwardSource(NativeLayouts.StringBuffer* value)
    {
        return value;
    }

    /// <summary>
    /// Returns the address of the char pointer slot, not the address of the characters it refers
    /// to.
    /// </summary>
    internal static unsafe void* ToVoidPointer(char** iterator)
    {
        return iterator;
    }

    internal static unsafe char** ForwardValue(char** value)
    {
        return value;
    }

    internal static unsafe char** Forward(char** argument)
    {
        return argument;
    }

    /// <summary>
    /// Copies the eight-byte pointer value from value into target. Afterwards both slots refer to
    /// the same characters; no character data is duplicated.
    /// </summary>
    internal static unsafe void AssignCharPointer(char** target, char** value)
    {
        *(void**)(target) = *(void**)(value);
    }

    /// <summary>
    /// The body is empty, so target is left untouched and source is not read.
    /// </summary>
    internal static unsafe void CopyLocaleRef(NativeLayouts.NativeLocaleRef* target, NativeLayouts.NativeLocaleRef* source)
    {
    }

    /// <summary>
    /// The body is empty: the iterator is not linked to container by this call.
    /// </summary>
    internal static unsafe void AdoptContainer(NativeLayouts._Iterator_base0* iterator, void* container)
    {
    }

    internal static unsafe void* DestroySelectType(IfcParser.IfcSelectType* selectType, uint flags)
    {
        agvw(selectType);
        if ((flags & 1u) != 0u)
        {
            @delete(selectType, 136uL);
        }
        return selectType;
    }

    internal static unsafe void DestroySelectType(NativeLayouts.WideAllocator* allocator, IfcParser.IfcSelectType* selectType)
    {
        agvw(selectType);
    }

    internal static unsafe IfcParser.IfcSelectType* Unfancy(IfcParser.IfcSelectType* pointer)
    {
        return pointer;
    }

    /// <summary>
    /// Zero-offset view of the source as a WideAllocator, the same cast pattern as
    /// GetWideAllocator(LongBlock82*).
    /// </summary>
    internal static unsafe NativeLayouts.WideAllocator* GetWideAllocator(NativeLayouts.SelectTypeSource* source)
    {
        return (NativeLayouts.WideAllocator*)source;
    }

    /// <summary>
    /// GetWideAllocator and WideAllocatorOf both return this same cast of a LongBlock82 pointer.
    /// </summary>
    internal static unsafe NativeLayouts.WideAllocator* GetWideAllocator(NativeLayouts.LongBlock82* block)
    {
        return (NativeLayouts.WideAllocator*)block;
    }

    /// <summary>
    /// Hands the block to wsp. ChunkHandleA's Destroy also reaches a wsp call, passing an address
    /// read from its handle.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.LongBlock82* block)
    {
        wsp(block);
    }

    internal static unsafe NativeLayouts.NativeLocaleRef* Unfancy(NativeLayouts.NativeLocaleRef* pointer)
    {
        return pointer;
    }

    /// <summary>
    /// Zero-offset cast, identical to GetElementIterator(ContainerIteratorBase*).
    /// </summary>
    internal static unsafe NativeLayouts.ElementIterator* ElementIteratorOf(NativeLayouts.ContainerIteratorBase* iteratorBase)
    {
        return (NativeLayouts.ElementIterator*)iteratorBase;
    }

    internal static unsafe NativeLayouts.ElementIterator* ElementIteratorOf(NativeLayouts.LongBlock86* block)
    {
        return (NativeLayouts.ElementIterator*)block;
    }

    /// <summary>
    /// Hands the block to wsx, the name ChunkHandleB's Destroy calls with the address it reads.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.LongBlock86* block)
    {
        wsx(block);
    }

    /// <summary>
    /// Returns where unchanged, with no allocation and no initialisation; size and tag are not
    /// read. The other PlacementNew overloads differ only in their tag type.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong size, void* where, q.__clr_placement_new_t tag)
    {
        return where;
    }

    /// <summary>
    /// Reads the IfcTendonAnchor pointer stored at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.Structural.IfcTendonAnchor* GetTendonAnchor(NativeLayouts.IfcTendonAnchorHolder* holder)
    {
        return *(IfcExportSDK.Structural.IfcTendonAnchor**)(holder);
    }

    /// <summary>
    /// Reads the IfcTendon pointer stored at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.Structural.IfcTendon* GetTendon(NativeLayouts.IfcTendonHolder* holder)
    {
        return *(IfcExportSDK.Structural.IfcTendon**)(holder);
    }

    /// <summary>
    /// Reads the IfcReinforcingMesh pointer stored at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.Structural.IfcReinforcingMesh* GetReinforcingMesh(NativeLayouts.IfcReinforcingMeshHolder* holder)
    {
        return *(IfcExportSDK.Structural.IfcReinforcingMesh**)(holder);
    }

    /// <summary>
    /// Reads the IfcReinforcingBar pointer stored at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.Structural.IfcReinforcingBar* GetReinforcingBar(NativeLayouts.IfcReinforcingBarHolder* holder)
    {
        return *(IfcExportSDK.Structural.IfcReinforcingBar**)(holder);
    }

    internal static unsafe NativeLayouts.NativeRecord058* Forward(NativeLayouts.NativeRecord058* argument)
    {
        return argument;
    }

    internal static unsafe NativeLayouts.NativeRecord057* Forward(NativeLayouts.NativeRecord057* argument)
    {
        return argument;
    }

    /// <summary>
    /// True when the first pointer-sized field of left is non-null; the second argument is never
    /// read. The U1 marshalling makes the result a single byte, 1 or 0, at the native boundary. The
    /// other HasValue overloads use the same test on their own record types.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasValue(NativeLayouts.NativeRecord058* left, void* unused)
    {
        return *(void**)(left) != null;
    }

    internal static unsafe IfcExportSDK.IfcProduct* Forward(IfcExportSDK.IfcProduct* argument)
    {
        return argument;
    }

    internal static unsafe IfcExportSDK.IfcProduct* ForwardValue(IfcExportSDK.IfcProduct* value)
    {
        return value;
    }

    /// <summary>
    /// Passes target first and source second to wus. The argument order decides which product is
    /// written.
    /// </summary>
    internal static unsafe void ConstructProduct(IfcExportSDK.IfcProduct* target, IfcExportSDK.IfcProduct* source)
    {
        wus(target, source);
    }

    /// <summary>
    /// Reads the handle's first eight bytes as an address. Zero skips the call entirely, and any
    /// other value goes to whw. The handle's field is left as it was.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.SizedBufferHandle* handle)
    {
        var buffer = (ulong)(*(long*)(handle));
        if (buffer != 0uL)
        {
            whw(buffer);
        }
    }

    /// <summary>
    /// Returns own and never reads other. Every SelectAllocator overload here follows this rule, so
    /// the result is always the first argument.
    /// </summary>
    internal static unsafe NativeLayouts.UintAllocator* SelectAllocator(NativeLayouts.UintAllocator* own, NativeLayouts.UintAllocator* other)
    {
        return own;
    }

    internal static unsafe void* ToVoidPointer(IfcExportSDK.IfcProduct* iterator)
    {
        return iterator;
    }

    /// <summary>
    /// Unlike CopyUints, this returns what wvl gives back for the uint range, with the block viewed
    /// as a UintAllocator.
    /// </summary>
    internal static unsafe uint* MoveUints(NativeLayouts.LongBlock100* block, uint* first, uint* last, uint* destination)
    {
        return wvl(first, last, destination, (NativeLayouts.UintAllocator*)block);
    }

    internal static unsafe NativeLayouts.UintAllocator* Forward(NativeLayouts.UintAllocator* argument)
    {
        return argument;
    }

    internal static unsafe uint* ForwardResult(uint* argument)
    {
        return argument;
    }

    /// <summary>
    /// Same four-byte copy as ConstructUint, so the source slot keeps its value.
    /// </summary>
    internal static unsafe void MoveConstructUint(NativeLayouts.UintAllocator* allocator, uint* pointer, uint* value)
    {
        *(int*)(pointer) = *(int*)(value);
    }

    /// <summary>
    /// Always returns null, whatever the counter and type are.
    /// </summary>
    internal static unsafe void* GetDeleter(NativeLayouts._Ref_count_base* counter, type_info* type)
    {
        return null;
    }

    internal static unsafe NativeLayouts.CharBuffer* SelectAllocator(NativeLayouts.CharBuffer* own, NativeLayouts.CharBuffer* other)
    {
        return own;
    }

    /// <summary>
    /// Fixed limit of 2^63 − 1, the same bound AllocateChars and ByteCount2 check before doubling a
    /// count. The buffer is not read.
    /// </summary>
    internal static unsafe ulong MaxSize(NativeLayouts.CharBuffer* buffer)
    {
        return 9223372036854775807uL;
    }

    internal static unsafe NativeLayouts.CharBuffer* GetCharBuffer(NativeLayouts.CharIteratorBase* iteratorBase)
    {
        return (NativeLayouts.CharBuffer*)iteratorBase;
    }

    /// <summary>
    /// Reinterprets a NativeLocaleRef address as a CharBuffer at offset zero.
    /// </summary>
    internal static unsafe NativeLayouts.CharBuffer* GetCharBuffer(NativeLayouts.NativeLocaleRef* localeRef)
    {
        return (NativeLayouts.CharBuffer*)localeRef;
    }

    /// <summary>
    /// Returns a pointer to the larger value, not a copy of it. On a tie it returns left. Example:
    /// 3 and 7 return right; 5 and 5 return left. The result aliases one of the inputs.
    /// </summary>
    internal static unsafe ulong* MaxOf(ulong* left, ulong* right)
    {
        return *left < *right ? right : left;
    }

    /// <summary>
    /// Fixed value one less than the CharBuffer limit; the argument is not read.
    /// </summary>
    internal static unsafe ulong MaxSize(NativeLayouts.NativeLocaleRef* localeRef)
    {
        return 9223372036854775806uL;
    }

    /// <summary>
    /// Converts a count of two-byte items into bytes after checking the 2^63 − 1 bound. Example:
    /// count 10 gives 20.
    /// </summary>
    internal static ulong ByteCount2(ulong count)
    {
        if (count > 9223372036854775807uL)
        {
            uif();
        }
        return count * 2uL;
    }

    /// <summary>
    /// Allocates count UTF-16 chars of two bytes each, using the same size split as AllocateUints.
    /// Example: 2048 chars is 4096 bytes, which goes to uig; 2047 chars is 4094 bytes, which goes
    /// to AllocateMemory; 0 chars gives null with no call. The buffer argument is not read.
    /// </summary>
    internal static unsafe char* AllocateChars(NativeLayouts.CharBuffer* buffer, ulong count)
    {
        if (count > 9223372036854775807uL)
        {
            uif();
        }
        var byteCount = count * 2uL;
        void* memory;
        if (byteCount >= 4096uL)
        {
            memory = uig(byteCount);
        }
        else if (byteCount != 0uL)
        {
            memory = AllocateMemory(byteCount);
        }
        else
        {
            memory = null;
        }
        return (char*)memory;
    }

    internal static unsafe char** ForwardSource(char** argument)
    {
        return argument;
    }

    /// <summary>
    /// Copies the stored pointer value, like AssignCharPointer. Both slots end up referring to the
    /// same characters.
    /// </summary>
    internal static unsafe void ConstructCharPointer(char** target, char** value)
    {
        *(void**)(target) = *(void**)(value);
    }

    internal static unsafe char* Unfancy(char* pointer)
    {
        return pointer;
    }

    internal static unsafe void Destroy(NativeLayouts._Ref_count_base* counter)
    {
    }

    /// <summary>
    /// Reads the IfcProductDefinitionShape pointer stored at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.IfcProductDefinitionShape* GetProductDefinitionShape(NativeLayouts.NativeBlock051* holder)
    {
        return *(IfcExportSDK.IfcProductDefinitionShape**)(holder);
    }

    internal static unsafe void* PlacementNew(ulong size, void* where, v.__clr_placement_new_t tag)
    {
        return where;
    }

    /// <summary>
    /// Identity overload: a CharBuffer pointer is already in the requested form.
    /// </summary>
    internal static unsafe NativeLayouts.CharBuffer* GetCharBuffer(NativeLayouts.CharBuffer* buffer)
    {
        return buffer;
    }

    /// <summary>
    /// Reads the IfcShadingDevice pointer stored at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.IfcShadingDevice* GetShadingDevice(NativeLayouts.NativeBlock072* holder)
    {
        return *(IfcExportSDK.IfcShadingDevice**)(holder);
    }

    internal static unsafe IfcExportSDK.Structural.IfcSlab* GetSlab(NativeLayouts.IfcSlabHolder* holder)
    {
        return *(IfcExportSDK.Structural.IfcSlab**)(holder);
    }

    /// <summary>
    /// Views the boundary as its IfcRoot part and hands it to wwk. The IfcPropertySetDefinition and
    /// IfcPropertyDefinition overloads reach the same wwk call.
    /// </summary>
    internal static unsafe void Destroy(IfcExportSDK.Spatial.IfcRelSpaceBoundary* boundary)
    {
        wwk((IfcExportSDK.IfcRoot*)boundary);
    }

    /// <summary>
    /// The spatial getters that follow each read the entity pointer held at the start of their
    /// holder.
    /// </summary>
    internal static unsafe IfcExportSDK.Spatial.IfcRelSpaceBoundary* GetRelSpaceBoundary(NativeLayouts.IfcSpaceBoundaryHolder* holder)
    {
        return *(IfcExportSDK.Spatial.IfcRelSpaceBoundary**)(holder);
    }

    internal static unsafe IfcExportSDK.Spatial.IfcSpatialZone* GetSpatialZone(NativeLayouts.IfcSpatialZoneHolder* holder)
    {
        return *(IfcExportSDK.Spatial.IfcSpatialZone**)(holder);
    }

    internal static unsafe IfcExportSDK.Spatial.IfcSpace* GetSpace(NativeLayouts.IfcSpaceHolder* holder)
    {
        return *(IfcExportSDK.Spatial.IfcSpace**)(holder);
    }

    /// <summary>
    /// Non-null test on the first pointer field of the block; the unused argument only widens the
    /// signature.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasValue(NativeLayouts.LongBlock50* left, void* unused)
    {
        return *(void**)(left) != null;
    }

    /// <summary>
    /// Reads the IfcBuilding pointer stored at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.Spatial.IfcBuilding* GetBuilding(NativeLayouts.IfcBuildingHolder* holder)
    {
        return *(IfcExportSDK.Spatial.IfcBuilding**)(holder);
    }

    /// <summary>
    /// Reads the IfcProject pointer stored at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.Spatial.IfcProject* GetProject(NativeLayouts.IfcProjectHolder* holder)
    {
        return *(IfcExportSDK.Spatial.IfcProject**)(holder);
    }

    internal static unsafe NativeLayouts.LongBlock46* Forward(NativeLayouts.LongBlock46* argument)
    {
        return argument;
    }

    internal static unsafe void* PlacementNew(ulong size, void* where, f.__clr_placement_new_t tag)
    {
        return where;
    }

    /// <summary>
    /// Reads the IfcSite pointer stored at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.Spatial.IfcSite* GetSite(NativeLayouts.IfcSiteHolder* holder)
    {
        return *(IfcExportSDK.Spatial.IfcSite**)(holder);
    }

    /// <summary>
    /// Reads the IfcBuildingStorey pointer stored at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.Spatial.IfcBuildingStorey* GetBuildingStorey(NativeLayouts.IfcStoreyHolder* holder)
    {
        return *(IfcExportSDK.Spatial.IfcBuildingStorey**)(holder);
    }

    internal static unsafe NativeLayouts.NativeRecord051* Forward(NativeLayouts.NativeRecord051* argument)
    {
        return argument;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasValue(NativeLayouts.NativeRecord051* left, void* unused)
    {
        return *(void**)(left) != null;
    }

    /// <summary>
    /// Reads the IfcOwnerHistory pointer stored at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.IfcOwnerHistory* GetOwnerHistory(NativeLayouts.NativeBlock044* holder)
    {
        return *(IfcExportSDK.IfcOwnerHistory**)(holder);
    }

    internal static unsafe void* PlacementNew(ulong size, void* where, m.__clr_placement_new_t tag)
    {
        return where;
    }

    /// <summary>
    /// Reads the IfcPostalAddress pointer stored at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.IfcPostalAddress* GetPostalAddress(NativeLayouts.NativeBlock049* holder)
    {
        return *(IfcExportSDK.IfcPostalAddress**)(holder);
    }

    internal static unsafe NativeLayouts.NativeRecord033* Forward(NativeLayouts.NativeRecord033* argument)
    {
        return argument;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasValue(NativeLayouts.NativeRecord033* left, void* unused)
    {
        return *(void**)(left) != null;
    }

    /// <summary>
    /// Reads the IfcElementType pointer stored at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.IfcElementType* GetElementType(NativeLayouts.NativeBlock027* holder)
    {
        return *(IfcExportSDK.IfcElementType**)(holder);
    }

    internal static unsafe void* PlacementNew(ulong size, void* where, be.__clr_placement_new_t tag)
    {
        return where;
    }

    /// <summary>
    /// Reads the stored IfcDerivedUnit pointer. GetDerivedUnit(NativeBlock021*) does the same from
    /// a different holder type.
    /// </summary>
    internal static unsafe IfcExportSDK.IfcDerivedUnit* GetDerivedUnit(NativeLayouts.NativeRecord027* holder)
    {
        return *(IfcExportSDK.IfcDerivedUnit**)(holder);
    }

    internal static unsafe NativeLayouts.NativeRecord027* Forward(NativeLayouts.NativeRecord027* argument)
    {
        return argument;
    }

    /// <summary>
    /// The NativeRecord Forward overloads here each return their argument unchanged.
    /// </summary>
    internal static unsafe NativeLayouts.NativeRecord078* Forward(NativeLayouts.NativeRecord078* argument)
    {
        return argument;
    }

    internal static unsafe NativeLayouts.NativeRecord022* Forward(NativeLayouts.NativeRecord022* argument)
    {
        return argument;
    }

    internal static unsafe NativeLayouts.NativeRecord028* Forward(NativeLayouts.NativeRecord028* argument)
    {
        return argument;
    }

    internal static unsafe NativeLayouts.NativeRecord088* Forward(NativeLayouts.NativeRecord088* argument)
    {
        return argument;
    }

    internal static unsafe NativeLayouts.NativeRecord013* Forward(NativeLayouts.NativeRecord013* argument)
    {
        return argument;
    }

    /// <summary>
    /// Same non-null test on the first pointer field, used for NativeRecord088.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasValue(NativeLayouts.NativeRecord088* left, void* unused)
    {
        return *(void**)(left) != null;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasValue(NativeLayouts.NativeRecord028* left, void* unused)
    {
        return *(void**)(left) != null;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasValue(NativeLayouts.NativeRecord022* left, void* unused)
    {
        return *(void**)(left) != null;
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasValue(NativeLayouts.NativeRecord013* left, void* unused)
    {
        return *(void**)(left) != null;
    }

    /// <summary>
    /// Reads the IfcDerivedUnit pointer stored at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.IfcDerivedUnit* GetDerivedUnit(NativeLayouts.NativeBlock021* holder)
    {
        return *(IfcExportSDK.IfcDerivedUnit**)(holder);
    }

    /// <summary>
    /// Reads the IfcConversionBasedUnit pointer stored at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.IfcConversionBasedUnit* GetConversionBasedUnit(NativeLayouts.NativeBlock016* holder)
    {
        return *(IfcExportSDK.IfcConversionBasedUnit**)(holder);
    }

    /// <summary>
    /// Reads the IfcDerivedUnitElement pointer stored at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.IfcDerivedUnitElement* GetDerivedUnitElement(NativeLayouts.NativeBlock022* holder)
    {
        return *(IfcExportSDK.IfcDerivedUnitElement**)(holder);
    }

    /// <summary>
    /// Reads the IfcUnitAssignment pointer stored at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.IfcUnitAssignment* GetUnitAssignment(NativeLayouts.NativeBlock081* holder)
    {
        return *(IfcExportSDK.IfcUnitAssignment**)(holder);
    }

    internal static unsafe void* PlacementNew(ulong size, void* where, am.__clr_placement_new_t tag)
    {
        return where;
    }

    /// <summary>
    /// Reads the IfcWall pointer stored at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.Structural.IfcWall* GetWall(NativeLayouts.IfcWallHolder* holder)
    {
        return *(IfcExportSDK.Structural.IfcWall**)(holder);
    }

    /// <summary>
    /// Reads the IfcWindow pointer stored at offset zero of the holder.
    /// </summary>
    internal static unsafe IfcExportSDK.Structural.IfcWindow* GetWindow(NativeLayouts.IfcWindowHolder* holder)
    {
        return *(IfcExportSDK.Structural.IfcWindow**)(holder);
    }

    /// <summary>
    /// A plain cast from the CLI-side view value to the native-side one. No lookup or range check
    /// is done here, so the result follows the cast alone.
    /// </summary>
    internal static IfcExportSDK.IfcView.IFC2X3 ToNativeView(IfcExportSDK.CLI.IfcView.IFC2X3 view)
    {
        return (IfcExportSDK.IfcView.IFC2X3)view;
    }

    /// <summary>
    /// Same direct cast for the IFC4 view.
    /// </summary>
    internal static IfcExportSDK.IfcView.IFC4 ToNativeView(IfcExportSDK.CLI.IfcView.IFC4 view)
    {
        return (IfcExportSDK.IfcView.IFC4)view;
    }

    /// <summary>
    /// Same direct cast for the IFC4X3 view.
    /// </summary>
    internal static IfcExportSDK.IfcView.IFC4X3 ToNativeView(IfcExportSDK.CLI.IfcView.IFC4X3 view)
    {
        return (IfcExportSDK.IfcView.IFC4X3)view;
    }

    /// <summary>
    /// Reinterprets the holder as a ProfileHolderB and calls xzy. Destroy(ProfileHolderB*) makes
    /// the same call, so both overloads run one teardown path on the same address.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.ProfileHolderA* holder)
    {
        xzy((NativeLayouts.ProfileHolderB*)holder);
    }

    /// <summary>
    /// Empty body: the owner history object is not touched by this call.
    /// </summary>
    internal static unsafe void Destroy(IfcExportSDK.IfcOwnerHistory* ownerHistory)
    {
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcObjectPlacement* placement)
    {
    }

    /// <summary>
    /// Passes the same address twice, once viewed as ShapeBaseA and once as Allocator32, to yxb.
    /// Destroy(NativeRangeSource*) makes the identical call.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.NativeRecord004* record)
    {
        yxb((NativeLayouts.ShapeBaseA*)record, (NativeLayouts.Allocator32*)record);
    }

    /// <summary>
    /// Each profile overload from here on casts its profile to IfcParameterizedProfileDef at the
    /// same address and calls xfp. All of these profile kinds share one destruction path.
    /// </summary>
    internal static unsafe void Destroy(IfcExportSDK.Profile.IfcAsymmetricIShapeProfileDef* profile)
    {
        xfp((IfcExportSDK.Profile.IfcParameterizedProfileDef*)profile);
    }

    internal static unsafe void Destroy(IfcExportSDK.Profile.IfcCircleHollowProfileDef* profile)
    {
        xfp((IfcExportSDK.Profile.IfcParameterizedProfileDef*)profile);
    }

    internal static unsafe void Destroy(IfcExportSDK.Profile.IfcCircleProfileDef* profile)
    {
        xfp((IfcExportSDK.Profile.IfcParameterizedProfileDef*)profile);
    }

    internal static unsafe void Destroy(IfcExportSDK.Profile.IfcIShapeProfileDef* profile)
    {
        xfp((IfcExportSDK.Profile.IfcParameterizedProfileDef*)profile);
    }

    internal static unsafe void Destroy(IfcExportSDK.Profile.IfcLShapeProfileDef* profile)
    {
        xfp((IfcExportSDK.Profile.IfcParameterizedProfileDef*)profile);
    }

    internal static unsafe void Destroy(IfcExportSDK.Profile.IfcTShapeProfileDef* profile)
    {
        xfp((IfcExportSDK.Profile.IfcParameterizedProfileDef*)profile);
    }

    internal static unsafe void Destroy(IfcExportSDK.Profile.IfcTrapeziumProfileDef* profile)
    {
        xfp((IfcExportSDK.Profile.IfcParameterizedProfileDef*)profile);
    }

    internal static unsafe void Destroy(IfcExportSDK.Profile.IfcUShapeProfileDef* profile)
    {
        xfp((IfcExportSDK.Profile.IfcParameterizedProfileDef*)profile);
    }

    internal static unsafe void Destroy(IfcExportSDK.Profile.IfcZShapeProfileDef* profile)
    {
        xfp((IfcExportSDK.Profile.IfcParameterizedProfileDef*)profile);
    }

    internal static unsafe void Destroy(IfcExportSDK.Profile.IfcCShapeProfileDef* profile)
    {
        xfp((IfcExportSDK.Profile.IfcParameterizedProfileDef*)profile);
    }

    internal static unsafe void Destroy(IfcExportSDK.Profile.IfcRectangleProfileDef* profile)
    {
        xfp((IfcExportSDK.Profile.IfcParameterizedProfileDef*)profile);
    }

    internal static unsafe void Destroy(IfcExportSDK.Profile.IfcEllipseProfileDef* profile)
    {
        xfp((IfcExportSDK.Profile.IfcParameterizedProfileDef*)profile);
    }

    internal static unsafe void Destroy(IfcExportSDK.Profile.IfcRectangleHollowProfileDef* profile)
    {
        xfp((IfcExportSDK.Profile.IfcParameterizedProfileDef*)profile);
    }

    internal static unsafe void Destroy(IfcExportSDK.Profile.IfcRoundedRectangleProfileDef* profile)
    {
        xfp((IfcExportSDK.Profile.IfcParameterizedProfileDef*)profile);
    }

    /// <summary>
    /// This unit-related overload and the following ones through IfcSolidModel have empty bodies,
    /// so calling them changes nothing.
    /// </summary>
    internal static unsafe void Destroy(IfcExportSDK.IfcSIUnit* unit)
    {
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcNamedUnit* unit)
    {
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcBaseUnit* unit)
    {
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcUnit.DimensionalExponents* exponents)
    {
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcDerivedUnitElement* element)
    {
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcSurfaceStyleRendering* rendering)
    {
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcGeometricRepresentationItem* item)
    {
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcRepresentationItem* item)
    {
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcPlane* plane)
    {
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcElementarySurface* surface)
    {
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcSurface* surface)
    {
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcBoundedSurface* surface)
    {
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcSurfaceOfLinearExtrusion* surface)
    {
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcSweptSurface* surface)
    {
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcSolidModel* solid)
    {
    }

    /// <summary>
    /// Views the shape as its IfcProductRepresentation part and passes it to xke.
    /// </summary>
    internal static unsafe void Destroy(IfcExportSDK.IfcProductDefinitionShape* shape)
    {
        xke((IfcExportSDK.IfcProductRepresentation*)shape);
    }

    /// <summary>
    /// Views the simple property as its IfcProperty part and passes it to xlf.
    /// </summary>
    internal static unsafe void Destroy(IfcExportSDK.IfcSimpleProperty* property)
    {
        xlf((IfcExportSDK.IfcProperty*)property);
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcPropertySetDefinition* definition)
    {
        wwk((IfcExportSDK.IfcRoot*)definition);
    }

    /// <summary>
    /// Passes the record to yxd as both ShapeBaseC and MapRef at the same address.
    /// Destroy(NativeRangeSourceAlt*) does the same.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.NativeRecord006* record)
    {
        yxd((NativeLayouts.ShapeBaseC*)record, (NativeLayouts.MapRef*)record);
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcPropertyDefinition* definition)
    {
        wwk((IfcExportSDK.IfcRoot*)definition);
    }

    /// <summary>
    /// Each quantity overload that follows views its quantity as IfcPhysicalSimpleQuantity and
    /// passes it to xmf.
    /// </summary>
    internal static unsafe void Destroy(IfcExportSDK.IfcQuantityArea* quantity)
    {
        xmf((IfcExportSDK.IfcPhysicalSimpleQuantity*)quantity);
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcQuantityVolume* quantity)
    {
        xmf((IfcExportSDK.IfcPhysicalSimpleQuantity*)quantity);
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcQuantityCount* quantity)
    {
        xmf((IfcExportSDK.IfcPhysicalSimpleQuantity*)quantity);
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcQuantityLength* quantity)
    {
        xmf((IfcExportSDK.IfcPhysicalSimpleQuantity*)quantity);
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcQuantityTime* quantity)
    {
        xmf((IfcExportSDK.IfcPhysicalSimpleQuantity*)quantity);
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcQuantityWeight* quantity)
    {
        xmf((IfcExportSDK.IfcPhysicalSimpleQuantity*)quantity);
    }

    /// <summary>
    /// Empty body: the point is not touched by this call.
    /// </summary>
    internal static unsafe void Destroy(IfcExportSDK.IfcCartesianPoint* point)
    {
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcDirection* direction)
    {
    }

    /// <summary>
    /// The port and positioning-element overloads all view their argument as IfcProduct and pass it
    /// to wux.
    /// </summary>
    internal static unsafe void Destroy(IfcExportSDK.IfcDistributionPort* port)
    {
        wux((IfcExportSDK.IfcProduct*)port);
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcPort* port)
    {
        wux((IfcExportSDK.IfcProduct*)port);
    }

    internal static unsafe void Destroy(IfcExportSDK.IfcPositioningElement* element)
    {
        wux((IfcExportSDK.IfcProduct*)element);
    }

    /// <summary>
    /// Each LongBlock Destroy here forwards its block to its own routine. The LongBlock90 routine
    /// is xzb, LongBlock93's is xze, and LongBlock94's is xzh.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.LongBlock90* block)
    {
        xzb(block);
    }

    internal static unsafe void Destroy(NativeLayouts.LongBlock93* block)
    {
        xze(block);
    }

    internal static unsafe void Destroy(NativeLayouts.LongBlock94* block)
    {
        xzh(block);
    }

    /// <summary>
    /// Zero-offset view of the block as SurfaceBaseA, the same target type
    /// GetSurfaceBase(SurfaceBaseC*) produces.
    /// </summary>
    internal static unsafe NativeLayouts.SurfaceBaseA* GetSurfaceBase(NativeLayouts.LongBlock91* block)
    {
        return (NativeLayouts.SurfaceBaseA*)block;
    }

    /// <summary>
    /// Empty body: the records between first and last are left as they are.
    /// </summary>
    internal static unsafe void DestroyRange(NativeLayouts.LongBlock91* block, NativeLayouts.NativeRecord025* first, NativeLayouts.NativeRecord025* last)
    {
    }

    /// <summary>
    /// Forwards the block to xzj.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.LongBlock91* block)
    {
        xzj(block);
    }

    /// <summary>
    /// Forwards the block to xzm.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.LongBlock96* block)
    {
        xzm(block);
    }

    /// <summary>
    /// Identity overload; the input is returned as is.
    /// </summary>
    internal static unsafe NativeLayouts.ArrayRef* GetArrayRef(NativeLayouts.ArrayRef* arrayRef)
    {
        return arrayRef;
    }

    /// <summary>
    /// Forwards the block to xzp.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.LongBlock89* block)
    {
        xzp(block);
    }

    /// <summary>
    /// Passes the block and then the value to xuo, in that order. The value is handed over by
    /// pointer, not copied here.
    /// </summary>
    internal static unsafe void Append(NativeLayouts.LongBlock98* block, NativeLayouts.LongBlock80* value)
    {
        xuo(block, value);
    }

    /// <summary>
    /// Forwards the block to xzv; the ChunkHandleG overload also calls xzv, with the address it
    /// reads.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.LongBlock98* block)
    {
        xzv(block);
    }

    internal static unsafe void Destroy(NativeLayouts.ProfileHolderB* holder)
    {
        xzy(holder);
    }

    internal static unsafe void Destroy(NativeLayouts.NativeRangeSource* source)
    {
        yxb((NativeLayouts.ShapeBaseA*)source, (NativeLayouts.Allocator32*)source);
    }

    internal static unsafe void Destroy(NativeLayouts.NativeRangeSourceAlt* source)
    {
        yxd((NativeLayouts.ShapeBaseC*)source, (NativeLayouts.MapRef*)source);
    }

    /// <summary>
    /// Every ChunkHandle overload follows one pattern. It reads the handle's first eight bytes as
    /// an address and skips zero. Any other value goes to the routine named for that handle, which
    /// for A is wsp. The handle's field is not cleared.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.ChunkHandleA* handle)
    {
        var chunk = (ulong)(*(long*)(handle));
        if (chunk != 0uL)
        {
            wsp(chunk);
        }
    }

    /// <summary>
    /// Same guarded pattern as ChunkHandleA, with wsx as the target routine.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.ChunkHandleB* handle)
    {
        var chunk = (ulong)(*(long*)(handle));
        if (chunk != 0uL)
        {
            wsx(chunk);
        }
    }

    /// <summary>
    /// Same guarded pattern as ChunkHandleA, with udq as the target routine.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.ChunkHandleC* handle)
    {
        var chunk = (ulong)(*(long*)(handle));
        if (chunk != 0uL)
        {
            udq(chunk);
        }
    }

    /// <summary>
    /// Same guarded pattern as ChunkHandleA, with vpz as the target routine.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.ChunkHandleD* handle)
    {
        var chunk = (ulong)(*(long*)(handle));
        if (chunk != 0uL)
        {
            vpz(chunk);
        }
    }

    /// <summary>
    /// Same guarded pattern as ChunkHandleA, with whb as the target routine.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.ChunkHandleE* handle)
    {
        var chunk = (ulong)(*(long*)(handle));
        if (chunk != 0uL)
        {
            whb(chunk);
        }
    }

    /// <summary>
    /// Same guarded pattern as ChunkHandleA, with wgy as the target routine.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.ChunkHandleF* handle)
    {
        var chunk = (ulong)(*(long*)(handle));
        if (chunk != 0uL)
        {
            wgy(chunk);
        }
    }

    /// <summary>
    /// Same guarded pattern as ChunkHandleA, with xzv as the target routine.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.ChunkHandleG* handle)
    {
        var chunk = (ulong)(*(long*)(handle));
        if (chunk != 0uL)
        {
            xzv(chunk);
        }
    }

    /// <summary>
    /// Same guarded pattern as ChunkHandleA, with uof as the target routine.
    /// </summary>
    internal static unsafe void Destroy(NativeLayouts.ChunkHandleH* handle)
    {
        var chunk = (ulong)(*(long*)(handle));
        if (chunk != 0uL)
        {
            uof(chunk);
        }
    }

    /// <summary>
    /// The GetCurveBase and DestroyRange pairs for LongBlock90, 93, 94 and 89 each cast the block
    /// at offset zero. In each pair the DestroyRange body is empty.
    /// </summary>
    internal static unsafe NativeLayouts.CurveBaseA* GetCurveBase(NativeLayouts.LongBlock90* block)
    {
        return (NativeLayouts.CurveBaseA*)block;
    }

    internal static unsafe void DestroyRange(NativeLayouts.LongBlock90* block, NativeLayouts.NativeRecord013* first, NativeLayouts.NativeRecord013* last)
    {
    }

    internal static unsafe NativeLayouts.CurveBaseB* GetCurveBase(NativeLayouts.LongBlock93* block)
    {
        return (NativeLayouts.CurveBaseB*)block;
    }

    internal static unsafe void DestroyRange(NativeLayouts.LongBlock93* block, NativeLayouts.NativeRecord054* first, NativeLayouts.NativeRecord054* last)
    {
    }

    internal static unsafe NativeLayouts.CurveBaseC* GetCurveBase(NativeLayouts.LongBlock94* block)
    {
        return (NativeLayouts.CurveBaseC*)block;
    }

    internal static unsafe void DestroyRange(NativeLayouts.LongBlock94* block, NativeLayouts.NativeRecord060* first, NativeLayouts.NativeRecord060* last)
    {
    }

    /// <summary>
    /// Zero-offset cast from one surface base view to another.
    /// </summary>
    internal static unsafe NativeLayouts.SurfaceBaseA* GetSurfaceBase(NativeLayouts.SurfaceBaseC* surface)
    {
        return (NativeLayouts.SurfaceBaseA*)surface;
    }

    /// <summary>
    /// Reads the NativeRecord084 pointer stored at offset zero of the holder.
    /// </summary>
    internal static unsafe NativeLayouts.NativeRecord084* GetLink(NativeLayouts.LinkHolder* holder)
    {
        return *(NativeLayouts.NativeRecord084**)(holder);
    }

    internal static unsafe NativeLayouts.CurveBaseD* GetCurveBase(NativeLayouts.LongBlock89* block)
    {
        return (NativeLayouts.CurveBaseD*)block;
    }

    internal static unsafe void DestroyRange(NativeLayouts.LongBlock89* block, NativeLayouts.NativeRecord007* first, NativeLayouts.NativeRecord007* last)
    {
    }

    internal static unsafe NativeLayouts.RangeTagA* SelectAllocator(NativeLayouts.RangeTagA* own, NativeLayouts.RangeTagA* other)
    {
        return own;
    }

    /// <summary>
    /// GetAggregateRef and AggregateRefOf return the same zero-offset cast of a LongBlock98, so
    /// either may be used.
    /// </summary>
    internal static unsafe NativeLayouts.AggregateRef* GetAggregateRef(NativeLayouts.LongBlock98* block)
    {
        return (NativeLayouts.AggregateRef*)block;
    }

    internal static unsafe NativeLayouts.AggregateRef* AggregateRefOf(NativeLayouts.LongBlock98* block)
    {
        return (NativeLayouts.AggregateRef*)block;
    }

    internal static unsafe void DestroyRange(NativeLayouts.LongBlock98* block, NativeLayouts.LongBlock80* first, NativeLayouts.LongBlock80* last)
    {
    }

    internal static unsafe NativeLayouts.AggregateRef* SelectAllocator(NativeLayouts.AggregateRef* own, NativeLayouts.AggregateRef* other)
    {
        return own;
    }

    /// <summary>
    /// GetShapeBase and GetAllocator32 return one and the same address for a source. This matches
    /// the two views that Destroy(NativeRangeSource*) passes to yxb.
    /// </summary>
    internal static unsafe NativeLayouts.ShapeBaseA* GetShapeBase(NativeLayouts.NativeRangeSource* source)
    {
        return (NativeLayouts.ShapeBaseA*)source;
    }

    internal static unsafe NativeLayouts.Allocator32* GetAllocator32(NativeLayouts.NativeRangeSource* source)
    {
        return (NativeLayouts.Allocator32*)source;
    }

    /// <summary>
    /// Identical to GetAllocator32 for the same input.
    /// </summary>
    internal static unsafe NativeLayouts.Allocator32* Allocator32Of(NativeLayouts.NativeRangeSource* source)
    {
        return (NativeLayouts.Allocator32*)source;
    }

    internal static unsafe NativeLayouts.Allocator32* SelectAllocator(NativeLayouts.Allocator32* own, NativeLayouts.Allocator32* other)
    {
        return own;
    }

    /// <summary>
    /// GetShapeBase, GetMapRef and MapRefOf all return the source's address, matching the yxd call
    /// in Destroy(NativeRangeSourceAlt*).
    /// </summary>
    internal static unsafe NativeLayouts.ShapeBaseC* GetShapeBase(NativeLayouts.NativeRangeSourceAlt* source)
    {
        return (NativeLayouts.ShapeBaseC*)source;
    }

    internal static unsafe NativeLayouts.MapRef* GetMapRef(NativeLayouts.NativeRangeSourceAlt* source)
    {
        return (NativeLayouts.MapRef*)source;
    }

    /// <summary>
    /// Identical to GetMapRef for the same input.
    /// </summary>
    internal static unsafe NativeLayouts.MapRef* MapRefOf(NativeLayouts.NativeRangeSourceAlt* source)
    {
        return (NativeLayouts.MapRef*)source;
    }

    internal static unsafe NativeLayouts.MapRef* SelectAllocator(NativeLayouts.MapRef* own, NativeLayouts.MapRef* other)
    {
        return own;
    }

    internal static unsafe NativeLayouts.RangeCopyState* SelectAllocator(NativeLayouts.RangeCopyState* own, NativeLayouts.RangeCopyState* other)
    {
        return own;
    }

    internal static unsafe NativeLayouts.ElementAllocator* SelectAllocator(NativeLayouts.ElementAllocator* own, NativeLayouts.ElementAllocator* other)
    {
        return own;
    }

    internal static unsafe NativeLayouts.RangeTagB* SelectAllocator(NativeLayouts.RangeTagB* own, NativeLayouts.RangeTagB* other)
    {
        return own;
    }

    internal static unsafe NativeLayouts.RangeTagC* SelectAllocator(NativeLayouts.RangeTagC* own, NativeLayouts.RangeTagC* other)
    {
        return own;
    }

    internal static unsafe NativeLayouts.ElementIterator* SelectAllocator(NativeLayouts.ElementIterator* own, NativeLayouts.ElementIterator* other)
    {
        return own;
    }

    /// <summary>
    /// Same cast as GetWideAllocator(LongBlock82*).
    /// </summary>
    internal static unsafe NativeLayouts.WideAllocator* WideAllocatorOf(NativeLayouts.LongBlock82* block)
    {
        return (NativeLayouts.WideAllocator*)block;
    }

    internal static unsafe NativeLayouts.WideAllocator* SelectAllocator(NativeLayouts.WideAllocator* own, NativeLayouts.WideAllocator* other)
    {
        return own;
    }

    /// <summary>
    /// Each profile-to-curve overload reinterprets the profile's address as the matching curve
    /// base, with no offset.
    /// </summary>
    internal static unsafe NativeLayouts.CurveBaseA* GetCurveBase(NativeLayouts.ProfileBaseA* profile)
    {
        return (NativeLayouts.CurveBaseA*)profile;
    }

    internal static unsafe NativeLayouts.CurveBaseB* GetCurveBase(NativeLayouts.ProfileBaseB* profile)
    {
        return (NativeLayouts.CurveBaseB*)profile;
    }

    internal static unsafe NativeLayouts.CurveBaseC* GetCurveBase(NativeLayouts.ProfileBaseC* profile)
    {
        return (NativeLayouts.CurveBaseC*)profile;
    }

    /// <summary>
    /// Zero-offset view of the block as an ArrayRef.
    /// </summary>
    internal static unsafe NativeLayouts.ArrayRef* GetArrayRef(NativeLayouts.LongBlock96* block)
    {
        return (NativeLayouts.ArrayRef*)block;
    }

    internal static unsafe NativeLayouts.CurveBaseD* GetCurveBase(NativeLayouts.ProfileBaseE* profile)
    {
        return (NativeLayouts.CurveBaseD*)profile;
    }

    /// <summary>
    /// Zero-offset view of the aggregate source as an AggregateRef, the same target type the
    /// LongBlock98 casts produce.
    /// </summary>
    internal static unsafe NativeLayouts.AggregateRef* GetAggregateRef(NativeLayouts.AggregateSource* source)
    {
        return (NativeLayouts.AggregateRef*)source;
    }
}

/*
 * Shared pointer helpers grow, append to, tidy and empty every vector here, and the typed wrappers
 * below pass each element size in bytes to them. An append asks AppendSlot for the raw slot past
 * the last element, growing first if the vector is full, and then constructs the element in that
 * slot. A tidy destroys each element from begin to end and then frees the storage, so the pointers
 * end up zero. Growth moves elements bitwise and frees the old block, so any pointer into a vector
 * is stale after an append that reallocates. List and tree accessors at the end read node links by
 * fixed slot offsets.
 */
using System;

internal unsafe partial class Module1
{
    // A vector is three pointers: its first element, the end of its elements and the end of its
    // storage. Its elements are moved bitwise when the storage grows.

    static ulong VectorSize(void* vector, ulong size) => (ulong)(((long*)vector)[1] - ((long*)vector)[0]) / size;

    /// <summary>
    /// Capacity counts whole elements: a begin of 1000 and a storage end of 1048 with size 16 give
    /// 3.
    /// </summary>
    static ulong VectorCapacity(void* vector, ulong size) => (ulong)(((long*)vector)[2] - ((long*)vector)[0]) / size;

    /// <summary>
    /// Moves the elements into new storage for _Newcapacity elements and frees the old one.
    /// </summary>
    static void ReallocateVector(void* vector, ulong size, ulong _Newcapacity)
    {
        long* pointers = (long*)vector;
        // The count is read before the pointers change, because the new end is rebuilt from it.
        ulong count = VectorSize(vector, size);
        // A _Newcapacity below the current count makes MemoryCopy throw, since the copy would be
        // larger than the destination.
        byte* storage = (byte*)AllocateBytes(_Newcapacity * size);
        // An empty vector has a null begin, so there is nothing to copy or free, and the first
        // append only allocates.
        if (pointers[0] != 0)
        {
            Buffer.MemoryCopy((void*)pointers[0], storage, _Newcapacity * size, count * size);
            // The old capacity is read while the old pointers still stand, so the size freed
            // matches the size that was allocated.
            DeallocateBytes((void*)pointers[0], VectorCapacity(vector, size) * size);
        }
        // Example: 3 elements of 16 bytes grown to 5 put the end at storage + 48 and the storage
        // end at storage + 80.
        pointers[0] = (long)storage;
        pointers[1] = (long)(storage + count * size);
        pointers[2] = (long)(storage + _Newcapacity * size);
    }

    /// <summary>
    /// The uninitialised slot past the last element, after growing to _Newcapacity when full.
    /// </summary>
    static void* AppendSlot(void* vector, ulong size, ulong _Newcapacity)
    {
        long* pointers = (long*)vector;
        // Growth happens only when the end has reached the storage end, and callers compute the
        // target capacity before the call.
        if (pointers[1] == pointers[2])
            ReallocateVector(vector, size, _Newcapacity);
        void* slot = (void*)pointers[1];
        // The end already counts the slot it returns, so the caller must construct into it before
        // anything reads the elements.
        pointers[1] += (long)size;
        return slot;
    }

    static void FreeVector(void* vector, ulong size)
    {
        long* pointers = (long*)vector;
        if (pointers[0] != 0)
            DeallocateBytes((void*)pointers[0], VectorCapacity(vector, size) * size);
        // Zeroing leaves the vector empty and reusable, and a second FreeVector call then frees
        // nothing.
        pointers[0] = pointers[1] = pointers[2] = 0;
    }

    static void InitVector(void* vector)
    {
        long* pointers = (long*)vector;
        pointers[0] = pointers[1] = pointers[2] = 0;
    }

    /// <summary>
    /// These storages differ in element type but share the all-zero empty state.
    /// </summary>
    internal static void InitBufferStorage(std.BufferStorage* self) => InitVector(self);

    internal static void InitCharDataStorage(std.CharDataStorage* self) => InitVector(self);

    internal static void InitFlagSlotStorage(std.FlagSlotStorage* self) => InitVector(self);

    internal static void InitWcStorage(WcStorage* self) => InitVector(self);

    internal static void InitPipeDataVectorValue(PipeDataVectorValue* self) => InitVector(self);

    internal static void InitPath3DVectorBase(Path3DVectorBase* self) => InitVector(self);

    /// <summary>
    /// The pointers are taken as given, and the size and capacity helpers rely on _First &lt;=
    /// _Last &lt;= _End.
    /// </summary>
    internal static void InitPath3DVectorBase(Path3DVectorBase* self, long _First, long _Last, long _End)
    {
        long* pointers = (long*)self;
        pointers[0] = _First;
        pointers[1] = _Last;
        pointers[2] = _End;
    }

    /// <summary>
    /// Iterators of these vectors keep no link to their container.
    /// </summary>
    internal static void AdoptContainer(std._Iterator_base0* self, void* _Pvector)
    {
    }

    /// <summary>
    /// The iterator holds only the element pointer, because AdoptContainer ignores the container.
    /// </summary>
    internal static void InitIterator(std.OwnedSlotConstIterator* self, OwnedSlot* _Parg, std._Container_base0* _Pvector)
    {
        *(OwnedSlot**)self = _Parg;
        AdoptContainer((std._Iterator_base0*)self, _Pvector);
    }

    internal static std.OwnedSlotPair* ReturnAbq(std.OwnedSlotPair* _Arg) => _Arg;

    internal static void InitPath3DBeginIterator(Path3DVector* vector, Path3DIterator* iterator) => InitPath3DIterator(vector, iterator);

    internal static std.BufferIterator* GetConstBeginIterator(HashHeader* self, std.BufferIterator* result) => GetBeginIterator(self, result);

    // Character data (32 bytes)

    internal static ulong GetCapacity(std.CharDataVector* self) => VectorCapacity(self, 32);

    internal static ulong GetMaxSize(std.CharDataVector* self) => GetCharDataMaxSize(GetCharDataAllocatorConst(self));

    /// <summary>
    /// The capacity comes from CalculateGrowth for one more element, and PlaceCharData then builds
    /// the new element from _Val.
    /// </summary>
    internal static void EmplaceBackCharData(std.CharDataVector* self, CharData* _Val) =>
        PlaceCharData((CharData*)AppendSlot(self, 32, CalculateGrowth(self, VectorSize(self, 32) + 1)), _Val);

    internal static void TidyCharData(std.CharDataVector* self)
    {
        // Each element is destroyed before the storage is freed.
        for (CharData* item = *(CharData**)self; item < ((CharData**)self)[1]; item++)
            DestroyCharDataAt(item);
        FreeVector(self, 32);
    }

    // Handles (8 bytes): a copy shares the object and raises its count.

    internal static void EmplaceBackValueSlot(std.ValueSlotVector* self, ValueSlot* _Val) =>
        CopyValueSlot((ValueSlot*)AppendSlot(self, 8, VectorSize(self, 8) * 3 / 2 + 1), _Val);

    internal static void TidyValueSlots(std.ValueSlotVector* self)
    {
        // Each handle gives back its reference before FreeVector releases the storage.
        for (ValueSlot* item = *(ValueSlot**)self; item < ((ValueSlot**)self)[1]; item++)
            ReleaseObjectRef((ObjectRef*)item);
        FreeVector(self, 8);
    }

    /// <summary>
    /// Inserts a copy of _Val before _Where; result points at the new element.
    /// </summary>
    internal static void EmplaceOwnedSlot(std.OwnedSlotVector* self, std.OwnedSlotIterator* result, std.OwnedSlotConstIterator _Where, OwnedSlot* _Val)
    {
        // The insert point is kept as a byte offset, because AppendSlot may move the storage and
        // leave _Where pointing into freed memory.
        long offset = *(long*)&_Where - *(long*)self;
        OwnedSlot copy;
        // _Val is copied before growing, since it may point into this vector's storage.
        CopyOwnedSlot(&copy, _Val);
        // Capacity grows by 1.5 plus one in integer arithmetic: 0 elements grow to 1, 1 to 2 and 4
        // to 7.
        AppendSlot(self, 8, VectorSize(self, 8) * 3 / 2 + 1);
        byte* where = (byte*)(*(long*)self + offset);
        // last is the new raw slot, and the elements from where up to it shift one 8-byte place
        // right; MemoryCopy copes with the overlap.
        byte* last = (byte*)((long*)self)[1] - 8;
        Buffer.MemoryCopy(where, where + 8, last - where, last - where);
        *(OwnedSlot*)where = copy;
        InitOwnedSlotIterator(result, (OwnedSlot*)where, (std._Container_base0*)self);
    }

    /// <summary>
    /// Appends a counted copy of _Val, with the same 1.5 plus one growth as the other 8-byte
    /// vectors.
    /// </summary>
    internal static void AssignBuffer(HashHeader* self, BufferRef* _Val) =>
        CopyBufferRef((BufferRef*)AppendSlot(self, 8, VectorSize(self, 8) * 3 / 2 + 1), _Val);

    internal static BufferRef* PassThroughBuffer(BufferRef* _Arg) => _Arg;

    internal static BufferRef* PassTpArg(BufferRef* _Arg) => _Arg;

    internal static void TidyHashHeader(HashHeader* self)
    {
        // Each buffer is released as an object reference before the storage goes.
        for (BufferRef* item = *(BufferRef**)self; item < ((BufferRef**)self)[1]; item++)
            ReleaseObjectRef((ObjectRef*)item);
        FreeVector(self, 8);
    }

    internal static void TidyStdSy(StdSy* self)
    {
        for (FlagSlot* item = *(FlagSlot**)self; item < ((FlagSlot**)self)[1]; item++)
            DestroyFlagSlotAt(item);
        // Storage is given back through the flag slot allocator instead of FreeVector, and
        // InitVector then empties the pointers.
        std.FlagSlotAllocator* allocator = GetFlagSlotAllocator(self);
        // The capacity is read here, before InitVector zeroes the pointers it is computed from.
        DeallocateFlagSlots(allocator, *(FlagSlot**)self, VectorCapacity(self, 8));
        InitVector(self);
    }

    internal static ValueSlot* ReturnSjPtr(ValueSlot* _Ptr) => _Ptr;

    // Block entries (8 bytes)

    internal static BlockHandle* ReturnSource(BlockHandle* _Arg) => _Arg;

    /// <summary>
    /// The allocator sits at the start of the handle, so the handle pointer serves as the allocator
    /// pointer.
    /// </summary>
    internal static BlockAllocator* GetBlockData(BlockHandle* self) => (BlockAllocator*)self;

    /// <summary>
    /// The allocators are stateless, so assigning one changes nothing.
    /// </summary>
    internal static void CopyAssignUd(BlockAllocator* self, BlockAllocator* other)
    {
    }

    internal static void TidyBlockHandle(BlockHandle* self) => FreeVector(self, 8);

    /// <summary>
    /// Takes over the storage of _Right and leaves it empty.
    /// </summary>
    internal static void MoveBlockPair(std.BlockPair* self, std.BlockPair* _Right)
    {
        // Copying all three pointers hands the storage over, and emptying _Right keeps both tidies
        // from freeing it twice.
        for (int i = 0; i < 3; i++)
            ((long*)self)[i] = ((long*)_Right)[i];
        InitVector(_Right);
    }

    /// <summary>
    /// Block entries are plain 8-byte values, copied bitwise with no constructor.
    /// </summary>
    internal static void EmplaceBackBlockEntry(BlockHandle* self, BlockEntry* _Val) =>
        *(BlockEntry*)AppendSlot(self, 8, VectorSize(self, 8) * 3 / 2 + 1) = *_Val;

    // Curves (8-byte pointers), paths (16 bytes), pipe data and dimension lines (48 bytes), points
    // of the node set (24 bytes)

    internal static ulong CurveCapacity(CurveVector* vector) => VectorCapacity(vector, 8);

    /// <summary>
    /// The maximum count is the address range divided by the element size.
    /// </summary>
    internal static ulong CurveMaxSize(CurveVector* vector) => ulong.MaxValue / 8;

    /// <summary>
    /// Curves grow by GrowCurveCapacity rather than by the fixed 1.5 plus one rule.
    /// </summary>
    internal static void EmplaceBackCurve(CurveVector* vector, Allplan.Geometry.ICurve3D** _Val) =>
        ConstructCurveFromPointer((Allplan.Geometry.ICurve3D**)AppendSlot(vector, 8, GrowCurveCapacity(vector, VectorSize(vector, 8) + 1)), _Val);

    internal static CurveAllocator* ReturnCurveArray(CurveAllocator* _Arg) => _Arg;

    internal static ulong Path3DCapacity(Path3DVector* vector) => VectorCapacity(vector, 16);

    internal static ulong Path3DVectorMaxSize(Path3DVector* vector) => Path3DMaxSize(CastBcgToBci(vector));

    internal static void EmplaceBackPath3D(Path3DVector* vector, Allplan.Geometry.Path3D* _Val) =>
        ConstructPath3DFromValue((Allplan.Geometry.Path3D*)AppendSlot(vector, 16, GrowPath3DCapacity(vector, VectorSize(vector, 16) + 1)), _Val);

    internal static void TidyPath3DVector(Path3DVector* vector)
    {
        Allplan.Geometry.Path3D* first = *(Allplan.Geometry.Path3D**)vector;
        for (Allplan.Geometry.Path3D* item = first; item < ((Allplan.Geometry.Path3D**)vector)[1]; item++)
            DestroyPath3D(item);
        // The storage goes back through the path container's allocator with the capacity in
        // elements, read before InitVector clears the pointers.
        DeallocatePath3D(GetPath3DContainerBase(vector), first, Path3DCapacity(vector));
        InitVector(vector);
    }

    internal static ulong PipeDataCapacity(PipeDataVectorBase* vector) => VectorCapacity(vector, 48);

    internal static ulong PipeDataVectorMaxSize(PipeDataVectorBase* vector) => PipeDataMaxSize(GetPipeDataStorage(vector));

    /// <summary>
    /// A reallocation moves the 48-byte elements bitwise, without their copy constructor.
    /// </summary>
    internal static void ReallocatePipeData(PipeDataVectorBase* vector, ulong _Newcapacity) => ReallocateVector(vector, 48, _Newcapacity);

    internal static void EmplaceBackPipeData(PipeDataVectorBase* vector, CALBELOR.KundenPlugin.Piping.PipeData* _Val) =>
        CopyConstructPipeData((CALBELOR.KundenPlugin.Piping.PipeData*)AppendSlot(vector, 48, GrowPipeDataCapacity(vector, VectorSize(vector, 48) + 1)), _Val);

    internal static ulong AtsVectorMaxSize(AtsVector* vector) => AttMaxSize(CastAtsToAtt(vector));

    /// <summary>
    /// Same 48-byte bitwise move as the pipe data.
    /// </summary>
    internal static void ReallocateAts(AtsVector* vector, ulong _Newcapacity) => ReallocateVector(vector, 48, _Newcapacity);

    internal static ulong NodeSetCapacity(NodeSetHeader* header) => VectorCapacity(header, 24);

    /// <summary>
    /// Node set points are 24 bytes, and the maximum follows the same division as the curves.
    /// </summary>
    internal static ulong NodeSetMaxSize(NodeSetHeader* header) => ulong.MaxValue / 24;

    // Vectors of tuples (lf) and of wide strings (li), 32 bytes each

    internal static std.pu* hav(std.qv* self) => mul(self);

    internal static ulong hrb(std.lf* self) => VectorCapacity(self, 32);

    internal static ulong hql(std.lf* self) => hrc(muc(self));

    internal static boost.tuples.lg* hef(boost.tuples.lg* _Arg) => _Arg;

    internal static void heg(std.lf* self, boost.tuples.lg* _Val) =>
        hyg((boost.tuples.lg*)AppendSlot(self, 32, hqk(self, VectorSize(self, 32) + 1)), _Val);

    /// <summary>
    /// huy is called on each 32-byte element before FreeVector releases the storage.
    /// </summary>
    internal static void gxq(std.lf* self)
    {
        for (boost.tuples.lg* item = *(boost.tuples.lg**)self; item < ((boost.tuples.lg**)self)[1]; item++)
            huy(item);
        FreeVector(self, 32);
    }

    /// <summary>
    /// Unlike heg, this append uses the fixed 1.5 plus one growth.
    /// </summary>
    internal static void hep(std.li* self, std.ia* _Val) =>
        hyk((std.ia*)AppendSlot(self, 32, VectorSize(self, 32) * 3 / 2 + 1), _Val);

    internal static void gxz(std.li* self)
    {
        for (std.ia* item = *(std.ia**)self; item < ((std.ia**)self)[1]; item++)
            hva(item);
        FreeVector(self, 32);
    }

    // Lists: a node holds the next and the previous node, then its value.

    internal static void gyc(std.ef* self) => *(void**)self = null;

    /// <summary>
    /// The value starts after the two link pointers, at byte 16.
    /// </summary>
    internal static Allplan.Diagnostic.ExceptionContext* gyd(std.ef* self) => (Allplan.Diagnostic.ExceptionContext*)((long*)self + 2);

    /// <summary>
    /// Slot 0 takes the next node and slot 1 the previous node, so the argument order is the
    /// reverse of the layout.
    /// </summary>
    internal static void gye(std.ef* self, std.pk* _Prevnode, std.pl* _Nextnode)
    {
        ((void**)self)[0] = _Nextnode;
        ((void**)self)[1] = _Prevnode;
    }

    internal static void gyg(std.mp* self) => self->m_pHead = null;

    internal static void hde(std.jm* self) => InitVector(self);

    // Trees: the map keeps its head node first; the head's parent is the root, and a node of 56
    // bytes holds its links, colour, nil flag and a type_info_ key with a shared pointer.

    internal static void gyl(std.qf* self) => *(void**)self = null;

    internal static std.mr* gyk(std.mq* self) => *(std.mr**)self;

    internal static void gym(std.qf* self, std.pm* _Pnext, std.po* _Phead)
    {
        ((void**)self)[0] = _Pnext;
        ((void**)self)[1] = _Phead;
    }

    internal static std.po* gyo(std.ms* self) => *(std.po**)self;

    internal static std.pm* mug(std.ms* self) => *(std.pm**)self;

    /// <summary>
    /// The head's parent link is the root, where every search starts.
    /// </summary>
    internal static std.pm* gyp(std.ms* self) => mug(self)->_Parent;

    /// <summary>
    /// The first node whose key is not less than _Keyval, or the head when there is none.
    /// </summary>
    internal static std.pm* hey(std.ms* self, boost.exception_detail.type_info_* _Keyval)
    {
        // where starts at the head, which is returned when every key is less than _Keyval.
        std.pm* where = mug(self);
        std.pm* node = gyp(self);
        // Both a null link and a nil-flagged node end the descent.
        while (node != null && node->_Isnil == 0)
        {
            // With keys 10, 20 and 30 and a search for 20, the root 20 is not less and becomes
            // where, then 10 is less and its right link ends the search, so 20 is returned.
            if (gmj(&node->_Myval.first, _Keyval))
                node = node->_Right;
            else
            {
                where = node;
                node = node->_Left;
            }
        }
        return where;
    }

    /// <summary>
    /// Destroys and frees the subtree under _Rootnode; the head stays.
    /// </summary>
    internal static void hez(std.pm* _Head, std.pm* _Rootnode)
    {
        while (_Rootnode != null && _Rootnode->_Isnil == 0)
        {
            // Only the right subtree recurses and the left side is walked in the loop, so the
            // recursion depth stays within the tree height.
            hez(_Head, _Rootnode->_Right);
            // The left link is saved first, because the node is freed below.
            std.pm* left = _Rootnode->_Left;
            hvf(&_Rootnode->_Myval);
            // Nil-flagged nodes stop the loop, so the head node is never freed here.
            hla(null, _Rootnode, 1);
            _Rootnode = left;
        }
    }

    /// <summary>
    /// Destroys a key and its shared pointer.
    /// </summary>
    internal static void hvf(std.mr* self) => gnx(&self->second);

    internal static std.mr* hgb(std.mr* _Val) => _Val;

    internal static void hyq(std.tt* self, std._Exact_args_t _Junk, boost.exception_detail.type_info_* _This_arg) =>
        *(boost.exception_detail.type_info_**)self = _This_arg;

    /// <summary>
    /// Builds a map value from its key tuple; the shared pointer starts empty.
    /// </summary>
    internal static void hyr(std.mr* _Ptr, std.piecewise_construct_t* _Tag, std.tt* _First, std.hy* _Second)
    {
        // _Second is never read: only the key comes from the tuple.
        _Ptr->first = **(boost.exception_detail.type_info_**)_First;
        _Ptr->second.px = null;
        gmt(&_Ptr->second.pn);
    }

    internal static std.pk** hyo(std.pk** _Arg) => _Arg;

    internal static std.pk** hyp(std.pk** _Location, std.pk** _Src) => hvh(_Location, _Src);

    internal static std.pm** hys(std.pm** _Arg) => _Arg;

    internal static std.pm** hyt(std.pm** _Location, std.pm** _Src) => hvd(_Location, _Src);
}

/*
 * Low-level memory and reference-count helpers for native geometry and container records, plus one
 * circular-wall clearance calculation. Placement routines take a target address, get storage from
 * @new with a fixed element size (8 bytes for pointer slots, 24, 32 or 72 for records) and then
 * fill it through a Copy, Move or Init routine. The Pass and Forward helpers return their argument
 * unchanged. Reference slots are a single object pointer at offset 0, read through long pointers.
 * Setters add a reference to the new object before releasing the old one, and copy constructors
 * zero the slot before calling a setter. Delete routines always destruct and free the storage only
 * when flag bit 0 is set.
 */
using System.Runtime.InteropServices;
using CALBELOR.KundenPlugin.Manhole;

internal partial class Module1
{
    /// <summary>
    /// Passes v through PassRm and attaches it with SetErrorInfoA, returning the holder that call
    /// returns. AddErrorInfoB below does the same through PassRn and SetErrorInfoB.
    /// </summary>
    internal static unsafe boost.exception_detail.ErrorInfoHolder* AddErrorInfoA(boost.exception_detail.ErrorInfoHolder* x, boost.ErrorInfoA* v) => SetErrorInfoA(x, PassRm(v));

    internal static unsafe boost.exception_detail.ErrorInfoHolder* AddErrorInfoB(boost.exception_detail.ErrorInfoHolder* x, boost.ErrorInfoB* v) => SetErrorInfoB(x, PassRn(v));

    /// <summary>
    /// The Forward and Pass helpers here return their argument unchanged; they only keep the call
    /// shape that the construct and place routines use.
    /// </summary>
    internal static unsafe Allplan.Geometry.ICurve3D** ForwardCurve3D(Allplan.Geometry.ICurve3D** _Val) => _Val;

    internal static unsafe Allplan.Geometry.ICurve3D** PassCurve3DArg(Allplan.Geometry.ICurve3D** _Arg) => _Arg;

    /// <summary>
    /// The allocator argument is ignored. PlaceCurve3D writes the curve pointer held at value into
    /// the slot at _Ptr.
    /// </summary>
    internal static unsafe void ConstructCurve3D(CurveAllocator* unused, Allplan.Geometry.ICurve3D** _Ptr, Allplan.Geometry.ICurve3D** value) => PlaceCurve3D(_Ptr, PassCurve3DArg(value));

    internal static unsafe Allplan.Geometry.ICurve** PassCurveArg(Allplan.Geometry.ICurve** _Arg) => _Arg;

    internal static unsafe Allplan.Geometry.ICurve** PlaceCurve(Allplan.Geometry.ICurve** _Location, Allplan.Geometry.ICurve** value)
    {
        Allplan.Geometry.ICurve** _Location2 = (Allplan.Geometry.ICurve**)@new(8, _Location);
        *(long*)_Location2 = *(long*)PassCurveArg(value);
        return _Location2;
    }

    internal static unsafe ListNode** PassListNodeArg(ListNode** _Arg) => _Arg;

    internal static unsafe ListNode** PlaceListNode(ListNode** _Location, ListNode** value)
    {
        ListNode** _Location2 = (ListNode**)@new(8, _Location);
        *(long*)_Location2 = *(long*)PassListNodeArg(value);
        return _Location2;
    }

    internal static unsafe Allplan.Diagnostic.ExceptionContext* PassExceptionContextArg(Allplan.Diagnostic.ExceptionContext* _Arg) => _Arg;

    /// <summary>
    /// Exception contexts take 72 bytes. This routine fills the new storage with
    /// CopyExceptionContext, whereas PlaceExceptionContextCopy uses MoveExceptionContext on the
    /// same 72 bytes.
    /// </summary>
    internal static unsafe Allplan.Diagnostic.ExceptionContext* PlaceExceptionContext(Allplan.Diagnostic.ExceptionContext* _Location, Allplan.Diagnostic.ExceptionContext* value) => CopyExceptionContext((Allplan.Diagnostic.ExceptionContext*)@new(72, _Location), PassExceptionContextArg(value));

    internal static unsafe MapNode** PassMapNodeArg(MapNode** _Arg) => _Arg;

    internal static unsafe MapNode** PlaceMapNode(MapNode** _Location, MapNode** value)
    {
        MapNode** _Location2 = (MapNode**)@new(8, _Location);
        *(long*)_Location2 = *(long*)PassMapNodeArg(value);
        return _Location2;
    }

    /// <summary>
    /// Builds the tuple in two steps at the same address: first the stateless base, then the value
    /// part. The value part stores the type_info pointer in the first 8 bytes, where GetTupleValue
    /// reads it back. The incoming tag is not used; a default one is passed on.
    /// </summary>
    internal static unsafe std.TypeInfoTuple* InitTypeInfoTuple(std.TypeInfoTuple* self, std._Exact_args_t unused, boost.exception_detail.type_info_* _This_arg)
    {
        std._Exact_args_t _Dummy = default;
        InitTupleBase((std.TupleBase*)self, _Dummy);
        InitTupleValue((std.TupleValue*)self, PassTypeInfo(_This_arg));
        return self;
    }

    internal static unsafe TreeNode** PassTreeNodeArg(TreeNode** _Arg) => _Arg;

    internal static unsafe TreeNode** PlaceTreeNode(TreeNode** _Location, TreeNode** value)
    {
        TreeNode** _Location2 = (TreeNode**)@new(8, _Location);
        *(long*)_Location2 = *(long*)PassTreeNodeArg(value);
        return _Location2;
    }

    internal static unsafe Allplan.Geometry.Point3D* PassPointArg(Allplan.Geometry.Point3D* _Arg) => _Arg;

    internal static unsafe void ConstructPoint(PointAllocator* unused, Allplan.Geometry.Point3D* _Ptr, Allplan.Geometry.Point3D* value) => PlacePoint(_Ptr, PassPointArg(value));

    /// <summary>
    /// A BufferRef slot is 8 bytes. CopyBufferRef takes a counted reference on the object, so the
    /// placed copy and value each own one reference.
    /// </summary>
    internal static unsafe BufferRef* PlaceBufferRef(BufferRef* _Location, BufferRef* value) => CopyBufferRef((BufferRef*)@new(8, _Location), PassTpArg(value));

    internal static unsafe BufferRef** PassBufferRefPtrArg(BufferRef** _Arg) => _Arg;

    /// <summary>
    /// Has an empty body, so the curve the slot points at is not released here.
    /// </summary>
    internal static unsafe void DestroyCurve(Allplan.Geometry.ICurve** _Location)
    {
    }

    /// <summary>
    /// Passes flags 0, so the context is destructed but its 72 bytes are not freed; the storage
    /// stays with the caller.
    /// </summary>
    internal static unsafe void DestroyExceptionContext(Allplan.Diagnostic.ExceptionContext* _Location) => DeleteExceptionContext(_Location, 0u);

    internal static unsafe void ConstructBRepCopy(BRepAllocator* unused, Allplan.Geometry.BRep3D* _Ptr, Allplan.Geometry.BRep3D* value) => PlaceBRepCopy(_Ptr, PassBRep3DValue(value));

    /// <summary>
    /// Reads the count through a long pointer and reinterprets it as unsigned. The byte size and
    /// the overflow check come from GetAllocationSize.
    /// </summary>
    internal static unsafe Allplan.Geometry.BRep3D* AllocateBReps(BRepAllocator* _Al, ulong* _Count) => AllocateBRepCount(_Al, (ulong)(*(long*)_Count));

    internal static unsafe Allplan.Geometry.BRep3D* DerefBRep(Allplan.Geometry.BRep3D** _It) => *_It;

    internal static unsafe void ConstructExceptionContext(SetAllocator* unused, Allplan.Diagnostic.ExceptionContext* _Ptr, Allplan.Diagnostic.ExceptionContext* value) => PlaceExceptionContextCopy(_Ptr, PassExceptionContextValue(value));

    /// <summary>
    /// Bit 0 of flags selects freeing. With 1 the object is destructed and its 72 bytes go to
    /// delete; with 0 it is only destructed. The pointer is returned in both cases, so after a
    /// freeing call it must not be dereferenced.
    /// </summary>
    internal static unsafe void* DeleteExceptionContext(Allplan.Diagnostic.ExceptionContext* self, uint flags)
    {
        DestructExceptionContext(self);
        if ((flags & 1u) != 0u)
            delete(self, 72);
        return self;
    }

    /// <summary>
    /// Allocates count times 32 bytes. A count above the limit in GetAllocationSize throws before
    /// any allocation happens.
    /// </summary>
    internal static unsafe Allplan.Geometry.BRep3D* AllocateBRepCount(BRepAllocator* self, ulong _Count) => (Allplan.Geometry.BRep3D*)AllocateBytes(GetAllocationSize(_Count));

    /// <summary>
    /// Zeroes the slot first because the target may be raw memory. Without this, SetPointer would
    /// try to release whatever value was already there.
    /// </summary>
    internal static unsafe BufferRef* CopyBufferRef(BufferRef* self, BufferRef* other)
    {
        *(long*)self = 0;
        SetPointer(self, *(CNOI_DBObject**)other);
        return self;
    }

    /// <summary>
    /// The length comes from StringLength, so _Ptr must be a terminated string. The length is
    /// converted by ToSize and the insert is done by the four-argument overload.
    /// </summary>
    internal static unsafe StdGl* InsertChars(StdGl* self, ulong _Off, sbyte* _Ptr) => InsertChars(self, _Off, _Ptr, ToSize(StringLength(_Ptr)));

    /// <summary>
    /// Adds a reference to the incoming object before releasing the current one. The order matters
    /// when both are the same object: releasing first could drop its count to zero and destroy it
    /// before the add. A null incoming pointer is stored without counting, and an empty slot
    /// releases nothing. Example: the slot holds A with count 1 and other is A; the add makes 2,
    /// the release makes 1, and A survives.
    /// </summary>
    internal static unsafe void SetPointer(BufferRef* self, CNOI_DBObject* other_pRep)
    {
        if (other_pRep != null)
            AddRefCount((CNOI_BaseRefCount*)other_pRep);
        if (*(long*)self != 0)
            ReleaseRefCount(*(CNOI_BaseRefCount**)self);
        *(CNOI_DBObject**)self = other_pRep;
    }

    /// <summary>
    /// The allocator is ignored. value passes through PassRy, and PlaceTreeNodePtr builds a 24-byte
    /// entry at _Ptr.
    /// </summary>
    internal static unsafe void ConstructTreeNodePtr(HashAllocator* unused, TreeNodePtr* _Ptr, MapValue* value) => PlaceTreeNodePtr(_Ptr, PassRy(value));

    /// <summary>
    /// Both sp_any_pointer initializers leave self untouched and ignore their second argument.
    /// </summary>
    internal static unsafe boost.detail.sp_any_pointer* InitAnyPointerFromClone(boost.detail.sp_any_pointer* self, boost.exception_detail.CloneHolder* unused)
        => self;

    internal static unsafe boost.detail.sp_any_pointer* InitAnyPointer(boost.detail.sp_any_pointer* self, boost.exception_detail.ErrorInfoHolder* unused) => self;

    internal static unsafe Allplan.Geometry.ICurve3D** PlaceCurve3D(Allplan.Geometry.ICurve3D** _Location, Allplan.Geometry.ICurve3D** value)
    {
        Allplan.Geometry.ICurve3D** _Location2 = (Allplan.Geometry.ICurve3D**)@new(8, _Location);
        *(long*)_Location2 = *(long*)PassCurve3DArg(value);
        return _Location2;
    }

    internal static unsafe std.TupleBase* InitTupleBase(std.TupleBase* self, std._Exact_args_t unused) => self;

    /// <summary>
    /// Stores the type_info pointer in the first 8 bytes of the value part.
    /// </summary>
    internal static unsafe std.TupleValue* InitTupleValue(std.TupleValue* self, boost.exception_detail.type_info_* _Arg)
    {
        *(boost.exception_detail.type_info_**)self = PassTypeInfo(_Arg);
        return self;
    }

    /// <summary>
    /// Points take 24 bytes and are copied by CopyPoint, unlike the pointer slots, which copy only
    /// an address.
    /// </summary>
    internal static unsafe Allplan.Geometry.Point3D* PlacePoint(Allplan.Geometry.Point3D* _Location, Allplan.Geometry.Point3D* value) => CopyPoint((Allplan.Geometry.Point3D*)@new(24, _Location), PassPointArg(value));

    internal static unsafe BufferRef* PassBufferRefArg(BufferRef* _Arg) => _Arg;

    internal static unsafe void ConstructBufferRef(BufferAllocator* unused, BufferRef* _Ptr, BufferRef* value) => PlaceBufferRefCopy(_Ptr, PassBufferRefArg(value));

    /// <summary>
    /// BRep elements take 32 bytes, matching the count times 32 that AllocateBRepCount gets from
    /// GetAllocationSize. This routine copies via CopyBRep, while PlaceBRep builds with InitBRep
    /// from PassBRep3DArg.
    /// </summary>
    internal static unsafe Allplan.Geometry.BRep3D* PlaceBRepCopy(Allplan.Geometry.BRep3D* _Location, Allplan.Geometry.BRep3D* value)
        => CopyBRep((Allplan.Geometry.BRep3D*)@new(32, _Location), PassBRep3DValue(value));

    internal static unsafe Allplan.Geometry.BRep3D* ForwardBRep3D(Allplan.Geometry.BRep3D* _Arg) => _Arg;

    internal static unsafe Allplan.Diagnostic.ExceptionContext* PlaceExceptionContextCopy(Allplan.Diagnostic.ExceptionContext* _Location, Allplan.Diagnostic.ExceptionContext* value)
        => MoveExceptionContext((Allplan.Diagnostic.ExceptionContext*)@new(72, _Location), PassExceptionContextValue(value));

    /// <summary>
    /// The limit 576460752303423487 equals ulong.MaxValue / 32, the same value GetCharDataMaxSize
    /// returns. For any accepted count the multiply by 32 therefore cannot wrap, and larger counts
    /// go to ThrowLengthError. Example: count 3 gives 96 bytes and count 0 gives 0.
    /// </summary>
    internal static ulong GetAllocationSize(ulong _Count)
    {
        ulong _Max_size;
        _Max_size = 576460752303423487U;
        if (_Count > 576460752303423487U)
            ThrowLengthError();
        return _Count * (ulong)(uint)32;
    }

    /// <summary>
    /// All six deleter getters report no deleter by returning null, whatever type is requested.
    /// </summary>
    internal static unsafe void* GetUntypedDeleter(boost.detail.CountedPointer* self) => (void*)null;

    internal static unsafe void* GetDeleter(boost.detail.CountedPointer* self, type_info* type) => (void*)null;

    internal static unsafe void* GetLocalDeleter(boost.detail.CountedPointer* self, type_info* type) => (void*)null;

    internal static unsafe void* GetUntypedDeleter(boost.detail.CountedDeleter* self) => (void*)null;

    internal static unsafe void* GetDeleter(boost.detail.CountedDeleter* self, type_info* type) => (void*)null;

    internal static unsafe void* GetLocalDeleter(boost.detail.CountedDeleter* self, type_info* type) => (void*)null;

    /// <summary>
    /// Both counter destructors only run the shared sp_counted_base teardown.
    /// </summary>
    internal static unsafe void DestroyCounter(boost.detail.CountedPointer* self) => DestroyCountedBase((boost.detail.sp_counted_base*)self);

    internal static unsafe void DestroyCounter(boost.detail.CountedDeleter* self) => DestroyCountedBase((boost.detail.sp_counted_base*)self);

    internal static unsafe boost.exception_detail.type_info_* GetTupleValue(std.TypeInfoTuple* _Tuple) => *(boost.exception_detail.type_info_**)_Tuple;

    internal static unsafe TreeNodePtr* PlaceTreeNodePtr(TreeNodePtr* _Location, MapValue* value) => InitTreeNodePtr((TreeNodePtr*)@new(24, _Location), PassRy(value));

    internal static unsafe BufferRef* PlaceBufferRefCopy(BufferRef* _Location, BufferRef* value) => CopyBufferRef((BufferRef*)@new(8, _Location), PassBufferRefArg(value));

    internal static unsafe void ConstructBRep(BRepAllocator* unused, Allplan.Geometry.BRep3D* _Ptr, Allplan.Geometry.BRep3D* value) => PlaceBRep(_Ptr, PassBRep3DArg(value));

    internal static unsafe std.TypeInfoTuple* PassTypeInfoTupleArg(std.TypeInfoTuple* _Arg) => _Arg;

    internal static unsafe Allplan.Geometry.BRep3D* PlaceBRep(Allplan.Geometry.BRep3D* _Location, Allplan.Geometry.BRep3D* value) => InitBRep((Allplan.Geometry.BRep3D*)@new(32, _Location), PassBRep3DArg(value));

    /// <summary>
    /// The result of passing _Val1 through is dropped. The box is initialized as an empty character
    /// sequence whatever the argument holds.
    /// </summary>
    internal static unsafe ZeroInitBox* InitZeroInitBox(ZeroInitBox* self, std._One_then_variadic_args_t unused, CharPointerBox* _Val1)
    {
        PassCharPointerBoxArg(_Val1);
        InitCharSequence((CharSequence*)self);
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CharPointerBoxEquals(CharPointerBox* _Lhs, CharPointerBox* _Rhs) => true;

    internal static unsafe boost.exception_detail.type_info_* ForwardTypeInfo(boost.exception_detail.type_info_* _Arg) => _Arg;

    internal static unsafe ErrorInfoRef* PassErrorInfoRef(ErrorInfoRef* _Arg) => _Arg;

    internal static unsafe CharPointerBox* PassCharPointerBoxArg(CharPointerBox* _Arg) => _Arg;

    /// <summary>
    /// Placement delete has an empty body and PlacementNew returns _Where. Storage at these
    /// addresses is therefore neither allocated nor freed by them.
    /// </summary>
    internal static unsafe void delete(void* block, void* place, PlacementScopeA.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, PlacementScopeA.__clr_placement_new_t tag) => _Where;

    /// <summary>
    /// Initializes the iterator through its const base at the same address, which stores the
    /// element pointer and the owning container.
    /// </summary>
    internal static unsafe std.CharDataIterator* InitCharDataIterator(std.CharDataIterator* self, CharData* _Parg, std._Container_base0* _Pvector)
    {
        InitCharDataConstIterator((std.CharDataConstIterator*)self, _Parg, _Pvector);
        return self;
    }

    /// <summary>
    /// Push and release for this vector delegate directly to EmplaceBackCharData and TidyCharData.
    /// </summary>
    internal static unsafe void PushBackCharData(std.CharDataVector* self, CharData* _Val) => EmplaceBackCharData(self, _Val);

    internal static unsafe void ReleaseCharData(std.CharDataVector* self) => TidyCharData(self);

    /// <summary>
    /// Steps back by passing the negated offset to AdvanceCharDataConstIterator, by way of
    /// RetreatCharDataConstIterator.
    /// </summary>
    internal static unsafe std.CharDataIterator* RetreatCharDataIterator(std.CharDataIterator* self, long _Off)
    {
        RetreatCharDataConstIterator((std.CharDataConstIterator*)self, _Off);
        return self;
    }

    /// <summary>
    /// Stores the element pointer in the first 8 bytes, then AdoptContainer records the container.
    /// </summary>
    internal static unsafe std.CharDataConstIterator* InitCharDataConstIterator(std.CharDataConstIterator* self, CharData* _Parg, std._Container_base0* _Pvector)
    {
        *(CharData**)self = _Parg;
        AdoptContainer((std._Iterator_base0*)self, (void*)_Pvector);
        return self;
    }

    internal static unsafe std.CharDataAllocator* GetCharDataAllocator(std.CharDataVector* self) => GetFirstCharDataAllocator((std.CharDataPair*)self);

    internal static unsafe void DestroyCharDataRange(std.CharDataVector* self, CharData* _First, CharData* _Last)
    {
    }

    internal static unsafe std.CharDataConstIterator* RetreatCharDataConstIterator(std.CharDataConstIterator* self, long _Off) => AdvanceCharDataConstIterator(self, -_Off);

    internal static unsafe std.CharDataAllocator* GetFirstCharDataAllocator(std.CharDataPair* self) => (std.CharDataAllocator*)self;

    /// <summary>
    /// Frees count times 32 bytes, the same element size used for allocation. The count passed must
    /// therefore be the one that was allocated.
    /// </summary>
    internal static unsafe void DeallocateCharData(std.CharDataAllocator* self, CharData* _Ptr, ulong _Count) => DeallocateBytes((void*)_Ptr, _Count * (ulong)(uint)32);

    /// <summary>
    /// Moves the stored address by 32 bytes per element. Example: offset 3 advances 96 bytes and
    /// offset -2 backs up 64. VerifyOffset has an empty body, so the caller must keep the result
    /// inside the vector.
    /// </summary>
    internal static unsafe std.CharDataConstIterator* AdvanceCharDataConstIterator(std.CharDataConstIterator* self, long _Off)
    {
        VerifyOffset(self, _Off);
        *(long*)self = *(long*)self + _Off * 32;
        return self;
    }

    internal static unsafe void VerifyOffset(std.CharDataConstIterator* self, long _Off)
    {
    }

    internal static unsafe std.CharDataStorage* PassCharDataStorage(std.CharDataStorage* _Val) => _Val;

    internal static unsafe CharData* UnfancyCharData(CharData* _Ptr) => _Ptr;

    internal static unsafe void DestroyCharData(std.CharDataAllocator* unused, CharData* _Ptr) => DestroyCharDataAt(_Ptr);

    /// <summary>
    /// The allocator and the storage share the pair's start address. The allocator has no state,
    /// and InitCharDataStorage sets up the storage.
    /// </summary>
    internal static unsafe std.CharDataPair* InitCharDataPair(std.CharDataPair* self, std._Zero_then_variadic_args_t unused)
    {
        InitCharDataAllocator((std.CharDataAllocator*)self);
        InitCharDataStorage((std.CharDataStorage*)self);
        return self;
    }

    internal static unsafe CharData* PassCharDataArg(CharData* _Arg) => _Arg;

    internal static unsafe std.CharDataAllocator* InitCharDataAllocator(std.CharDataAllocator* self) => self;

    /// <summary>
    /// Flag 0 destructs the element in place without freeing its 32 bytes. The block itself is
    /// returned separately through DeallocateCharData.
    /// </summary>
    internal static unsafe void DestroyCharDataAt(CharData* _Location) => DeleteCharData(_Location, 0);

    internal static unsafe CharData* ForwardCharData(CharData* _Arg) => _Arg;

    internal static unsafe void* DeleteCharData(CharData* self, uint flags)
    {
        DestructCharData(self);
        if ((flags & 1u) != 0u)
            delete(self, 32);
        return self;
    }

    /// <summary>
    /// Grows capacity by half, unless that would go past the maximum. The test capacity &gt; max -
    /// capacity/2 avoids computing capacity * 1.5 beyond the limit, and in that case max is
    /// returned. Otherwise the larger of the geometric size and the request wins. Example: capacity
    /// 10 with request 12 gives 15; request 20 gives 20; capacity 0 with request 1 gives 1.
    /// </summary>
    internal static unsafe ulong CalculateGrowth(std.CharDataVector* self, ulong _Newsize)
    {
        ulong _Mymax = GetCapacity(self);
        ulong _Max_size = GetMaxSize(self);
        ulong _Geometric;
        if (_Mymax > _Max_size - _Mymax / 2)
        {
            return _Max_size;
        }
        else
        {
            _Geometric = _Mymax + _Mymax / 2;
            if (_Geometric < _Newsize)
            {
                return _Newsize;
            }
            else
            {
                return _Geometric;
            }
        }
    }

    internal static unsafe std.CharDataAllocator* GetCharDataAllocatorConst(std.CharDataVector* self) => GetFirstCharDataAllocatorConst((std.CharDataPair*)self);

    /// <summary>
    /// The largest count of 32-byte elements whose byte size still fits in 64 bits.
    /// </summary>
    internal static unsafe ulong GetCharDataMaxSize(std.CharDataAllocator*
        unused) => ulong.MaxValue / (ulong)(uint)32;

    internal static unsafe std.CharDataAllocator* GetFirstCharDataAllocatorConst(std.CharDataPair* self) => (std.CharDataAllocator*)self;

    internal static unsafe void ConstructCharData(std.CharDataAllocator* unused, CharData* _Ptr, CharData* value) => PlaceCharData(_Ptr, ForwardCharData(value));

    /// <summary>
    /// The count is read through a long pointer, and its size is checked by GetAllocationSize in
    /// AllocateCharDataCount.
    /// </summary>
    internal static unsafe CharData* AllocateCharData(std.CharDataAllocator* _Al, ulong* _Count) => AllocateCharDataCount(_Al, (ulong)(*(long*)_Count));

    internal static unsafe CharData* DerefCharData(CharData** _It) => *_It;

    internal static unsafe CharData* AllocateCharDataCount(std.CharDataAllocator* self, ulong _Count) => (CharData*)AllocateBytes(GetAllocationSize(_Count));

    /// <summary>
    /// The copy placement uses CopyCharData; PlaceCharDataMove uses MoveCharData on the same 32
    /// bytes.
    /// </summary>
    internal static unsafe CharData* PlaceCharData(CharData* _Location, CharData* value) => CopyCharData((CharData*)@new(32, _Location), ForwardCharData(value));

    internal static unsafe CharData* MoveCharDataArg(CharData* _Arg) => _Arg;

    internal static unsafe void ConstructCharDataMove(std.CharDataAllocator* unused, CharData* _Ptr, CharData* value) => PlaceCharDataMove(_Ptr, MoveCharDataArg(value));

    internal static unsafe CharData* PlaceCharDataMove(CharData* _Location, CharData* value) => MoveCharData((CharData*)@new(32, _Location), MoveCharDataArg(value));

    internal static unsafe void* PlacementNew(ulong size, void* _Where, PlacementScopeB.__clr_placement_new_t tag) => _Where;

    /// <summary>
    /// Zeroes the slot before ResetLineRef so that no uninitialized pointer is released. The copy
    /// then holds its own reference.
    /// </summary>
    internal static unsafe LineRef* CopyLineRef(LineRef* self, LineRef* other)
    {
        *(long*)self = 0;
        ResetLineRef(self, *(CNOI_GeoLine3D**)other);
        return self;
    }

    /// <summary>
    /// Releases the held reference only when it is non-null. The field is not cleared, so the slot
    /// must not be released again or read afterwards.
    /// </summary>
    internal static unsafe void ReleaseLineRef(LineRef* self)
    {
        if (*(long*)self != 0)
            ReleaseRefCount(*(CNOI_BaseRefCount**)self);
    }

    /// <summary>
    /// Skips zeroing because self already holds a valid pointer, whose reference ResetOwnedSlot
    /// must release. CopyOwnedSlot zeroes first because its target is uninitialized.
    /// </summary>
    internal static unsafe OwnedSlot* AssignOwnedSlot(OwnedSlot* self, OwnedSlot* other)
    {
        ResetOwnedSlot(self, *(CNOI_GeoPoint3D**)other);
        return self;
    }

    internal static unsafe OwnedSlot* CopyOwnedSlot(OwnedSlot* self, OwnedSlot* other)
    {
        *(long*)self = 0;
        ResetOwnedSlot(self, *(CNOI_GeoPoint3D**)other);
        return self;
    }

    /// <summary>
    /// Uses the same add-before-release order as SetPointer, so giving a slot its own object keeps
    /// that object alive.
    /// </summary>
    internal static unsafe void ResetLineRef(LineRef* self, CNOI_GeoLine3D* other_pRep)
    {
        if (other_pRep != null)
            AddRefCount((CNOI_BaseRefCount*)other_pRep);
        if (*(long*)self != 0)
            ReleaseRefCount(*(CNOI_BaseRefCount**)self);
        *(CNOI_GeoLine3D**)self = other_pRep;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLineRefEmpty(LineRef* self) => *(long*)self == 0;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSharedSlotEmpty(SharedSlot* self) => *(long*)self == 0;

    internal static unsafe void ResetOwnedSlot(OwnedSlot* self, CNOI_GeoPoint3D* other_pRep)
    {
        if (other_pRep != null)
            AddRefCount((CNOI_BaseRefCount*)other_pRep);
        if (*(long*)self != 0)
            ReleaseRefCount(*(CNOI_BaseRefCount**)self);
        *(CNOI_GeoPoint3D**)self = other_pRep;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsOwnedSlotEmpty(OwnedSlot* self) => *(long*)self == 0;

    /// <summary>
    /// Both overloads forward to pow and return a double.
    /// </summary>
    internal static double PowDoubleInt(double _Left, int _Right) => pow(_Left, _Right);

    internal static double PowIntInt(int _Left, int _Right) => pow(_Left, _Right);

    internal static unsafe void delete(void* block, void* place, PlacementScopeC.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Forwards its arguments unchanged to the wide-character Win32 MessageBoxW and returns its
    /// result.
    /// </summary>
    internal static unsafe int MessageBox(HWND__* hWnd, char* lpText, char* lpCaption, uint uType)
        => MessageBoxW(hWnd, lpText, lpCaption, uType);

    internal static unsafe void* PlacementNew(ulong size, void* _Where, PlacementScopeC.__clr_placement_new_t tag) => _Where;

    /// <summary>
    /// Initializes only the ManholeElement base part at the same address.
    /// </summary>
    internal static unsafe RingGeometry* InitRingGeometry(RingGeometry* self)
    {
        InitManholeElement((ManholeElement*)self);
        return self;
    }

    internal static unsafe void DestroyStdSy(StdSy* self) => TidyStdSy(self);

    /// <summary>
    /// Both begin helpers fill the caller-provided result and return it, so no iterator is
    /// allocated.
    /// </summary>
    internal static unsafe std.BufferIterator* BeginConst(HashHeader* self, std.BufferIterator* result)
    {
        GetConstBeginIterator(self, result);
        return result;
    }

    internal static unsafe std.BufferIterator* Begin(HashHeader* self, std.BufferIterator* result)
    {
        GetBeginIterator(self, result);
        return result;
    }

    internal static unsafe void DestroyHashHeader(HashHeader* self) => TidyHashHeader(self);

    internal static unsafe std.FlagSlotAllocator* GetFlagSlotAllocator(StdSy* self) => GetFirstFlagSlotAllocator((std.FlagSlotPair*)self);

    /// <summary>
    /// The begin iterator is the first pointer stored in the storage block, paired with that block
    /// as its container.
    /// </summary>
    internal static unsafe std.BufferIterator* GetBeginIterator(HashHeader* self, std.BufferIterator* result)
    {
        std.BufferStorage* _Al = (std.BufferStorage*)self;
        std.BufferStorage* _Alval = PassBufferStorage(_Al);
        BufferRef* _Parg = *(BufferRef**)_Al;
        InitBufferIterator(result, _Parg, (std._Container_base0*)_Alval);
        return result;
    }

    internal static unsafe std.FlagSlotAllocator* GetFirstFlagSlotAllocator(std.FlagSlotPair* self) => (std.FlagSlotAllocator*)self;

    /// <summary>
    /// Flag slots are 8 bytes each, so count times 8 bytes are freed.
    /// </summary>
    internal static unsafe void DeallocateFlagSlots(std.FlagSlotAllocator* self, FlagSlot* _Ptr, ulong _Count) => DeallocateBytes((void*)_Ptr, _Count * (ulong)(uint)8);

    internal static unsafe std.BufferIterator* InitBufferIterator(std.BufferIterator* self, BufferRef* _Parg, std._Container_base0* _Pvector)
    {
        *(BufferRef**)self = _Parg;
        AdoptContainer((std._Iterator_base0*)self, (void*)_Pvector);
        return self;
    }

    internal static unsafe std.BufferOutputIterator* InitBufferOutputIterator(std.BufferOutputIterator* self, HashHeader* _Cont)
    {
        InitBufferOutputIteratorCore(self, _Cont);
        return self;
    }

    internal static unsafe BufferRef* UnwrapBufferIterator(std.BufferIterator* _It) => GetBufferIteratorPointer(_It);

    internal static unsafe BufferRef* GetBufferIteratorPointer(std.BufferIterator* self) => UnfancyBufferRef(*(BufferRef**)self);

    /// <summary>
    /// Subtracts the two stored addresses and shifts right by 3, which gives the number of 8-byte
    /// BufferRef slots between them. Example: addresses 4096 and 4136 give 40 bytes, which is 5
    /// slots. Both arguments are dereferenced, so they must point at valid pointers.
    /// </summary>
    internal static unsafe long CountBufferRefs(BufferRef** _First, BufferRef** _Last) => *(long*)_Last - *(long*)_First >> 3;

    /// <summary>
    /// The offset is ignored and the same iterator is returned. DereferenceOutput and AdvanceOutput
    /// also return self, so the output iterator never moves and every assignment goes straight to
    /// its container.
    /// </summary>
    internal static unsafe std.BufferOutputIterator* OffsetBufferOutputIterator(std.BufferOutputIterator* _It, long _Off)
    {
        std.BufferOutputIterator* _Tmp = _It;
        return _Tmp;
    }

    internal static unsafe std.FlagSlotPair* InitFlagSlotPair(std.FlagSlotPair* self, std._Zero_then_variadic_args_t unused)
    {
        InitFlagSlotAllocator((std.FlagSlotAllocator*)self);
        InitFlagSlotStorage((std.FlagSlotStorage*)self);
        return self;
    }

    internal static unsafe BufferAllocatorBase* InitBufferAllocatorBase(BufferAllocatorBase* self, std._Zero_then_variadic_args_t unused)
    {
        InitBufferAllocator((BufferAllocator*)self);
        InitBufferStorage((std.BufferStorage*)self);
        return self;
    }

    internal static unsafe std.BufferStorage* PassBufferStorage(std.BufferStorage* _Val) => _Val;

    internal static unsafe void ReleaseObjectRef(ObjectRef* self)
    {
        if (*(long*)self != 0)
            ReleaseRefCount(*(CNOI_BaseRefCount**)self);
    }

    internal static unsafe std.BufferOutputIterator* DereferenceOutput(std.BufferOutputIterator* self) => self;

    internal static unsafe std.BufferOutputIterator* AdvanceOutput(std.BufferOutputIterator* self) => self;

    /// <summary>
    /// Reads the container from the iterator's first 8 bytes and hands the value to AssignBuffer.
    /// The iterator itself is left unchanged.
    /// </summary>
    internal static unsafe std.BufferOutputIterator* AssignBufferOutput(std.BufferOutputIterator* self, BufferRef* _Val)
    {
        HashHeader* _Dest = *(HashHeader**)self;
        BufferRef* _Tmp = PassThroughBuffer(_Val);
        AssignBuffer(_Dest, _Tmp);
        return self;
    }

    /// <summary>
    /// Stores the container pointer in the first 8 bytes, where AssignBufferOutput reads it.
    /// </summary>
    internal static unsafe std.BufferOutputIterator* InitBufferOutputIteratorCore(std.BufferOutputIterator* self, HashHeader* _Cont)
    {
        *(HashHeader**)self = PassHashHeader(_Cont);
        return self;
    }

    internal static unsafe std.FlagSlotAllocator* InitFlagSlotAllocator(std.FlagSlotAllocator* self) => self;

    internal static unsafe BufferAllocator* InitBufferAllocator(BufferAllocator* self) => self;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBufferRefEmpty(BufferRef* self) => *(long*)self == 0;

    internal static unsafe void VerifyBufferRange(std.BufferIterator* _First, std.BufferIterator* _Last)
    {
    }

    internal static unsafe BufferRef* UnfancyBufferRef(BufferRef* _Ptr) => _Ptr;

    /// <summary>
    /// Builds a BufferRef from an ObjectRef by taking a new reference on the same object. Zeroing
    /// first keeps SetPointer from releasing the previous contents of the slot.
    /// </summary>
    internal static unsafe BufferRef* ConvertObjectRef(BufferRef* self, ObjectRef* other)
    {
        *(long*)self = 0;
        SetPointer(self, *(CNOI_DBObject**)other);
        return self;
    }

    internal static unsafe FlagSlot* UnfancyFlagSlot(FlagSlot* _Ptr) => _Ptr;

    internal static unsafe void DestroyFlagSlot(std.FlagSlotAllocator* unused, FlagSlot* _Ptr) => DestroyFlagSlotAt(_Ptr);

    internal static unsafe HashHeader* PassHashHeader(HashHeader* _Val) => _Val;

    internal static unsafe std.BufferOutputIterator* PassBufferOutputIterator(std.BufferOutputIterator* _Arg) => _Arg;

    internal static unsafe void DestroyFlagSlotAt(FlagSlot* _Location) => DeleteFlagSlot(_Location, 0);

    /// <summary>
    /// Releases the slot's reference through ReleaseFlagSlot, then frees its 8 bytes only when flag
    /// bit 0 is set. DestroyFlagSlotAt passes 0.
    /// </summary>
    internal static unsafe void* DeleteFlagSlot(FlagSlot* self, uint flags)
    {
        ReleaseFlagSlot(self);
        if ((flags & 1u) != 0u)
            delete(self, 8);
        return self;
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, PlacementScopeD.__clr_placement_new_t tag) => _Where;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsErrorCode(Allplan.Geometry.GeoErrorCode* self, Allplan.Geometry.eGeometryErrorCode value)
        => *(int*)self == (int)value;

    /// <summary>
    /// R is the base radius plus the wall thickness. _Dist = R - sqrt(R² - r²), with r =
    /// radiusOnWall, is the depth of a chord of half-width r into a circle of radius R. _sy and _h0
    /// are 2r·sin(tilt) and r·sin(tilt). The result is the part of the total that exceeds the wall
    /// thickness, never below 0.
    /// </summary>
    internal static double CalculatePipeExcess(double radiusOnWall, double pipeHeight, double baseRadius, double baseWallThickness, double tilt)
    {
        double _Wert;
        double _S;
        double _sy;
        double _h0;

        double _Dist = 0;
        double _Radius = baseRadius + baseWallThickness;
        // Expects radiusOnWall to be no larger than R; otherwise the value under the root is
        // negative.
        _Dist = _Radius - pow(PowDoubleInt(_Radius, 2) - PowDoubleInt(radiusOnWall, 2), 0.5);
        _Wert = _Dist + pipeHeight;
        _sy = radiusOnWall * 2 * sin(tilt);
        _h0 = radiusOnWall * sin(tilt);
        // Example with R 0.6, r 0.2, pipeHeight 0.3 and wall 0.1: _Dist is about 0.0343, so the
        // total starts at 0.3343. With tilt 0, _sy - _h0 is 0, the else branch adds 0, and the
        // result is 0.2343. With sin(tilt) 0.5, _sy is 0.2 and _h0 is 0.1, and since 0.1 > 0.0343
        // the total becomes 0.5 and the result 0.4.
        if (_sy - _h0 > _Dist)
        {
            _Wert += _sy - _Dist;
        }
        else
        {
            _Wert += _h0;
        }
        if (_Wert <= baseWallThickness)
        {
            _S = 0;
        }
        else
        {
            _S = _Wert - baseWallThickness;
        }
        return _S;
    }

    /// <summary>
    /// This and the other handle and ref release helpers drop one reference when the slot is
    /// non-null and leave the pointer in place.
    /// </summary>
    internal static unsafe void ReleaseHandleB(RefHandleB* self)
    {
        if (*(long*)self != 0)
            ReleaseRefCount(*(CNOI_BaseRefCount**)self);
    }

    internal static unsafe void ReleaseHandleC(RefHandleC* self)
    {
        if (*(long*)self != 0)
            ReleaseRefCount(*(CNOI_BaseRefCount**)self);
    }

    /// <summary>
    /// Has the opposite sense to the empty checks: true when a symbol pointer is held.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasBasisSymbol(BasisSymbolRef* self) => *(long*)self != 0;

    /// <summary>
    /// Zeroes the slot first, as the other copy constructors do, so that SetBasisSymbol releases
    /// nothing from the uninitialized target.
    /// </summary>
    internal static unsafe BasisSymbolRef* CopyBasisSymbolRef(BasisSymbolRef* self, BasisSymbolRef* other)
    {
        *(long*)self = 0;
        SetBasisSymbol(self, *(CNOI_BasisSymbol3D**)other);
        return self;
    }

    internal static unsafe void ReleaseBasisSymbolRef(BasisSymbolRef* self)
    {
        if (*(long*)self != 0)
            ReleaseRefCount(*(CNOI_BaseRefCount**)self);
    }

    internal static unsafe void ReleaseHandleD(RefHandleD* self)
    {
        if (*(long*)self != 0)
            ReleaseRefCount(*(CNOI_BaseRefCount**)self);
    }

    internal static unsafe void ReleaseHandleE(RefHandleE* self)
    {
        if (*(long*)self != 0)
            ReleaseRefCount(*(CNOI_BaseRefCount**)self);
    }

    internal static unsafe void ReleaseHandleF(RefHandleF* self)
    {
        if (*(long*)self != 0)
            ReleaseRefCount(*(CNOI_BaseRefCount**)self);
    }

    /// <summary>
    /// Does not zero, because SetMatrix must deal with the matrix pointer already held.
    /// CopyValueSlot zeroes first because its target is uninitialized.
    /// </summary>
    internal static unsafe ValueSlot* AssignValueSlot(ValueSlot* self, ValueSlot* other)
    {
        SetMatrix(self, *(CNOI_GeoMatrix_4x4**)other);
        return self;
    }

    internal static unsafe ValueSlot* CopyValueSlot(ValueSlot* self, ValueSlot* other)
    {
        *(long*)self = 0;
        SetMatrix(self, *(CNOI_GeoMatrix_4x4**)other);
        return self;
    }

    /// <summary>
    /// Takes a reference on p only when p is non-null, and releases nothing because the slot is
    /// being constructed. The caller keeps its own reference.
    /// </summary>
    internal static unsafe ValueSlot* InitValueSlot(ValueSlot* self, CNOI_GeoMatrix_4x4* p)
    {
        *(CNOI_GeoMatrix_4x4**)self = p;
        if (*(long*)self != 0)
            AddRefCount(*(CNOI_BaseRefCount**)self);
        return self;
    }

    /// <summary>
    /// Returns the first-element pointer stored at the start of the vector, passed through
    /// ReturnSjPtr. The push and release helpers below delegate to the emplace and tidy routines.
    /// </summary>
    internal static unsafe ValueSlot* GetValueSlotData(std.ValueSlotVector* self) => ReturnSjPtr(*(ValueSlot**)self);

    internal static unsafe void PushBackValueSlot(std.ValueSlotVector* self, ValueSlot* _Val) => EmplaceBackValueSlot(self, _Val);

    internal static unsafe void ReleaseValueSlots(std.ValueSlotVector* self) => TidyValueSlots(self);

    internal static unsafe void PushBackBlockEntry(BlockHandle* self, BlockEntry* _Val) => EmplaceBackBlockEntry(self, _Val);

    /// <summary>
    /// Self-assignment returns self unchanged. Otherwise the current contents are tidied first, the
    /// allocator data is copied by CopyAssignUd, and then the pair is moved from _Right. Tidying
    /// first means the old contents are released before MoveBlockPair replaces the pair.
    /// </summary>
    internal static unsafe BlockHandle* AssignBlockHandle(BlockHandle* self, BlockHandle* _Right)
    {
        BlockHandle* _Left;
        std._Pocma_values _Pocma_val;
        std.BlockPair* _Left2;
        std.BlockPair* _Right2;
        if (self == ReturnSource(_Right))
        {
            _Left = self;
        }
        else
        {
            BlockAllocator* _Gb_left = GetBlockData(self);
            BlockAllocator* _Other_pairs = GetBlockData(_Right);
            _Pocma_val = std._Pocma_values._Equal_allocators;
            TidyBlockHandle(self);
            CopyAssignUd(_Gb_left, _Other_pairs);
            _Left2 = (std.BlockPair*)self;
            _Right2 = (std.BlockPair*)_Right;
            MoveBlockPair(_Left2, _Right2);
            _Left = self;
        }
        return _Left;
    }

    /// <summary>
    /// Replaces the BRep pointer through SetBRep without zeroing first, so the pointer already held
    /// is passed to SetBRep's own handling.
    /// </summary>
    internal static unsafe FlagSlot* MoveAssignSs(FlagSlot* self, FlagSlot* other)
    {
        SetBRep(self, *(CNOI_GeoBRep3D**)other);
        return self;
    }

    /// <summary>
    /// Follows the same pattern as InitValueSlot for BRep pointers: store p, then add a reference
    /// only when it is non-null.
    /// </summary>
    internal static unsafe FlagSlot* InitFlagSlot(FlagSlot* self, CNOI_GeoBRep3D* p)
    {
        *(CNOI_GeoBRep3D**)self = p;
        if (*(long*)self != 0)
            AddRefCount(*(CNOI_BaseRefCount**)self);
        return self;
    }

    internal static unsafe void ReleaseHandleG(RefHandleG* self)
    {
        if (*(long*)self != 0)
            ReleaseRefCount(*(CNOI_BaseRefCount**)self);
    }

    /// <summary>
    /// Zeroes the slot and then calls SetPresentationStyle, so the new slot owns one reference to
    /// the same style.
    /// </summary>
    internal static unsafe PresentationStyleRef* CopyPresentationStyleRef(PresentationStyleRef* self, PresentationStyleRef* other)
    {
        *(long*)self = 0;
        SetPresentationStyle(self, *(CNOI_PresentationStyle**)other);
        return self;
    }

    internal static unsafe void ReleasePresentationStyleRef(PresentationStyleRef* self)
    {
        if (*(long*)self != 0)
            ReleaseRefCount(*(CNOI_BaseRefCount**)self);
    }

    /// <summary>
    /// Reads the first-element pointer stored at the start of the vector's pair.
    /// </summary>
    internal static unsafe OwnedSlot* GetOwnedSlotData(std.OwnedSlotVector* self)
    {
        OwnedSlot* _Dummy;
        std.OwnedSlotPair* _Mypair = (std.OwnedSlotPair*)self;
        _Dummy = *(OwnedSlot**)_Mypair;
        return _Dummy;
    }

    /// <summary>
    /// The begin iterator is the first-element pointer, with the pair returned by ReturnAbq
    /// recorded as its container.
    /// </summary>
    internal static unsafe std.OwnedSlotIterator* BeginOwnedSlots(std.OwnedSlotVector* self, std.OwnedSlotIterator* result)
    {
        std.OwnedSlotPair* _Mypair = (std.OwnedSlotPair*)self;
        std.OwnedSlotPair* _First = ReturnAbq(_Mypair);
        OwnedSlot* _Myfirst = *(OwnedSlot**)_Mypair;
        InitOwnedSlotIterator(result, _Myfirst, (std._Container_base0*)_First);
        return result;
    }

    internal static unsafe std.OwnedSlotIterator* InitOwnedSlotIterator(std.OwnedSlotIterator* self, OwnedSlot* _Parg, std._Container_base0* _Pvector)
    {
        InitIterator((std.OwnedSlotConstIterator*)self, _Parg, _Pvector);
        return self;
    }

    /// <summary>
    /// EmplaceOwnedSlot fills the caller's result, which is returned so the call can be chained.
    /// </summary>
    internal static unsafe std.OwnedSlotIterator* InsertOwnedSlot(std.OwnedSlotVector* self, std.OwnedSlotIterator* result, std.OwnedSlotConstIterator _Where, OwnedSlot* _Val)
    {
        EmplaceOwnedSlot(self, result, _Where, _Val);
        return result;
    }
}

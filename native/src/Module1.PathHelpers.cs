/*
 * Provides low-level support for unmanaged growable buffers of 24-byte Point3D values, 48-byte
 * PipeData and PipeDimensionLine records, 8-byte curve pointers and 16-byte Path3D values. It
 * covers size limits, 1.5x capacity growth, raw byte allocation, construction and destruction at
 * caller-supplied addresses, and iterators built by reading pointer words at fixed offsets. A
 * container's first word holds its begin pointer and its second word holds its end pointer. An
 * element's life runs in this order: allocate a block, construct in place, destroy with flags 0,
 * then deallocate with the same count. The file also wraps C stdio byte I/O, a selection mouse
 * handler and dialog option setup.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
/// <summary>
/// Returns self without reading other, so the operator leaves the target as it is and only hands it
/// back for chaining; the Ks, Kt and Att versions below behave the same way.
/// </summary>
[SpecialName]
internal static unsafe KrIterator* AdvanceKrIterator(KrIterator* self, KrIterator* other)
{
return self;
}

[SpecialName]
internal static unsafe KsIterator* AdvanceKsIterator(KsIterator* self, KsIterator* other)
{
return self;
}

[SpecialName]
internal static unsafe KtIterator* AdvanceKtIterator(KtIterator* self, KtIterator* other)
{
return self;
}

[SpecialName]
internal static unsafe AttAllocator* AdvanceAttIterator(AttAllocator* self, AttAllocator* other)
{
return self;
}

/// <summary>
/// A zero first word means no buffer is held, so nothing is freed. Any other value is passed to
/// FreeAzgPointer as the address to release.
/// </summary>
internal static unsafe void ReleaseAzgBuffer(AzgHandle* handle)
{
if (*(long*)handle != 0L)
FreeAzgPointer(*(long*)handle);
}

/// <summary>
/// The requested capacity is checked against AtsVectorMaxSize before ReallocateAts runs, so an
/// oversized request reaches the length-error path instead of the allocator.
/// </summary>
internal static unsafe void ReserveAtsCapacity(AtsVector* vector, ulong _Newcapacity)
{
if (_Newcapacity > AtsVectorMaxSize(vector))
ThrowAtsLengthError();
ReallocateAts(vector, _Newcapacity);
}

internal static unsafe void ResetPointRange(NodeSetHeader* header, Allplan.Geometry.Point3D* first, Allplan.Geometry.Point3D* last)
{
}

/// <summary>
/// Chooses the capacity for a requested size _Newsize: grow by half of the current capacity, use
/// _Newsize if that is larger, and clamp to the maximum size. Example with a large maximum:
/// capacity 10 gives 15, so _Newsize 12 yields 15 and _Newsize 20 yields 20. Capacity 0 gives 0, so
/// the result is simply _Newsize.
/// </summary>
internal static unsafe ulong GrowTkCapacity(NodeSetHeader* header, ulong _Newsize)
{
ulong newCapacity;
ulong oldCapacity = NodeSetCapacity(header);
ulong maxSize = NodeSetMaxSize(header);

// The test is written as a subtraction from maxSize so that oldCapacity + oldCapacity/2 is never
// computed when it could pass the maximum or wrap around ulong. Near the limit the result is
// maxSize itself.
if (oldCapacity > maxSize - oldCapacity / 2ul)
{
newCapacity = maxSize;
}
else
{
ulong geometric = oldCapacity + oldCapacity / 2ul;
// When growing by half is not enough for the request, the exact requested size wins, so one call
// always covers _Newsize whenever the maximum allows it.
if (geometric < _Newsize)
{
newCapacity = _Newsize;
}
else
{
newCapacity = geometric;
}
}

return newCapacity;
}

internal static unsafe AttAllocator* CastAtsToAtt(AtsVector* vector)
{
// The vector pointer is reinterpreted through the AtuAllocatorBase view and then as AttAllocator,
// without adding any offset. The allocator therefore sits at the vector's own address.
AttAllocator* result = CastAtuToAtt((AtuAllocatorBase*)vector);
return result;
}

internal static unsafe ulong AttMaxSize(AttAllocator* allocator)
{
// This is the same count limit that ComputePipeDataByteSize enforces, so any count up to this
// value passes that check when the Att allocator hands out PipeDimensionLine blocks.
return 384307168202282325L;
}

internal static unsafe AttAllocator* CastAtuToAtt(AtuAllocatorBase* allocator)
{
AttAllocator* result = (AttAllocator*)allocator;
return result;
}

internal static unsafe AttAllocator* ForwardAtt(AttAllocator* _Arg)
{
return _Arg;
}

internal static unsafe AttAllocator* PassThroughAtt2(AttAllocator* _Arg)
{
return _Arg;
}

internal static unsafe Allplan.Geometry.Point3D* PassThroughPoint(Allplan.Geometry.Point3D* _Arg)
{
return _Arg;
}

internal static unsafe Allplan.Geometry.Point3D* PassThroughPointValue(Allplan.Geometry.Point3D* _Val)
{
return _Val;
}

/// <summary>
/// The allocator argument is not used. The point is copy-constructed straight into _Ptr, which must
/// already address 24 writable bytes.
/// </summary>
internal static unsafe void ConstructPointAt(PointAllocator* allocator, Allplan.Geometry.Point3D* _Ptr, Allplan.Geometry.Point3D* source)
{
CopyPointToLocation(_Ptr, PassThroughPoint3D(source));
}

internal static unsafe CALBELOR.KundenPlugin.Piping.PipeDimensionLine* AllocatePipeDimensionLines(AttAllocator* _Al, ulong* _Count)
{
// The count is read through a long view of the same eight bytes and cast back to ulong, so the
// value arrives unchanged.
CALBELOR.KundenPlugin.Piping.PipeDimensionLine* result = AllocatePipeDimensionLinesCount(_Al, (ulong)(*(long*)_Count));

return result;
}

internal static unsafe CALBELOR.KundenPlugin.Piping.PipeDimensionLine* AllocatePipeDimensionLinesCount(AttAllocator* allocator, ulong _Count)
{
// The byte count comes from ComputePipeDataByteSize, which rejects overlarge counts before
// multiplying by 48. A PipeDimensionLine block is therefore sized exactly like a PipeData block.
CALBELOR.KundenPlugin.Piping.PipeDimensionLine* result = (CALBELOR.KundenPlugin.Piping.PipeDimensionLine*)AllocateBytes(ComputePipeDataByteSize(_Count));

return result;
}

internal static unsafe void ConstructPointCopy(Allplan.Geometry.Point3D* _Obj, Allplan.Geometry.Point3D* source)
{
// Both branches copy-construct source into _Obj. The constant-evaluation branch goes through
// CopyPointToLocation, and the runtime branch calls placement new and the copy constructor
// directly.
if (IsConstantEvaluated())
{
Allplan.Geometry.Point3D* value = PassThroughPoint3D(source);
CopyPointToLocation(PassThroughPointValue(_Obj), value);
}
else
{
// 24 is the Point3D byte size passed to PlacementNew. PlacementNew ignores the size and returns
// the target address unchanged.
CopyConstructPoint3D((Allplan.Geometry.Point3D*)PlacementNew(24UL, (void*)PassThroughPointValue(_Obj)), PassThroughPoint3D(source));
}
}

internal static unsafe Allplan.Geometry.Point3D* DerefPointIterator(Allplan.Geometry.Point3D** _It)
{
Allplan.Geometry.Point3D* result = *_It;

return result;
}

/// <summary>
/// This is the move counterpart of ConstructPointAt. The allocator is unused and source is handed
/// to the move constructor at _Ptr.
/// </summary>
internal static unsafe void ConstructPointMoved(PointAllocator* allocator, Allplan.Geometry.Point3D* _Ptr, Allplan.Geometry.Point3D* source)
{
MovePointToLocation(_Ptr, PassThroughPoint(source));
}

internal static unsafe Allplan.Geometry.Point3D* CopyPointToLocation(Allplan.Geometry.Point3D* _Location, Allplan.Geometry.Point3D* source)
{
// Placement construction returns _Location itself, so the result equals the destination pointer
// once the copy has been made.
Allplan.Geometry.Point3D* result = CopyConstructPoint3D((Allplan.Geometry.Point3D*)PlacementNew(24UL, (void*)_Location), PassThroughPoint3D(source));

return result;
}

internal static ulong ComputePipeDataByteSize(ulong _Count)
{
ulong result;
// Limits the count so that the following multiplication cannot wrap: 384307168202282325 × 48 =
// 18446744073709551600, which still fits in ulong, while one more element would not.
if (_Count > 384307168202282325L)
{
ThrowBadArrayNewLength();
}

// Example: a count of 3 gives 144 bytes. A count of 0 gives 0 bytes, and AllocateBytes receives
// that value unchanged.
result = _Count * 48L;
return result;
}

/// <summary>
/// Only runs the destructor. The memory stays with the buffer and must be released separately with
/// the original count.
/// </summary>
internal static unsafe void DestroyPipeDimensionLine(AttAllocator* allocator, CALBELOR.KundenPlugin.Piping.PipeDimensionLine* _Ptr)
{
DestructPipeDimensionLine(_Ptr);
}

internal static unsafe Allplan.Geometry.Point3D* MovePointToLocation(Allplan.Geometry.Point3D* _Location, Allplan.Geometry.Point3D* source)
{
Allplan.Geometry.Point3D* result = MoveConstructPoint3D((Allplan.Geometry.Point3D*)PlacementNew(24UL, (void*)_Location), PassThroughPoint(source));

return result;
}

/// <summary>
/// This is the do-nothing partner of the placement PlacementNew overload with the same tag. No
/// memory is freed, because placement construction never allocated any.
/// </summary>
internal static unsafe void delete(void* memory, void* place, PointPlacement.__clr_placement_new_t tag)
{
}

/// <summary>
/// Returns the caller's address unchanged and ignores size. The storage must already exist and be
/// large enough for the object built there.
/// </summary>
internal static unsafe void* PlacementNew(ulong size, void* _Where, PointPlacement.__clr_placement_new_t tag)
{
return _Where;
}

/// <summary>
/// Always runs the destructor. Bit 0 of flags also releases the 160-byte object itself, and callers
/// that own the storage elsewhere pass 0. The original pointer is returned either way.
/// </summary>
internal static unsafe void* DestroyPipeGeometry(CALBELOR.KundenPlugin.Piping.PipeGeometry* geometry, uint flags)
{
DestructPipeGeometry(geometry);
if ((flags & 1U) != 0U)
{
delete((void*)geometry, 160UL);
}

void* result = (void*)geometry;
return result;
}

internal static unsafe void InsertPipeData(PipeDataVectorBase* vector, CALBELOR.KundenPlugin.Piping.PipeData* _Val)
{
// Forwards to EmplaceBackPipeData, which adds a copy of _Val at the end of the vector.
EmplaceBackPipeData(vector, _Val);
}

internal static unsafe PipeDataAllocator* GetPipeDataStorage(PipeDataVectorBase* vector)
{
// The vector address is taken as its allocator, with no offset, through the PipeDataAllocatorBase
// view.
PipeDataAllocator* result = CastBbuToBbs((PipeDataAllocatorBase*)vector);
return result;
}

internal static unsafe PipeDataAllocator* PassThroughBbs(PipeDataAllocator* self, PipeDataAllocator* _Al)
{
return self;
}

[SpecialName]
internal static unsafe PipeDataAllocator* IterStepPipeData(PipeDataAllocator* self, PipeDataAllocator* other)
{
return self;
}

internal static unsafe PipeDataAllocator* CastBbuToBbs(PipeDataAllocatorBase* allocator)
{
PipeDataAllocator* result = (PipeDataAllocator*)allocator;
return result;
}

internal static unsafe PipeDataAllocator* CastBbrToBbs(PipeDataVectorBase* vector)
{
PipeDataAllocator* result = CastBbuToStorage((PipeDataAllocatorBase*)vector);
return result;
}

internal static unsafe void DeallocatePipeData(PipeDataAllocator* allocator, CALBELOR.KundenPlugin.Piping.PipeData* _Ptr, ulong _Count)
{
// _Count must equal the count used when the block was allocated, because the byte size is
// recomputed as _Count × 48. Example: a block of 4 records is released as 192 bytes.
DeallocateBytes((void*)_Ptr, _Count * 48L);
}

internal static unsafe PipeDataAllocator* CastBbuToStorage(PipeDataAllocatorBase* allocator)
{
PipeDataAllocator* result = (PipeDataAllocator*)allocator;
return result;
}

internal static unsafe int* MinIntPointer(int* _Left, int* _Right)
{
int* smaller;
// Strict less-than means a tie returns _Left. Only the values are compared, so two distinct
// pointers with equal targets yield _Left.
if (*_Right < *_Left)
{
smaller = _Right;
}
else
{
smaller = _Left;
}

return smaller;
}

internal static unsafe PipeDataAllocatorBase* EmplacePipeDataOne(PipeDataAllocatorBase* pair, std._One_then_variadic_args_t tag, PipeDataAllocator* _Val1)
{
// _Val1 is only passed through and is not stored. The pair's value part is then initialized in
// place by InitPipeDataVectorValue, and the pair itself is returned.
PassThroughBbsArg(_Val1);
InitPipeDataVectorValue((PipeDataVectorValue*)pair);
return pair;
}

internal static unsafe void ReleaseBbwBuffer(PipeDataHolder* holder)
{
// A null first word means the holder owns nothing. Otherwise that word is handed to
// FreePipeDataHolder.
if (*(long*)holder != 0L)
FreePipeDataHolder(*(long*)holder);
}

internal static unsafe void ReserveBbrCapacity(PipeDataVectorBase* vector, ulong _Newcapacity)
{
// This is the PipeData counterpart of ReserveAtsCapacity: the limit check comes before
// reallocation.
if (_Newcapacity > PipeDataVectorMaxSize(vector))
ThrowPipeDataLengthError();
ReallocatePipeData(vector, _Newcapacity);
}

internal static unsafe ulong PipeDataMaxSize(PipeDataAllocator* allocator)
{
// Matches the count limit in ComputePipeDataByteSize, so reported maximum sizes and accepted
// allocation counts agree.
return 384307168202282325L;
}

internal static unsafe CALBELOR.KundenPlugin.Piping.PipeData* PassThroughPipeData(CALBELOR.KundenPlugin.Piping.PipeData* _Arg)
{
return _Arg;
}

internal static unsafe PipeDataAllocator* PassThroughBbsArg(PipeDataAllocator* _Arg)
{
return _Arg;
}

internal static unsafe CALBELOR.KundenPlugin.Piping.PipeData** PassThroughPipeDataPtr(CALBELOR.KundenPlugin.Piping.PipeData** _Arg)
{
return _Arg;
}

internal static unsafe CALBELOR.KundenPlugin.Piping.PipeData* DerefPipeDataIterator(CALBELOR.KundenPlugin.Piping.PipeData** _It)
{
// Reads the element pointer that the iterator holds. The iterator itself is not moved.
CALBELOR.KundenPlugin.Piping.PipeData* result = *_It;
return result;
}

internal static unsafe CALBELOR.KundenPlugin.Piping.PipeData* DerefPipeDataSentinel(CALBELOR.KundenPlugin.Piping.PipeData** _Se)
{
CALBELOR.KundenPlugin.Piping.PipeData* result = *_Se;
return result;
}

internal static unsafe CALBELOR.KundenPlugin.Piping.PipeData* PassThroughPipeDataPointer(CALBELOR.KundenPlugin.Piping.PipeData* _Ptr)
{
return _Ptr;
}

internal static unsafe void DestroyPipeDataAt(PipeDataAllocator* allocator, CALBELOR.KundenPlugin.Piping.PipeData* _Ptr)
{
DestroyPipeData(_Ptr);
}

internal static unsafe CALBELOR.KundenPlugin.Piping.PipeData* AllocatePipeDataFromCount(PipeDataAllocator* _Al, ulong* _Count)
{
// As with point counts, the count is read as a long and cast back to ulong before the 48-byte
// block is allocated.
CALBELOR.KundenPlugin.Piping.PipeData* result = AllocatePipeDataBlock(_Al, (ulong)(*(long*)_Count));

return result;
}

internal static unsafe void ResetPipeDataRange(PipeDataVectorBase* vector, CALBELOR.KundenPlugin.Piping.PipeData* first, CALBELOR.KundenPlugin.Piping.PipeData* last)
{
}

internal static unsafe ulong GrowPipeDataCapacity(PipeDataVectorBase* vector, ulong _Newsize)
{
ulong newCapacity;
// Applies the same 1.5x growth rule and clamping as GrowTkCapacity, here to the PipeData vector's
// capacity and maximum size.
ulong oldCapacity = PipeDataCapacity(vector);
ulong maxSize = PipeDataVectorMaxSize(vector);

if (oldCapacity > maxSize - oldCapacity / 2ul)
{
newCapacity = maxSize;
}
else
{
ulong geometric = oldCapacity + oldCapacity / 2ul;
if (geometric < _Newsize)
{
newCapacity = _Newsize;
}
else
{
newCapacity = geometric;
}
}

return newCapacity;
}

internal static unsafe CALBELOR.KundenPlugin.Piping.PipeData* AllocatePipeDataBlock(PipeDataAllocator* allocator, ulong _Count)
{
// Raw allocation only: no PipeData is constructed here, so each slot must be constructed before
// use.
CALBELOR.KundenPlugin.Piping.PipeData* result = (CALBELOR.KundenPlugin.Piping.PipeData*)AllocateBytes(ComputePipeDataByteSize(_Count));

return result;
}

internal static unsafe void ConstructPipeDataCopy(PipeDataAllocator* allocator, CALBELOR.KundenPlugin.Piping.PipeData* _Ptr, CALBELOR.KundenPlugin.Piping.PipeData* source)
{
// The allocator is unused. The record is copy-constructed with placement at _Ptr.
CopyConstructPipeData(_Ptr, PassThroughPipeData(source));
}

internal static unsafe CALBELOR.KundenPlugin.Piping.PipeData* DerefPipeDataFirst(CALBELOR.KundenPlugin.Piping.PipeData** _It)
{
CALBELOR.KundenPlugin.Piping.PipeData* result = *_It;
return result;
}

internal static unsafe CALBELOR.KundenPlugin.Piping.PipeData** PassThroughPipeDataIter(CALBELOR.KundenPlugin.Piping.PipeData** _Arg)
{
return _Arg;
}

internal static unsafe void DestroyPipeData(CALBELOR.KundenPlugin.Piping.PipeData* _Location)
{
// Passing 0 runs only the destructor and leaves the 48 bytes in the surrounding buffer, which
// DeallocatePipeData later frees in one piece.
ReleasePipeDataStorage(_Location, 0U);
}

internal static unsafe void* ReleasePipeDataStorage(CALBELOR.KundenPlugin.Piping.PipeData* data, uint flags)
{
// Members are destroyed first. When bit 0 is set, the 48-byte record is then freed on its own.
DestructPipeDataMembers(data);
if ((flags & 1U) != 0U)
{
delete((void*)data, 48UL);
}

void* result = (void*)data;
return result;
}

internal static unsafe CALBELOR.KundenPlugin.Piping.PipeData* CopyConstructPipeData(CALBELOR.KundenPlugin.Piping.PipeData* _Location, CALBELOR.KundenPlugin.Piping.PipeData* source)
{
// The copy constructor runs on the address that PlacementNew returns, which is _Location itself,
// so the copy lands in the caller's slot.
CALBELOR.KundenPlugin.Piping.PipeData* result = PipeDataCopyCtor((CALBELOR.KundenPlugin.Piping.PipeData*)PlacementNew(48UL, (void*)_Location), PassThroughPipeData(source));

return result;
}

internal static unsafe CALBELOR.KundenPlugin.Piping.PipeData* PassThroughPipeDataA(CALBELOR.KundenPlugin.Piping.PipeData* _Arg)
{
return _Arg;
}

internal static unsafe CALBELOR.KundenPlugin.Piping.PipeData* PassThroughPipeDataB(CALBELOR.KundenPlugin.Piping.PipeData* _Arg)
{
return _Arg;
}

internal static unsafe void ConstructPipeDataFromValue(PipeDataAllocator* allocator, CALBELOR.KundenPlugin.Piping.PipeData* _Ptr, CALBELOR.KundenPlugin.Piping.PipeData* source)
{
// This is a copy construction. Moved-from construction goes through ConstructPipeDataMoved and the
// move constructor instead.
CopyPipeDataToLocation(_Ptr, PassThroughPipeDataB(source));
}

internal static unsafe CALBELOR.KundenPlugin.Piping.PipeData* PassThroughPipeDataC(CALBELOR.KundenPlugin.Piping.PipeData* _Arg)
{
return _Arg;
}

internal static unsafe void ConstructPipeDataMoved(PipeDataAllocator* allocator, CALBELOR.KundenPlugin.Piping.PipeData* _Ptr, CALBELOR.KundenPlugin.Piping.PipeData* source)
{
MovePipeDataToLocation(_Ptr, PassThroughPipeDataC(source));
}

internal static unsafe CALBELOR.KundenPlugin.Piping.PipeData* CopyPipeDataToLocation(CALBELOR.KundenPlugin.Piping.PipeData* _Location, CALBELOR.KundenPlugin.Piping.PipeData* source)
{
CALBELOR.KundenPlugin.Piping.PipeData* result = PipeDataCopyCtor((CALBELOR.KundenPlugin.Piping.PipeData*)PlacementNew(48UL, (void*)_Location), PassThroughPipeDataB(source));

return result;
}

internal static unsafe CALBELOR.KundenPlugin.Piping.PipeData* MovePipeDataToLocation(CALBELOR.KundenPlugin.Piping.PipeData* _Location, CALBELOR.KundenPlugin.Piping.PipeData* source)
{
// Uses the move constructor, so source may be left in the moved-from state that PipeDataMoveCtor
// defines.
CALBELOR.KundenPlugin.Piping.PipeData* result = PipeDataMoveCtor((CALBELOR.KundenPlugin.Piping.PipeData*)PlacementNew(48UL, (void*)_Location), PassThroughPipeDataC(source));

return result;
}

internal static unsafe void delete(void* memory, void* place, PipeDataPlacement.__clr_placement_new_t tag)
{
}

internal static unsafe void* PlacementNew(ulong size, void* _Where, PipeDataPlacement.__clr_placement_new_t tag)
{
return _Where;
}

internal static unsafe void ReleaseBbzBuffer(PipeDataGuard* guard)
{
// A non-null first word is treated as a reference-counted object and has one reference released. A
// null word releases nothing.
if (*(long*)guard != 0L)
ReleaseRefCount((CNOI_BaseRefCount*)(*(long*)guard));
}

[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsBbzEmpty(PipeDataGuard* guard)
{
// Empty means the first word of the guard is zero. Any non-zero value counts as holding something.
int isEmpty;
if (*(long*)guard == 0L)
{
isEmpty = 1;
}
else
{
isEmpty = 0;
}

bool result = isEmpty != 0;
return result;
}

internal static unsafe void delete(void* memory, void* place, GuardPlacement.__clr_placement_new_t tag)
{
}

internal static unsafe void* PlacementNew(ulong size, void* _Where, GuardPlacement.__clr_placement_new_t tag)
{
return _Where;
}

[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool ReadByteFromFile(sbyte* _Byte, _iobuf* _File)
{
bool result;
// fgetc returns an int, so end of file or an error (-1) is kept apart from a byte value of 0xFF,
// which arrives as 255.
int read = fgetc(_File);
if (read == -1)
{
result = false;
}
else
{
*_Byte = (sbyte)read;
// *_Byte is written only on success. On failure it keeps its earlier value and false is returned.
result = true;
}

return result;
}

[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool WriteByteToFile(sbyte _Byte, _iobuf* _File)
{
int written;
// fputc returns -1 (EOF) on failure and the written character otherwise, so any result other than
// -1 counts as success.
if (fputc(_Byte, _File) != -1)
{
written = 1;
}
else
{
written = 0;
}

bool result = written != 0;
return result;
}

[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool UngetByteFromFile(sbyte* _Byte, _iobuf* _File)
{
int pushedBack;
// The byte is cast to unsigned before ungetc, so a negative sbyte such as -1 is pushed as 255 and
// is not mistaken for EOF.
if (ungetc((byte)(*_Byte), _File) != -1)
{
pushedBack = 1;
}
else
{
pushedBack = 0;
}

bool result = pushedBack != 0;
return result;
}

internal static unsafe void AppendCurveToContainer(CurveVector* vector, Allplan.Geometry.ICurve3D** _Val)
{
// The curve pointer is appended by value: the vector stores the 8-byte pointer, not a copy of the
// curve.
EmplaceBackCurve(vector, PassThroughCurvePointer(_Val));
}

internal static unsafe Allplan.Geometry.Path3D* GetPath3DAt(Path3DVector* vector, ulong _Pos)
{
Allplan.Geometry.Path3D* result;
Path3DVectorBase* vectorBase = (Path3DVectorBase*)vector;

// The first word of the vector is the begin pointer, and each Path3D takes 16 bytes. Example: _Pos
// 3 reads the address begin + 48. No bounds check is made, so _Pos must be below the element
// count.
result = (Allplan.Geometry.Path3D*)(*(long*)vectorBase + (long)(_Pos * 16ul));
return result;
}

internal static unsafe Path3DIterator* BeginPath3DIterator(Path3DVector* vector, Path3DIterator* iterator)
{
// InitPath3DBeginIterator fills the caller's iterator, and that same storage is returned.
InitPath3DBeginIterator(vector, iterator);
return iterator;
}

internal static unsafe Path3DIterator* EndPath3DIterator(Path3DVector* vector, Path3DIterator* iterator)
{
// The end iterator points past the last element.
SetPath3DIteratorParts(iterator, (Allplan.Geometry.Path3D*)((long*)vector)[1], (std._Container_base0*)vector);
return iterator;
}

internal static unsafe void PushBackPath3D(Path3DVector* vector, Allplan.Geometry.Path3D* _Val)
{
EmplaceBackPath3D(vector, _Val);
}

internal static unsafe void ClearPath3DContainer(Path3DVector* vector)
{
// TidyPath3DVector does the clearing.
TidyPath3DVector(vector);
}

internal static unsafe void ImbueStreamLocale(Path3DAllocator* stream, std.locale* _Loc)
{
ImbueLocale(stream, PassThroughLocale(_Loc));
}

internal static unsafe sbyte* GetStringBuffer(StdGl* text)
{
sbyte* result = GetCharSequenceData((CharSequence*)text);
return result;
}

internal static unsafe Path3DBufferAllocator* GetPath3DContainerBase(Path3DVector* vector)
{
Path3DBufferAllocator* result = CastBcjToBci((Path3DAllocatorBase*)vector);
return result;
}

internal static unsafe Path3DIterator* InitPath3DIterator(Path3DVector* vector, Path3DIterator* iterator)
{
Path3DVectorBase* vectorBase = (Path3DVectorBase*)vector;
Path3DIterator* result;
long first;
Path3DVectorBase* container = PassThroughBck(vectorBase);

// The begin pointer is the vector's first word. The iterator also keeps the vector as its owning
// container through SetPath3DIteratorParts.
first = *(long*)vectorBase;
SetPath3DIteratorParts(iterator, (Allplan.Geometry.Path3D*)first, (std._Container_base0*)container);
result = iterator;
return result;
}

internal static unsafe StdGl* SubstringView(StdGl* text, ulong _Off, ulong _Count)
{
// The offset is validated before the substring is built, so an offset past the text never reaches
// ConstructSubstring.
CheckOffset((CharSequence*)text, _Off);
StdGl* result = ConstructSubstring(text, _Off, _Count);
return result;
}

internal static unsafe Path3DIterator* SetPath3DIteratorParts(Path3DIterator* iterator, Allplan.Geometry.Path3D* _Parg, std._Container_base0* _Pvector)
{
*(long*)iterator = (long)_Parg;
AdoptContainer((std._Iterator_base0*)iterator, (void*)_Pvector);
return iterator;
}

internal static unsafe Path3DBufferAllocator* CastBcjToBci(Path3DAllocatorBase* allocator)
{
Path3DBufferAllocator* result = (Path3DBufferAllocator*)allocator;
return result;
}

internal static unsafe void DeallocatePath3D(Path3DBufferAllocator* allocator, Allplan.Geometry.Path3D* _Ptr, ulong _Count)
{
// As with PipeData, the count must match the allocation, here at 16 bytes per Path3D. Example: 5
// paths give 80 bytes.
DeallocateBytes((void*)_Ptr, _Count * 16L);
}

internal static unsafe Path3DContainer* ConstructBcdFromContainer(Path3DContainer* container, CurveVector* _Cont)
{
// The container only records the CurveVector pointer. Later assignments through AssignCurveToBcd
// append to that vector.
InitBcdFromContainer(container, _Cont);
return container;
}

internal static unsafe Allplan.Geometry.Path3D* DerefPath3DIterator(Path3DIterator* _It)
{
Allplan.Geometry.Path3D* result = DerefPath3DIteratorValue(_It);
return result;
}

internal static unsafe Allplan.Geometry.Path3D* DerefPath3DIteratorValue(Path3DIterator* iterator)
{
// The iterator's first word is the current element address, and it is returned unchanged.
Allplan.Geometry.Path3D* result = PassThroughPath3D((Allplan.Geometry.Path3D*)(*(long*)iterator));
return result;
}

internal static unsafe long Path3DDistance(Allplan.Geometry.Path3D** _First, Allplan.Geometry.Path3D** _Last)
{
// The byte difference is shifted right by 4, which divides by the 16-byte element size. Example:
// pointers 64 bytes apart give 4. The shift is on a signed value, so a _Last below _First gives a
// negative count.
long result = *(long*)_Last - *(long*)_First >> 4;
return result;
}

internal static unsafe Path3DContainer* PassThroughBcdOffset(Path3DContainer* _It, long _Off)
{
return _It;
}

internal static unsafe Allplan.Geometry.ICurve3D** PassThroughCurvePointer(Allplan.Geometry.ICurve3D** _Arg)
{
return _Arg;
}

internal static unsafe CurveAllocatorBase* ConstructViDefault(CurveAllocatorBase* allocator, std._Zero_then_variadic_args_t tag)
{
// ReturnCurveArray runs before InitWcStorage. The allocator address then also serves as the
// storage being initialized.
ReturnCurveArray((CurveAllocator*)allocator);
InitWcStorage((WcStorage*)allocator);
return allocator;
}

internal static unsafe Path3DBufferAllocator* PassThroughBci(Path3DBufferAllocator* _Arg)
{
return _Arg;
}

internal static unsafe Allplan.Geometry.Path3D* ExchangePath3DPointer(Allplan.Geometry.Path3D** _Val, void** _New_val)
{
Allplan.Geometry.Path3D* result;
// The old pointer is kept before the overwrite, so the caller gets back the value that was
// replaced.
Allplan.Geometry.Path3D* old = *_Val;
*(long*)_Val = *(long*)_New_val;
result = old;
return result;
}

internal static unsafe Path3DAllocatorBase* ConstructBcjFromRange(Path3DAllocatorBase* pair, std._One_then_variadic_args_t tag, Path3DBufferAllocator* _Val1, Allplan.Geometry.Path3D** first, Allplan.Geometry.Path3D** last, Allplan.Geometry.Path3D** end)
{
PassThroughBciAlt(_Val1);
long firstValue;
long lastValue;

// The three range pointers are read through their addresses and passed to InitPath3DVectorBase in
// begin, last, end order. _Val1 is only passed through.
long endValue = *(long*)PassThroughPath3DPointer(end);

lastValue = *(long*)PassThroughPath3DPointer(last);
firstValue = *(long*)PassThroughPath3DPointer(first);
InitPath3DVectorBase((Path3DVectorBase*)pair, firstValue, lastValue, endValue);
return pair;
}

internal static unsafe Path3DAllocatorBase* ConstructBcjDefault(Path3DAllocatorBase* pair, std._Zero_then_variadic_args_t tag)
{
// Builds an empty base: the allocator part needs no setup, and InitPath3DVectorBase is given no
// range.
ReturnBci((Path3DBufferAllocator*)pair);
InitPath3DVectorBase((Path3DVectorBase*)pair);
return pair;
}

internal static unsafe Path3DAllocator* PassThroughBch(Path3DAllocator* _Val)
{
return _Val;
}

internal static unsafe Path3DVectorBase* PassThroughBck(Path3DVectorBase* _Val)
{
return _Val;
}

internal static unsafe JcHandle* PassThroughJc(JcHandle* _Val)
{
return _Val;
}

internal static unsafe Path3DAllocator* PassThroughBchAlt(Path3DAllocator* _Val)
{
return _Val;
}

[SpecialName]
internal static unsafe Path3DBufferAllocator* AssignBci(Path3DBufferAllocator* self, Path3DBufferAllocator* other)
{
return self;
}

internal static unsafe Path3DContainer* PassThroughBcd(Path3DContainer* container)
{
return container;
}

internal static unsafe Path3DContainer* PassThroughBcdAlt(Path3DContainer* container)
{
return container;
}

internal static unsafe Path3DContainer* AssignCurveToBcd(Path3DContainer* container, Allplan.Geometry.ICurve3D** _Val)
{
Path3DContainer* result;
// The container's first word is the CurveVector pointer set by InitBcdFromContainer. Assigning a
// curve therefore appends it to that vector, and the container stays where it is and is returned
// for chaining.
long target = *(long*)container;
Allplan.Geometry.ICurve3D** curve = PassThroughCurvePointer(_Val);
AppendCurveToContainer((CurveVector*)target, curve);
result = container;
return result;
}

internal static unsafe Path3DContainer* InitBcdFromContainer(Path3DContainer* container, CurveVector* _Cont)
{
*(long*)container = (long)PassThroughSo(_Cont);
return container;
}

internal static unsafe Path3DBufferAllocator* ReturnBci(Path3DBufferAllocator* allocator)
{
return allocator;
}

internal static unsafe void ResetPath3DIteratorRange(Path3DIterator* _First, Path3DIterator* _Last)
{
}

internal static unsafe Allplan.Geometry.Path3D* PassThroughPath3D(Allplan.Geometry.Path3D* _Ptr)
{
return _Ptr;
}

internal static unsafe Allplan.Geometry.ICurve3D** DerefCurveIterator(Allplan.Geometry.ICurve3D*** _It)
{
Allplan.Geometry.ICurve3D** result = *_It;
return result;
}

internal static unsafe Allplan.Geometry.ICurve3D** PassThroughCurvePointerAlt(Allplan.Geometry.ICurve3D** _Arg)
{
return _Arg;
}

internal static unsafe Allplan.Geometry.Path3D* PassThroughPath3DValue(Allplan.Geometry.Path3D* _Arg)
{
return _Arg;
}

internal static unsafe Path3DBufferAllocator* PassThroughBciAlt(Path3DBufferAllocator* _Arg)
{
return _Arg;
}

internal static unsafe Allplan.Geometry.Path3D** PassThroughPath3DPointer(Allplan.Geometry.Path3D** _Arg)
{
return _Arg;
}

internal static unsafe Allplan.Geometry.Path3D* PassThroughPath3DPtr(Allplan.Geometry.Path3D* _Ptr)
{
return _Ptr;
}

internal static unsafe void DestroyPath3DAt(Path3DBufferAllocator* allocator, Allplan.Geometry.Path3D* _Ptr)
{
DestroyPath3D(_Ptr);
}

internal static unsafe CurveVector* PassThroughSo(CurveVector* _Val)
{
return _Val;
}

internal static unsafe void ResetCurveRange(CurveVector* vector, Allplan.Geometry.ICurve3D** first, Allplan.Geometry.ICurve3D** last)
{
}

internal static unsafe ulong GrowCurveCapacity(CurveVector* vector, ulong _Newsize)
{
ulong newCapacity;
// Applies the same 1.5x growth and clamping as GrowTkCapacity, to the curve-pointer vector.
ulong oldCapacity = CurveCapacity(vector);
ulong maxSize = CurveMaxSize(vector);

if (oldCapacity > maxSize - oldCapacity / 2ul)
{
newCapacity = maxSize;
}
else
{
ulong geometric = oldCapacity + oldCapacity / 2ul;
if (geometric < _Newsize)
{
newCapacity = _Newsize;
}
else
{
newCapacity = geometric;
}
}

return newCapacity;
}

internal static unsafe void ResetPath3DRange(Path3DVector* vector, Allplan.Geometry.Path3D* first, Allplan.Geometry.Path3D* last)
{
}

internal static unsafe ulong GrowPath3DCapacity(Path3DVector* vector, ulong _Newsize)
{
ulong newCapacity;
// Applies the same growth rule to the Path3D vector, bounded by Path3DVectorMaxSize.
ulong oldCapacity = Path3DCapacity(vector);
ulong maxSize = Path3DVectorMaxSize(vector);

if (oldCapacity > maxSize - oldCapacity / 2ul)
{
newCapacity = maxSize;
}
else
{
ulong geometric = oldCapacity + oldCapacity / 2ul;
if (geometric < _Newsize)
{
newCapacity = _Newsize;
}
else
{
newCapacity = geometric;
}
}

return newCapacity;
}

internal static unsafe Path3DBufferAllocator* CastBcgToBci(Path3DVector* vector)
{
Path3DBufferAllocator* result = CastBcjToBciAlt((Path3DAllocatorBase*)vector);
return result;
}

internal static unsafe ulong Path3DMaxSize(Path3DBufferAllocator* allocator)
{
// 1152921504606846975 × 16 = 18446744073709551600, so a maximal count of 16-byte paths still has a
// byte size that fits in ulong.
return 1152921504606846975L;
}

internal static unsafe Path3DBufferAllocator* CastBcjToBciAlt(Path3DAllocatorBase* allocator)
{
Path3DBufferAllocator* result = (Path3DBufferAllocator*)allocator;
return result;
}

internal static unsafe Path3DContainer* PassThroughBcdArg(Path3DContainer* _Arg)
{
return _Arg;
}

internal static unsafe void AssignCurveAt(Allplan.Geometry.ICurve3D** _Obj, Allplan.Geometry.ICurve3D** source)
{
// Both branches copy the 8-byte curve pointer from source into _Obj. Only the path to the store
// differs, and no curve object is copied.
if (IsConstantEvaluated())
{
Allplan.Geometry.ICurve3D** value = PassThroughCurvePointerAlt(source);
ConstructCurveFromPointer(PassThroughCurveArg(_Obj), value);
}
else
{
*(long*)PlacementNew(8UL, (void*)PassThroughCurveArg(_Obj)) = *(long*)PassThroughCurvePointerAlt(source);
}
}

internal static unsafe void ConstructCurveCopy(CurveAllocator* allocator, Allplan.Geometry.ICurve3D** _Ptr, Allplan.Geometry.ICurve3D** source)
{
ConstructCurveFromPointer(_Ptr, PassThroughCurvePointerAlt(source));
}

internal static unsafe void ConstructPath3DCopy(Path3DBufferAllocator* allocator, Allplan.Geometry.Path3D* _Ptr, Allplan.Geometry.Path3D* source)
{
ConstructPath3DFromValue(_Ptr, PassThroughPath3DValue(source));
}

internal static unsafe Allplan.Geometry.Path3D* AllocatePath3DFromCount(Path3DBufferAllocator* _Al, ulong* _Count)
{
Allplan.Geometry.Path3D* result = AllocatePath3DBlock(_Al, (ulong)(*(long*)_Count));

return result;
}

internal static unsafe Allplan.Geometry.Path3D* DerefPath3DFirst(Allplan.Geometry.Path3D** _It)
{
Allplan.Geometry.Path3D* result = *_It;
return result;
}

internal static unsafe Allplan.Geometry.Path3D* DerefPath3DSentinel(Allplan.Geometry.Path3D** _Se)
{
Allplan.Geometry.Path3D* result = *_Se;
return result;
}

internal static unsafe Allplan.Geometry.Path3D* DerefPath3DIter(Allplan.Geometry.Path3D** _It)
{
Allplan.Geometry.Path3D* result = *_It;
return result;
}

internal static unsafe void DestroyPath3D(Allplan.Geometry.Path3D* _Location)
{
DeletePath3D(_Location, 0U);
}

internal static unsafe Allplan.Geometry.Path3D* AllocatePath3DBlock(Path3DBufferAllocator* allocator, ulong _Count)
{
// Raw storage for _Count paths. The byte count comes from ComputeAllocBytes, and the slots must be
// constructed before use.
Allplan.Geometry.Path3D* result = (Allplan.Geometry.Path3D*)AllocateBytes(ComputeAllocBytes(_Count));

return result;
}

internal static unsafe Allplan.Geometry.ICurve3D** PassThroughCurveArg(Allplan.Geometry.ICurve3D** _Val)
{
return _Val;
}

internal static unsafe Allplan.Geometry.ICurve3D** ConstructCurveFromPointer(Allplan.Geometry.ICurve3D** _Location, Allplan.Geometry.ICurve3D** source)
{
Allplan.Geometry.ICurve3D** result;
// 8 is the size of one curve pointer slot. PlacementNew returns _Location, and the pointer value
// from source is stored there.
Allplan.Geometry.ICurve3D** placed = (Allplan.Geometry.ICurve3D**)PlacementNew(8UL, (void*)_Location);

*(long*)placed = *(long*)PassThroughCurvePointerAlt(source);
result = placed;
return result;
}

internal static unsafe Allplan.Geometry.Path3D* ConstructPath3DFromValue(Allplan.Geometry.Path3D* _Location, Allplan.Geometry.Path3D* source)
{
// Each Path3D is copy-constructed into a 16-byte slot that the caller already owns.
Allplan.Geometry.Path3D* result = Path3DCopyCtor((Allplan.Geometry.Path3D*)PlacementNew(16UL, (void*)_Location), PassThroughPath3DValue(source));

return result;
}

internal static unsafe Allplan.Geometry.Path3D** PassThroughPath3DPointerAlt(Allplan.Geometry.Path3D** _Arg)
{
return _Arg;
}

internal static unsafe Allplan.Geometry.Path3D* PassThroughPath3DArg(Allplan.Geometry.Path3D* _Arg)
{
return _Arg;
}

internal static unsafe void ConstructPath3DFromRkj(Path3DBufferAllocator* allocator, Allplan.Geometry.Path3D* _Ptr, Allplan.Geometry.Path3D* source)
{
// Differs from ConstructPath3DFromRkf only in the forwarding helper applied to source. Both end in
// Path3DCopyCtor at _Ptr.
CopyPath3DFromRkj(_Ptr, ForwardPath3D(source));
}

internal static unsafe void ConstructPath3DFromRkf(Path3DBufferAllocator* allocator, Allplan.Geometry.Path3D* _Ptr, Allplan.Geometry.Path3D* source)
{
CopyPath3DFromRkf(_Ptr, ForwardPath3DAlt(source));
}

internal static unsafe Allplan.Geometry.Path3D* CopyPath3DFromRkj(Allplan.Geometry.Path3D* _Location, Allplan.Geometry.Path3D* source)
{
Allplan.Geometry.Path3D* result = Path3DCopyCtor((Allplan.Geometry.Path3D*)PlacementNew(16UL, (void*)_Location), ForwardPath3D(source));

return result;
}

internal static unsafe Allplan.Geometry.Path3D* CopyPath3DFromRkf(Allplan.Geometry.Path3D* _Location, Allplan.Geometry.Path3D* source)
{
Allplan.Geometry.Path3D* result = Path3DCopyCtor((Allplan.Geometry.Path3D*)PlacementNew(16UL, (void*)_Location), ForwardPath3DAlt(source));

return result;
}

internal static unsafe void delete(void* memory, void* place, PathPlacement.__clr_placement_new_t tag)
{
}

internal static unsafe void* PlacementNew(ulong size, void* _Where, PathPlacement.__clr_placement_new_t tag)
{
return _Where;
}

internal static unsafe eStdReturn HandleSelectMouseMessage(CALBELOR.KundenPlugin.SelectHandler* handler, int MouseMsg, CStdPoint2D* Pnt, strAddMsgInfo* pMsgInfo)
{
eStdReturn result;

// The base selection handler always runs first. Any result that IsFinalReturn accepts is passed up
// unchanged, and every other case reports OK.
eStdReturn baseResult = BaseSelectMouseMessage((CObjectSelectGeneral*)handler, MouseMsg, Pnt, pMsgInfo);

if (IsFinalReturn(baseResult))
{
result = baseResult;
}
else if (IsSelectMessage(MouseMsg))
{
result = eStdReturn.OK;
}
else
{
result = eStdReturn.OK;
}

return result;
}

internal static unsafe void OnSelectMessageNoop(CALBELOR.KundenPlugin.SelectHandler* handler, strAddMsgInfo* pMsgInfo)
{
}

internal static unsafe void delete(void* memory, void* place, SelectPlacement.__clr_placement_new_t tag)
{
}

internal static unsafe void* PlacementNew(ulong size, void* _Where, SelectPlacement.__clr_placement_new_t tag)
{
return _Where;
}

internal static unsafe WpfDialogNativeControllerOptions* ApplyDialogOptions(WpfDialogNativeControllerOptions* options)
{
// The show options sit at the start of the options structure, so resetting them means initializing
// the CharData at the same address.
ResetShowOptions((WpfDialogNativeControllerOptions.ShowOptions_t*)options);
return options;
}

internal static unsafe WpfDialogNativeControllerOptions.ShowOptions_t* ResetShowOptions(WpfDialogNativeControllerOptions.ShowOptions_t* options)
{
InitCharData((CharData*)options);
return options;
}

internal static unsafe void ReleaseShowOptions(WpfDialogNativeControllerOptions.ShowOptions_t* options)
{
// Releases the CharData set up by ResetShowOptions. Call it once for each reset object.
ReleaseCharData((CharData*)options);
}
}

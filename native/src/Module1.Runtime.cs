using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Destroys the exception base: the message text is freed only when the exception owns it.
    /// </summary>
    internal static void gik(std.exception* self)
    {
        if (self->_DoFree != 0)
            delete(self->_What, 0);
        self->_What = null;
        self->_DoFree = 0;
    }

    /// <summary>
    /// Raised for an element count whose byte size would overflow.
    /// </summary>
    internal static void gjd() => throw new OverflowException("bad array new length");

    internal static void ThrowBadArrayNewLength() => gjd();

    internal static void ThrowLengthError() => throw new InvalidOperationException("vector too long");

    internal static void ThrowAtsLengthError() => ThrowLengthError();

    internal static void ThrowPipeDataLengthError() => ThrowLengthError();

    /// <summary>
    /// Raised when an allocation fails.
    /// </summary>
    internal static void juu() => throw new OutOfMemoryException();

    /// <summary>
    /// Code here never runs in constant evaluation, so the plain runtime path is taken.
    /// </summary>
    internal static bool jdb() => false;

    internal static bool IsConstantEvaluated() => jdb();

    internal static void* AllocateBytes(ulong _Bytes) => @new(_Bytes);

    internal static void DeallocateBytes(void* _Ptr, ulong _Bytes) => delete(_Ptr, _Bytes);

    internal static void* hgz(ulong _Bytes) => AllocateBytes(_Bytes);

    internal static void hgq(void* _Ptr, ulong _Bytes) => DeallocateBytes(_Ptr, _Bytes);

    /// <summary>
    /// Frees the storage of _Count 56-byte tree nodes.
    /// </summary>
    internal static void hla(std.qg* self, std.pm* _Ptr, ulong _Count) => hgq(_Ptr, _Count * 56UL);

    /// <summary>
    /// Byte size of _Count 16-byte paths, with the same limit as Path3DMaxSize.
    /// </summary>
    internal static ulong ComputeAllocBytes(ulong _Count)
    {
        if (_Count > 1152921504606846975UL)
            ThrowBadArrayNewLength();
        return _Count * 16UL;
    }

    internal static void FreeAzgPointer(long _Ptr) => DeallocateBytes((void*)_Ptr, 0);

    internal static void FreePipeDataHolder(long _Ptr) => DeallocateBytes((void*)_Ptr, 0);

    /// <summary>
    /// Placement form without a tag: the object is built at _Where, nothing is allocated.
    /// </summary>
    internal static void* PlacementNew(ulong size, void* _Where) => _Where;

    /// <summary>
    /// Length of a null-terminated narrow string.
    /// </summary>
    internal static ulong StringLength(sbyte* _Ptr)
    {
        ulong length = 0;
        while (_Ptr[length] != 0)
            length++;
        return length;
    }

    internal static ulong ToSize(ulong _Length) => _Length;

    internal static ulong hab(sbyte* _Ptr) => StringLength(_Ptr);

    internal static ulong hfo(ulong _Length) => ToSize(_Length);

    internal static sbyte* gjr(type_info* self) => self->_Name;

    /// <summary>
    /// Two type_info objects describe the same type when they are one object or carry the same
    /// name.
    /// </summary>
    internal static bool gjq(type_info* self, type_info* other) => self == other || strcmp(gjr(self), gjr(other)) == 0;

    internal static boost.exception_detail.type_info_* hli(boost.exception_detail.type_info_* _Arg) => _Arg;

    /// <summary>
    /// Sets the format flags under mask and keeps the others.
    /// </summary>
    internal static void jon(std.ios_base* self, int _Newfmtflags, int _Mask)
    {
        self->_Fmtfl = (self->_Fmtfl & ~_Mask) | (_Newfmtflags & _Mask);
    }

    internal static void joq(Allplan.IFW.Framework.BaseEnum* self, Allplan.IFW.Framework.BaseEnum* _Rhs)
    {
        self->Value = _Rhs->Value;
    }

    /// <summary>
    /// Ends a dump entry; the stream keeps nothing to flush.
    /// </summary>
    internal static void jur(Allplan.Diagnostic.DumpStream* @out)
    {
    }

    /// <summary>
    /// Static initialisation guards of the boost.python registrations; nothing is left to run.
    /// </summary>
    internal static void hvo(long _Count, boost.fh _Recheck)
    {
    }

    internal static void hvp(long _Count, boost.fh _Recheck)
    {
    }

    /// <summary>
    /// The shared tag object that hwj hands out.
    /// </summary>
    static readonly void* ccs = @new(1);
}

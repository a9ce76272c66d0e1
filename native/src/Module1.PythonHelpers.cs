/*
 * Wraps native objects from the C++ standard library, Boost and the Python C API so they can be
 * built, read, copied and released from C# through raw pointers. Most methods work on one struct's
 * fields, or cast to a base type and pass the call down a chain, as in gka → gjy → gik. Python
 * objects are counted through got, gov and the immortal test in goq, and object_base and
 * decref_guard both release through that path. Counted handles (shared_count, weak_count and the
 * pRep holders) are copied, moved, swapped and released. A GCHandle stored in lu lets native
 * memory reach a managed palette object; gsl must run before gsh, gsi or gsj, and gsk ends it.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
    /// <summary>
    /// Returns the largest value a signed 64-bit integer can hold, 9223372036854775807.
    /// </summary>
    internal static long gii()
    {
        return long.MaxValue;
    }

    /// <summary>
    /// Each destructor of this kind casts to the base type and hands the same address down, so the
    /// base part is torn down by one shared routine.
    /// </summary>
    internal static unsafe void gip(std.bad_exception* self)
    {
        gik((std.exception*)self);
    }

    internal static unsafe void gis(std.bad_alloc* self)
    {
        gik((std.exception*)self);
    }

    /// <summary>
    /// Goes through gis rather than straight to gik, so it follows the same two-step chain as a
    /// bad_alloc.
    /// </summary>
    internal static unsafe void giv(std.bad_array_new_length* self)
    {
        gis((std.bad_alloc*)self);
    }

    /// <summary>
    /// Passes the exception_ptr slot to __ExceptionPtrDestroy and does nothing else with it.
    /// </summary>
    internal static unsafe void giw(std.exception_ptr* _Obj)
    {
        __ExceptionPtrDestroy(_Obj);
    }

    internal static unsafe void giz(std.bad_variant_access* self)
    {
        gik((std.exception*)self);
    }

    /// <summary>
    /// Assignment that leaves self untouched and returns it, whatever other holds.
    /// </summary>
    [SpecialName]
    internal static unsafe std.hy* gjc(std.hy* self, std.hy* other)
    {
        return self;
    }

    internal static unsafe void* gje(ulong _Bytes)
    {
        return @new(_Bytes);
    }

    /// <summary>
    /// Empty bodies like this one and the next three accept their arguments and change no state.
    /// </summary>
    internal static void gjg(std._Container_base0* self)
    {
    }

    internal static void gjh(std._Container_base0* self, std._Container_base0* _Cont)
    {
    }

    internal static void gji(std._Container_base0* self, std._Fake_allocator* _Al)
    {
    }

    internal static void gjj(std._Iterator_base0* self, void* _Pnext)
    {
    }

    /// <summary>
    /// Copies only _Ptr from _Right and returns self, so assignments can be chained.
    /// </summary>
    internal static unsafe std._Iterator_base12* gjl(std._Iterator_base12* self, std._Iterator_base12* _Right)
    {
        self->_Ptr = _Right->_Ptr;
        return self;
    }

    /// <summary>
    /// Ignores allocator and container and returns self unchanged.
    /// </summary>
    internal static unsafe std._Fake_proxy_ptr_impl* gjm(std._Fake_proxy_ptr_impl* self, std._Fake_allocator* allocator, std._Container_base0* container)
    {
        return self;
    }

    internal static void gjn(std._Fake_proxy_ptr_impl* self)
    {
    }

    /// <summary>
    /// Moves *_Ptr forward to the next multiple of _Bound and shrinks *_Space by the same amount,
    /// returning the new address, or null with both left as they were when the room is too small.
    /// _Bound must be a power of two because the mask _Bound - 1 stands in for a remainder.
    /// Example: _Bound 16, address ending in 0x4, _Size 8, space 24: the low bits are 4, so the
    /// adjustment is 12, 24 - 12 = 12 ≥ 8, the pointer moves by 12 and space becomes 12.
    /// </summary>
    internal static unsafe void* gjo(
        ulong _Bound,
        ulong _Size,
        void** _Ptr,
        ulong* _Space)
    {
        // Subtraction binds tighter than &, so this is *_Ptr & (_Bound - 1), the offset past the
        // last boundary.
        var _Adjusted = (ulong)(*_Ptr) & _Bound - 1;
        // An address already on a boundary needs no adjustment; otherwise the gap up to the next
        // boundary is _Bound minus the offset.
        if (_Adjusted != 0)
            _Adjusted = _Bound - _Adjusted;
        void* aligned;
        // Testing *_Space < _Adjusted first keeps the unsigned subtraction on the right from
        // wrapping round to a huge value.
        if (*_Space < _Adjusted || *_Space - _Adjusted < _Size)
            aligned = (void*)0;
        else
        {
            *_Ptr = (byte*)*_Ptr + _Adjusted;
            *_Space -= _Adjusted;
            aligned = *_Ptr;
        }
        return aligned;
    }

    internal static unsafe void gju(std.bad_cast* self)
    {
        gik((std.exception*)self);
    }

    internal static unsafe void gjy(std.logic_error* self)
    {
        gik((std.exception*)self);
    }

    internal static unsafe void gka(std.out_of_range* self)
    {
        gjy((std.logic_error*)self);
    }

    internal static unsafe void gkd(std.runtime_error* self)
    {
        gik((std.exception*)self);
    }

    internal static unsafe void gkf(std.range_error* self)
    {
        gkd((std.runtime_error*)self);
    }

    internal static unsafe void gki(std._System_error* self)
    {
        gkd((std.runtime_error*)self);
    }

    internal static unsafe void gkk(std.system_error* self)
    {
        gki((std._System_error*)self);
    }

    internal static unsafe void gkp(std.bad_weak_ptr* self)
    {
        gik((std.exception*)self);
    }

    internal static void gkr(std._Ref_count_base* self)
    {
    }

    internal static unsafe void* gkv(std._Ref_count_base* self, type_info* type)
    {
        return null;
    }

    internal static unsafe void glc(std.ios_base.failure* self)
    {
        gkk((std.system_error*)self);
    }

    /// <summary>
    /// Copies a null-terminated wide string into new zeroed memory and returns the copy; the caller
    /// owns it. Example: "ab" has wcslen 2, so three chars including the terminator are counted,
    /// calloc gets 3 × 2 = 6 bytes and wmemcpy copies all three.
    /// </summary>
    internal static unsafe char* gle(char* _Ptr)
    {
        char* _Ptr_copy;
        var _Count2 = wcslen(_Ptr) + 1;
        _Ptr_copy = (char*)calloc(_Count2, 2);
        // juu is called when calloc fails; the wmemcpy below is still reached if juu returns.
        if (_Ptr_copy == null)
        {
            juu();
        }
        wmemcpy(_Ptr_copy, _Ptr, _Count2);
        return _Ptr_copy;
    }

    /// <summary>
    /// Passes two fixed values to jon for the stream and returns it, so it can be used in a chain
    /// of stream manipulators.
    /// </summary>
    internal static unsafe std.ios_base* glf(std.ios_base* _Iosbase)
    {
        jon(_Iosbase, 2048, 3584);
        return _Iosbase;
    }

    internal static unsafe boost.ik* glk(boost.ik* self, sbyte* v)
    {
        self->first = v;
        return self;
    }

    internal static unsafe boost.il* gll(boost.il* self, sbyte* v)
    {
        self->first = v;
        return self;
    }

    internal static unsafe boost.im* glm(boost.im* self, int v)
    {
        self->first = v;
        return self;
    }

    internal static void gls(void* first, void* second)
    {
    }

    /// <summary>
    /// A null manager is the empty state, which glv then reports as true.
    /// </summary>
    internal static unsafe boost.function_base* glu(boost.function_base* self)
    {
        self->manager = null;
        return self;
    }

    internal static unsafe bool glv(boost.function_base* self)
    {
        return self->manager == null;
    }

    /// <summary>
    /// Reads only the lowest bit of the manager pointer as a flag; an address ending in 1 gives
    /// true, an even one false.
    /// </summary>
    internal static unsafe bool glw(boost.function_base* self)
    {
        return ((ulong)self->manager & 1) != 0;
    }

    internal static unsafe void gly(boost.bad_function_call* self)
    {
        gkd((std.runtime_error*)self);
    }

    /// <summary>
    /// Copy construction: impl_ is cleared first so that gmb starts from an empty target before it
    /// takes over from other.
    /// </summary>
    [SpecialName]
    internal static unsafe DialogControllerDataWrapper* gma(DialogControllerDataWrapper* self, DialogControllerDataWrapper* other)
    {
        self->impl_ = null;
        gmb(self, other);
        return self;
    }

    [SpecialName]
    internal static unsafe Allplan.IFW.Input.BaseInputModeDefines.eInputMode* gmf(Allplan.IFW.Input.BaseInputModeDefines.eInputMode* self, Allplan.IFW.Input.BaseInputModeDefines.eInputMode* _Rhs)
    {
        joq((Allplan.IFW.Framework.BaseEnum*)self, (Allplan.IFW.Framework.BaseEnum*)_Rhs);
        return self;
    }

    internal static unsafe Allplan.Diagnostic.DumpStream* gmg(Allplan.Diagnostic.DumpStream* @out)
    {
        jur(@out);
        return @out;
    }

    /// <summary>
    /// Strict less-than for type identities. Two wrappers holding the same type_info pointer are
    /// never less than each other; otherwise the type names from gjr decide through strcmp.
    /// Example: names "A" and "B" give strcmp &lt; 0, so A &lt; B is true and B &lt; A false.
    /// </summary>
    internal static unsafe bool gmj(
        boost.exception_detail.type_info_* self,
        boost.exception_detail.type_info_* _Rhs)
    {
        int less;
        bool result;
        if ((*(type_info**)self != *(type_info**)_Rhs) && strcmp(gjr(*(type_info**)self), gjr(*(type_info**)_Rhs)) < 0)
            less = 1;
        else
            less = 0;
        result = less != 0;
        return result;
    }

    /// <summary>
    /// Default state is no counter, so the destructor below has nothing to release.
    /// </summary>
    internal static unsafe boost.detail.shared_count* gmt(boost.detail.shared_count* self)
    {
        self->pi_ = null;
        return self;
    }

    /// <summary>
    /// Releases through gmp only when a counter is held; an empty count is skipped.
    /// </summary>
    internal static unsafe void gmu(boost.detail.shared_count* self)
    {
        var counted = self->pi_;
        if (counted != null) {
            gmp(counted);
        }
    }

    /// <summary>
    /// Copy construction shares r's counter and passes it to gmo, so both handles now hold it; a
    /// null counter is copied as null with no call.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.detail.shared_count* gmt(boost.detail.shared_count* self, boost.detail.shared_count* r)
    {
        self->pi_ = r->pi_;
        if (self->pi_ != null)
        {
            gmo(self->pi_);
        }
        return self;
    }

    /// <summary>
    /// Move: the counter passes to self and r is left empty, so only one of them will release it
    /// later and gmo is not called.
    /// </summary>
    internal static unsafe boost.detail.shared_count* mtw(boost.detail.shared_count* self, boost.detail.shared_count* r)
    {
        self->pi_ = r->pi_;
        r->pi_ = null;
        return self;
    }

    /// <summary>
    /// Swaps the two counter pointers through a temporary; no count is changed, because each
    /// counter still has exactly one holder.
    /// </summary>
    internal static unsafe void gmv(boost.detail.shared_count* self, boost.detail.shared_count* r)
    {
        boost.detail.sp_counted_base* pp_cb = r->pi_;
        r->pi_ = self->pi_;
        self->pi_ = pp_cb;
    }

    /// <summary>
    /// Same sharing pattern as the shared_count copy, but gmq is called on the counter, so weak and
    /// strong holds are kept apart.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.detail.weak_count* gmw(boost.detail.weak_count* self, boost.detail.weak_count* r)
    {
        self->pi_ = r->pi_;
        if (self->pi_ != null)
        {
            gmq(self->pi_);
        }
        return self;
    }

    internal static unsafe void gmx(boost.bad_weak_ptr* self)
    {
        gik((std.exception*)self);
    }

    internal static void gmz(boost.detail.sp_any_pointer first, boost.detail.sp_any_pointer second, boost.detail.sp_any_pointer third)
    {
    }

    internal static unsafe void gnm(std.ja* self)
    {
        gum((std.ms*)self);
    }

    /// <summary>
    /// Runs gne on the object, then frees its 64 bytes only when bit 0 of flags is set. Self is
    /// returned either way, so a caller that set the bit must not use the pointer afterwards.
    /// </summary>
    internal static unsafe void* gnp(boost.exception_detail.error_info_container_impl* self, uint flags)
    {
        gne(self);
        if ((flags & 1) != 0)
        {
            delete(self, 64);
        }

        return self;
    }

    internal static boost.tuples.null_type gns()
    {
        return default;
    }

    /// <summary>
    /// Both overloads reinterpret the exception_ptr as boost.je and leave the copying to gtw.
    /// </summary>
    internal static unsafe boost.exception_ptr* gny(boost.exception_ptr* self, boost.je* ptr)
    {
        gtw((boost.je*)self, ptr);
        return self;
    }

    internal static unsafe void gof(boost.exception_ptr* self)
    {
        gnx((boost.je*)self);
    }

    [SpecialName]
    internal static unsafe boost.exception_ptr* gny(boost.exception_ptr* self, boost.exception_ptr* other)
    {
        gtw((boost.je*)self, (boost.je*)other);
        return self;
    }

    /// <summary>
    /// Treats an object whose reference count, read as a 32-bit int, is negative as immortal; such
    /// objects are never counted down or freed.
    /// </summary>
    internal static unsafe int goq(_object* op)
    {
        int immortal;
        if ((int)op->ob_refcnt < 0)
            immortal = 1;
        else
            immortal = 0;
        return immortal;
    }

    /// <summary>
    /// Counts down a non-immortal object and passes it to _Py_Dealloc when the count reaches zero.
    /// op must not be null; gov is the null-tolerant form. Example: a count of 1 drops to 0 and the
    /// object is deallocated, while a count of 3 just becomes 2.
    /// </summary>
    internal static unsafe void got(_object* op)
    {
        if (goq(op) == 0)
        {
            op->ob_refcnt -= 1;
            if (op->ob_refcnt == 0)
            {
                _Py_Dealloc(op);
            }
        }
    }

    /// <summary>
    /// Null-tolerant wrapper: gos runs only for a non-null object.
    /// </summary>
    internal static unsafe void gou(_object* op)
    {
        if (op != null) {
            gos(op);
        }
    }

    internal static unsafe void gov(_object* op)
    {
        if (op != null) {
            got(op);
        }
    }

    internal static unsafe std.jm* gow(std.jm* self)
    {
        hde(self);
        return self;
    }

    internal static unsafe boost.python.type_info* gox(boost.python.type_info* self, type_info* t)
    {
        self->object1 = t;
        return self;
    }

    internal static unsafe bool goy(boost.python.type_info* self, boost.python.type_info* rhs)
    {
        return gjq(self->object1, rhs->object1);
    }

    internal static unsafe sbyte* goz(boost.python.type_info* self)
    {
        sbyte* result;
        var name = gjr(self->object1);
        result = name;
        return result;
    }

    /// <summary>
    /// The guard takes the object without touching its count; gpc releases it, and gpd clears it so
    /// that a later gpc releases nothing.
    /// </summary>
    internal static unsafe boost.python.detail.decref_guard* gpb(boost.python.detail.decref_guard* self, _object* o)
    {
        self->m_obj = o;
        return self;
    }

    /// <summary>
    /// Goes through gov, so a guard cleared by gpd or built with null does nothing here.
    /// </summary>
    internal static unsafe void gpc(boost.python.detail.decref_guard* self)
    {
        gov(self->m_obj);
    }

    internal static unsafe void gpd(boost.python.detail.decref_guard* self)
    {
        self->m_obj = null;
    }

    internal static unsafe boost.python.type_info* gpf(boost.python.type_info* self, boost.apb* typeTag, boost.mpl.jn* marker)
    {
        gpa(self);
        return self;
    }

    /// <summary>
    /// Maps the bool to 1 or 0 for PyBool_FromLong and returns the new Python object.
    /// </summary>
    internal static unsafe _object* gpg(boost.python.ju* self, bool* x)
    {
        return PyBool_FromLong(*x ? 1 : 0);
    }

    /// <summary>
    /// Builds a Python string from the wide text at gvn(x), with the length taken from gvm(x) and
    /// passed through hdf.
    /// </summary>
    internal static unsafe _object* gpi(boost.python.jv* self, std.ia* x)
    {
        _object* result;
        var size = hdf((long)gvm(x));
        result = PyUnicode_FromWideChar(gvn(x), size);
        return result;
    }

    internal static unsafe boost.python.converter.arg_lvalue_from_python_base* gpk(boost.python.converter.arg_lvalue_from_python_base* self, void* result)
    {
        self->result = result;
        return self;
    }

    /// <summary>
    /// A non-null result means the lvalue conversion found an object to use.
    /// </summary>
    internal static unsafe bool gpl(boost.python.converter.arg_lvalue_from_python_base* self)
    {
        int convertible;
        if (self->result != null)
            convertible = 1;
        else
            convertible = 0;
        return convertible != 0;
    }

    /// <summary>
    /// Returns the address of the converter itself viewed as a pointer-to-pointer, not the value of
    /// result.
    /// </summary>
    internal static unsafe void** gpm(boost.python.converter.arg_lvalue_from_python_base* self)
    {
        var storage = (void**)self;
        return storage;
    }

    internal static unsafe boost.python.jw* gpn(boost.python.jw* self, _object* p)
    {
        self->m_p = p;
        return self;
    }

    internal static unsafe bool gpo(boost.python.jw* self)
    {
        return true;
    }

    internal static unsafe _object* gpp(boost.python.jw* self)
    {
        return self->m_p;
    }

    /// <summary>
    /// Returns a null type object pointer.
    /// </summary>
    internal static unsafe _typeobject* gpq()
    {
        _typeobject* result;
        var noType = (_typeobject*)0;
        result = noType;
        return result;
    }

    /// <summary>
    /// Passes rhs through hdg and stores what it returns in self, both viewed as std.lz.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.python.objects.py_function* gpr(boost.python.objects.py_function* self, boost.python.objects.py_function* rhs)
    {
        hdh((std.lz*)self, hdg((std.lz*)rhs));
        return self;
    }

    internal static unsafe void gps(boost.python.api.@object* self)
    {
        gpv((boost.python.api.object_base*)self);
    }

    [SpecialName]
    internal static unsafe boost.python.api.@object* gpt(boost.python.api.@object* self, boost.python.api.@object* other)
    {
        gpu((boost.python.api.object_base*)self, (boost.python.api.object_base*)other);
        return self;
    }

    internal static unsafe boost.python.api.@object* mtx(boost.python.api.@object* self, boost.python.api.@object* other)
    {
        gpu((boost.python.api.object_base*)self, (boost.python.api.object_base*)other);
        return self;
    }

    /// <summary>
    /// Copy: the new pointer is whatever hdj returns for other's pointer, so the copy can hold its
    /// own reference.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.python.api.object_base* gpu(boost.python.api.object_base* self, boost.python.api.object_base* other)
    {
        self->m_ptr = hdj(other->m_ptr);
        return self;
    }

    /// <summary>
    /// Adopts ptr as given, with no count change, so the caller hands its reference to this object.
    /// </summary>
    internal static unsafe boost.python.api.object_base* gpu(boost.python.api.object_base* self, _object* ptr)
    {
        self->m_ptr = ptr;
        return self;
    }

    /// <summary>
    /// Releases through got, which does not check for null, so m_ptr must hold an object when this
    /// runs.
    /// </summary>
    internal static unsafe void gpv(boost.python.api.object_base* self)
    {
        got(self->m_ptr);
    }

    internal static unsafe _object* gpw(boost.python.api.object_base* self)
    {
        return self->m_ptr;
    }

    internal static unsafe _object* gpx(boost.python.api.@object* x, boost.python.tag_t __unnamed001)
    {
        return gpw((boost.python.api.object_base*)x);
    }

    /// <summary>
    /// slice_nil is built and destroyed as a plain object, through the object constructor and gps.
    /// </summary>
    internal static unsafe boost.python.api.slice_nil* gpy(boost.python.api.slice_nil* self)
    {
        gpt((boost.python.api.@object*)self);
        return self;
    }

    internal static unsafe void gqb(boost.python.api.slice_nil* self)
    {
        gps((boost.python.api.@object*)self);
    }

    internal static unsafe boost.python.detail.write_type_id* gqc(boost.python.detail.write_type_id* self, boost.python.type_info** p)
    {
        self->p = p;
        return self;
    }

    internal static unsafe void gqh(boost.numeric.negative_overflow* self)
    {
        gqi((boost.numeric.bad_numeric_cast*)self);
    }

    internal static unsafe void gqi(boost.numeric.bad_numeric_cast* self)
    {
        gju((std.bad_cast*)self);
    }

    internal static unsafe void gqj(boost.numeric.positive_overflow* self)
    {
        gqi((boost.numeric.bad_numeric_cast*)self);
    }

    internal static void gqq()
    {
    }

    internal static void gqr()
    {
    }

    internal static void gqs()
    {
    }

    internal static void gqt()
    {
    }

    /// <summary>
    /// The options are set up and torn down through their ShowOptions_t part, which itself goes
    /// through the string helpers gvt and gvq.
    /// </summary>
    internal static unsafe WpfDialogNativeControllerOptions* gqz(WpfDialogNativeControllerOptions* self)
    {
        gra((WpfDialogNativeControllerOptions.ShowOptions_t*)self);
        return self;
    }

    internal static unsafe WpfDialogNativeControllerOptions.ShowOptions_t* gra(WpfDialogNativeControllerOptions.ShowOptions_t* self)
    {
        gvt((std.ia*)self);
        return self;
    }

    internal static unsafe std.ld* grd(std.ld* self)
    {
        gre((std.le*)self);
        return self;
    }

    internal static unsafe void grf(WpfDialogNativeControllerOptions.ShowOptions_t* self)
    {
        gvq((std.ia*)self);
    }

    internal static unsafe void grg(WpfDialogNativeControllerOptions* self)
    {
        grf((WpfDialogNativeControllerOptions.ShowOptions_t*)self);
    }

    internal static unsafe void grj(boost.tuples.lg* self)
    {
        grk((boost.tuples.lh*)self);
    }

    internal static unsafe void grk(boost.tuples.lh* self)
    {
        gvq((std.ia*)self);
    }

    internal static unsafe void grl(boost.python.lj* self)
    {
        jov((boost.python.objects.class_base*)self);
    }

    internal static unsafe void grm(boost.python.lk* self)
    {
        jov((boost.python.objects.class_base*)self);
    }

    internal static unsafe boost.python.ll* grn(boost.python.ll* self, sbyte* doc_)
    {
        gxh((boost.python.ps*)self, doc_);
        return self;
    }

    internal static unsafe boost.python.lm* gro(boost.python.lm* self, sbyte* doc_)
    {
        gxi((boost.python.pt*)self, doc_);
        return self;
    }

    internal static unsafe ln* grr(std.lo* self)
    {
        return self->p;
    }

    internal static unsafe void grs(std.lo* self)
    {
        gxk(self);
    }

    /// <summary>
    /// Reports whether a representation pointer is held; gxm gives the opposite answer for the same
    /// type.
    /// </summary>
    internal static unsafe bool grt(lq* self)
    {
        bool result;
        int isSet;
        if (self->pRep != null)
            isSet = 1;
        else
            isSet = 0;
        result = isSet != 0;
        return result;
    }

    /// <summary>
    /// Copy construction: pRep is cleared first so gxl finds nothing to release and only takes on
    /// other's pointer.
    /// </summary>
    [SpecialName]
    internal static unsafe lq* grv(lq* self, lq* other)
    {
        self->pRep = null;
        gxl(self, other->pRep);
        return self;
    }

    /// <summary>
    /// Releases the held representation through jtk when one is present; the same pattern follows
    /// for ls, lv and lw.
    /// </summary>
    internal static unsafe void grw(lq* self)
    {
        if (self->pRep != null) {
            jtk(self->pRep);
        }
    }

    internal static unsafe void grz(ls* self)
    {
        if (self->pRep != null) {
            jtk(self->pRep);
        }
    }

    /// <summary>
    /// Hands the value to heg after passing it through hef.
    /// </summary>
    internal static unsafe void gsa(std.lf* self, boost.tuples.lg* _Val)
    {
        heg(self, hef(_Val));
    }

    internal static unsafe void gsb(std.lf* self)
    {
        gxq(self);
    }

    /// <summary>
    /// True only when hel() reports true and a factory pointer is held; hel is checked first, so
    /// value is not read when it fails.
    /// </summary>
    internal static unsafe bool gsd(lt* self)
    {
        bool result;
        int available;
        if (hel() && self->value != null)
            available = 1;
        else
            available = 0;
        result = available != 0;
        return result;
    }

    internal static unsafe INemWpfDialogFactory* gse(lt* self)
    {
        var factory = self->value;
        return factory;
    }

    /// <summary>
    /// Passes the value returned by gme to jth together with the stored factory pointer; a factory
    /// must already be held.
    /// </summary>
    internal static unsafe void gsf(lt* self)
    {
        var guid = gme();
        jth(self->value, guid);
    }

    /// <summary>
    /// value is nulled before its address goes to hem, so hem starts from a known empty slot.
    /// </summary>
    internal static unsafe lt* gsg(lt* self)
    {
        self->value = null;
        hem(&self->value);
        return self;
    }

    /// <summary>
    /// Turns the stored pointer back into a GCHandle and returns its target. gsl must have stored a
    /// handle first; after gsk the pointer is null, and converting IntPtr.Zero to a GCHandle throws
    /// InvalidOperationException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe WpfGuiHelpers.AllplanPaletteContentBase gsh(lu* self)
    {
        WpfGuiHelpers.AllplanPaletteContentBase content;
        var gCHandle = (GCHandle)new IntPtr((long)self->m_pHandle);
        content = (WpfGuiHelpers.AllplanPaletteContentBase)gCHandle.Target;
        return content;
    }

    [SecuritySafeCritical]
    internal static unsafe WpfGuiHelpers.AllplanPaletteContentBase gsi(lu* self)
    {
        WpfGuiHelpers.AllplanPaletteContentBase content;
        var gCHandle = (GCHandle)new IntPtr((long)self->m_pHandle);
        content = (WpfGuiHelpers.AllplanPaletteContentBase)gCHandle.Target;
        return content;
    }

    /// <summary>
    /// Replaces the object the existing handle points at; no new handle is made, so the handle
    /// stays the same for native code.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe lu* gsj(lu* self, WpfGuiHelpers.AllplanPaletteContentBase t)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr((long)self->m_pHandle);
        gCHandle.Target = t;
        return self;
    }

    /// <summary>
    /// Frees the handle so the managed object is no longer held by it, then nulls the pointer;
    /// calling this again on the null pointer will fail at the conversion.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void gsk(lu* self)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr((long)self->m_pHandle);
        gCHandle.Free();
        self->m_pHandle = null;
    }

    /// <summary>
    /// Allocates a normal GCHandle that keeps t reachable while native memory holds only its
    /// pointer. Every gsl needs a matching gsk, or the handle and its object stay alive.
    /// </summary>
    internal static unsafe lu* gsl(lu* self, WpfGuiHelpers.AllplanPaletteContentBase t)
    {
        IntPtr pv = (IntPtr)GCHandle.Alloc(t);
        self->m_pHandle = pv.ToPointer();
        return self;
    }

    internal static unsafe void gsn(std.ld* self)
    {
        gxs((std.le*)self);
    }

    internal static unsafe IAllplanWpfDialogNativeController* gso(std.le* self)
    {
        var controller = self->value;
        return controller;
    }

    internal static unsafe bool gsp(lv* self)
    {
        bool result;
        int isSet;
        if (self->pRep != null)
            isSet = 1;
        else
            isSet = 0;
        result = isSet != 0;
        return result;
    }

    internal static unsafe void gsr(lv* self)
    {
        if (self->pRep != null) {
            jtk(self->pRep);
        }
    }

    internal static unsafe void gst(lw* self)
    {
        if (self->pRep != null) {
            jtk(self->pRep);
        }
    }

    /// <summary>
    /// Nothing is deleted when second is null; otherwise the deleter stored in the same object is
    /// fetched through gxv and applied to second.
    /// </summary>
    internal static unsafe void gsu(std.lz* self)
    {
        if (self->second != null)
        {
            std.py* deleter;
            deleter = gxv((std.pw*)self);
            gxw(deleter, self->second);
        }
    }

    internal static unsafe lr* gsw(std.me* self)
    {
        return self->myValue;
    }

    internal static unsafe void gsx(std.me* self)
    {
        gxx(self);
    }

    internal static unsafe void gsy(std.li* self, std.ia* _Val)
    {
        hep(self, heo(_Val));
    }

    internal static unsafe void gsz(std.li* self)
    {
        gxz(self);
    }

    internal static unsafe std.mo* gtg(std.mo* self)
    {
        gyc((std.ef*)self);
        return self;
    }

    internal static unsafe Allplan.Diagnostic.ExceptionContext* gth(std.mo* self)
    {
        var _Exceptioncontext = gyd((std.ef*)self);
        return _Exceptioncontext;
    }

    /// <summary>
    /// Equality compares only the first pointer stored in each iterator, so two iterators are equal
    /// when they sit on the same node.
    /// </summary>
    internal static unsafe bool gti(std.ef* self, std.ef* _Right)
    {
        bool result;
        int equal;
        if (*(void**)self == *(void**)_Right)
            equal = 1;
        else
            equal = 0;
        result = equal != 0;
        return result;
    }

    /// <summary>
    /// Links the new node with the list head as its previous node and null as its next, then
    /// returns it.
    /// </summary>
    internal static unsafe std.mo* gtm(std.mp* self, std.mo* _Newnode)
    {
        gwk(_Newnode, self->m_pHead, null);
        return _Newnode;
    }

    internal static unsafe void gto(std.mp* self)
    {
        gyg(self);
    }

    internal static unsafe bool gua(std.mq* self, std.mq* _Right)
    {
        bool result;
        int equal;
        if (*(void**)self == *(void**)_Right)
            equal = 1;
        else
            equal = 0;
        result = equal != 0;
        return result;
    }

    internal static unsafe std.mq* gub(std.mq* self)
    {
        gyl((std.qf*)self);
        return self;
    }

    internal static unsafe std.mr* guc(std.mq* self)
    {
        var _Node = gxg(gyk(self));
        return _Node;
    }

    internal static unsafe boost.exception_detail.error_info_base* gud(boost.iy* self)
    {
        var info = self->p;
        return info;
    }

    internal static unsafe boost.exception_detail.error_info_base* gue(boost.iy* self)
    {
        var info = self->p;
        return info;
    }

    /// <summary>
    /// Looks up where _Keyval belongs from the tree head, then links the new node there and returns
    /// it.
    /// </summary>
    internal static unsafe std.mq* guj(
        std.ms* self,
        std.mq* _Newnode,
        boost.exception_detail.type_info_* _Keyval)
    {
        std.mq* result;
        std.pm* where;
        std.po* _Node;
        _Node = gyo(self);
        where = hey(self, _Keyval);
        gwr(_Newnode, where, _Node);
        result = _Newnode;
        return result;
    }

    /// <summary>
    /// Links the new node at the position read from the first pointer field of the head node,
    /// without any key lookup.
    /// </summary>
    internal static unsafe std.mq* guk(std.ms* self, std.mq* _Newnode)
    {
        var _Node = gyo(self);
        gwr(_Newnode, *(std.pm**)_Node, _Node);
        return _Newnode;
    }

    /// <summary>
    /// Passes the head and the value from gyp to hez.
    /// </summary>
    internal static unsafe void gum(std.ms* self)
    {
        var _Head = mug(self);
        hez(_Head, gyp(self));
    }

    internal static unsafe boost.exception_detail.error_info_container* guw(boost.exception_detail.iz* self)
    {
        var px = self->px_;
        return px;
    }

    /// <summary>
    /// gyu runs on the old container before px_ changes and gyv on the new one after, so the old
    /// one is let go before the new one is taken.
    /// </summary>
    internal static unsafe void gux(boost.exception_detail.iz* self, boost.exception_detail.error_info_container* px)
    {
        gyu(self);
        self->px_ = px;
        gyv(self);
    }

    /// <summary>
    /// Assignment goes through gux, so the container held before is let go.
    /// </summary>
    internal static unsafe boost.exception_detail.iz* guy(
        boost.exception_detail.iz* self,
        boost.exception_detail.iz* x)
    {
        gux(self, x->px_);
        return self;
    }

    /// <summary>
    /// Copy construction sets px_ straight away and calls only gyv, since a fresh object holds
    /// nothing to let go.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.exception_detail.iz* guz(boost.exception_detail.iz* self, boost.exception_detail.iz* x)
    {
        self->px_ = x->px_;
        gyv(self);
        return self;
    }

    internal static unsafe void gva(boost.exception_detail.iz* self)
    {
        gyu(self);
    }

    internal static unsafe boost.exception_detail.iz* guz(boost.exception_detail.iz* self)
    {
        self->px_ = null;
        return self;
    }

    /// <summary>
    /// The text is either stored inside the object itself, starting at its own address, or, when
    /// gvl(self) is true, at the address hfc derives from self-&gt;L.
    /// </summary>
    internal static unsafe sbyte* gvk(std.of* self)
    {
        sbyte* text = (sbyte*)self;
        if (gvl(self))
            text = hfc(self->L);
        return text;
    }

    internal static unsafe char* gvn(std.ia* self)
    {
        char* result;
        var text = gzf((std.pc*)self);
        result = text;
        return result;
    }

    internal static unsafe char* gvo(std.ia* self)
    {
        char* result;
        var text = gzf((std.pc*)self);
        result = text;
        return result;
    }

    internal static unsafe std.ia* gvp(std.ia* self, char* _Ptr)
    {
        std.ia* result;
        var assigned = gzb(self, _Ptr);
        result = assigned;
        return result;
    }

    internal static unsafe void gvr(std.pb* self)
    {
        gvs((std.pc*)self);
    }

    internal static unsafe void gvs(std.pc* self)
    {
        gze((std.pc._Bxty*)self);
    }

    /// <summary>
    /// Skips the work when _Right resolves through hfr to self's own address; otherwise the
    /// allocator is copied first, then gzm takes the contents.
    /// </summary>
    internal static unsafe void gvu(std.hz* self, std.hz* _Right)
    {
        if (self != hfr(_Right))
        {
            std.pf* rightAllocator;
            rightAllocator = (std.pf*)muk(_Right);
            hfs(muk(self), rightAllocator);
            gzm(self, _Right);
        }
    }

    internal static unsafe sbyte* gvw(std.hz* self)
    {
        sbyte* result;
        var text = mtz((std.of*)self);
        result = text;
        return result;
    }

    internal static unsafe sbyte* gvx(std.hz* self)
    {
        sbyte* result;
        var text = mtz((std.of*)self);
        result = text;
        return result;
    }

    /// <summary>
    /// Passes 0 to gzl.
    /// </summary>
    internal static unsafe void gvy(std.hz* self)
    {
        gzl(self, 0);
    }

    /// <summary>
    /// The count passed on is hab(_Ptr) after hfo, so _Ptr must be a valid null-terminated string.
    /// </summary>
    internal static unsafe std.hz* gvz(std.hz* self, sbyte* _Ptr)
    {
        std.hz* result;
        var assigned = gvz(self, _Ptr, hfo(hab(_Ptr)));
        result = assigned;
        return result;
    }

    internal static unsafe std.hz* gwa(std.hz* self, sbyte* _Ptr)
    {
        std.hz* result;
        var assigned = gvz(self, _Ptr);
        result = assigned;
        return result;
    }

    internal static unsafe std.hz* gwa(std.hz* self, std.hz* _Right)
    {
        std.hz* result;
        var assigned = gvz(self, _Right);
        result = assigned;
        return result;
    }

    internal static unsafe void gwc(std.pe* self)
    {
        gwd((std.of*)self);
    }

    internal static unsafe void gwd(std.of* self)
    {
        gzs((std.of._Bxty*)self);
    }

    internal static unsafe std.pf* gwf(std.pf* self)
    {
        return self;
    }

    internal static unsafe std.mo* gwk(std.mo* self, std.pk* _Prevnode, std.pl* _Nextnode)
    {
        gye((std.ef*)self, _Prevnode, _Nextnode);
        return self;
    }

    internal static unsafe std.mq* gwr(std.mq* self, std.pm* _Pnext, std.po* _Phead)
    {
        gym((std.qf*)self, _Pnext, _Phead);
        return self;
    }

    internal static unsafe char* gxc(char* _Val)
    {
        char* result;
        var address = hfz(_Val);
        result = address;
        return result;
    }

    internal static unsafe sbyte* gxd(sbyte* _Val)
    {
        sbyte* result;
        var address = hga(_Val);
        result = address;
        return result;
    }

    internal static unsafe std.mr* gxg(std.mr* _Val)
    {
        std.mr* _Node;
        var address = hgb(_Val);
        _Node = address;
        return _Node;
    }

    internal static unsafe bool gxj(ln* self)
    {
        bool result;
        int isEmpty;
        if (self->pRep == null)
            isEmpty = 1;
        else
            isEmpty = 0;
        result = isEmpty != 0;
        return result;
    }

    /// <summary>
    /// The incoming pointer goes to jtd before the held one goes to jtk; when both are the same
    /// object, jtd sees it first, so jtk cannot release it before it is stored again. A null
    /// incoming pointer simply empties the holder.
    /// </summary>
    internal static unsafe void gxl(lq* self, CNOI_LayoutDescriptor* other_pRep)
    {
        if (other_pRep != null) {
            jtd((CNOI_BaseRefCount*)other_pRep);
        }

        if (self->pRep != null) {
            jtk(self->pRep);
        }

        self->pRep = other_pRep;
    }

    internal static unsafe bool gxm(lq* self)
    {
        bool result;
        int isEmpty;
        if (self->pRep == null)
            isEmpty = 1;
        else
            isEmpty = 0;
        result = isEmpty != 0;
        return result;
    }

    /// <summary>
    /// Empty means no null_object pointer is held.
    /// </summary>
    internal static unsafe bool gxn(lr* self)
    {
        bool result;
        int isEmpty;
        if (self->null_object == null)
            isEmpty = 1;
        else
            isEmpty = 0;
        result = isEmpty != 0;
        return result;
    }

    internal static unsafe bool gxo(ls* self)
    {
        bool result;
        int isEmpty;
        if (self->pRep == null)
            isEmpty = 1;
        else
            isEmpty = 0;
        result = isEmpty != 0;
        return result;
    }

    internal static unsafe std.pu* gxp(std.lf* self)
    {
        std.pu* result;
        var value = hav((std.qv*)self);
        result = value;
        return result;
    }

    internal static unsafe void gxr(std.ld* self, std.ld* _Other)
    {
        hax((std.le*)self, (std.le*)_Other);
    }

    /// <summary>
    /// self is first set up through gre, then hge takes over from the object returned by
    /// hen(_Right).
    /// </summary>
    internal static unsafe std.ld* mud(std.ld* self, std.ld* _Right)
    {
        gre((std.le*)self);
        hge((std.le*)self, (std.le*)hen(_Right));
        return self;
    }

    internal static unsafe bool gxt(lv* self)
    {
        bool result;
        int isEmpty;
        if (self->pRep == null)
            isEmpty = 1;
        else
            isEmpty = 0;
        result = isEmpty != 0;
        return result;
    }

    /// <summary>
    /// Reports whether no representation pointer is held; gst releases it when one is.
    /// </summary>
    internal static unsafe bool gxu(lw* self)
    {
        bool result;
        int isEmpty;
        if (self->pRep == null)
            isEmpty = 1;
        else
            isEmpty = 0;
        result = isEmpty != 0;
        return result;
    }
}

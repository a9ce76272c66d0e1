/*
 * Collects small unsafe helpers that copy 8-byte pointer words and 32-byte objects, swap stored
 * values, turn element counts into byte sizes, and run destroy steps that free memory only when a
 * flag bit is set. Many methods return their argument unchanged and act as pass-throughs that
 * other helpers call before reading a value. The copy helpers branch on jdb(): one path calls a
 * placement helper, the other writes inline into the storage that @new returns for the
 * destination. The size helpers check a count against a bound so that count times element size
 * fits in a ulong.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Returns _Arg unchanged; hts and hyg pass their source tuple through it before copying, so it
    /// adds no work to those copies.
    /// </summary>
    internal unsafe static boost.tuples.lg* hme(boost.tuples.lg* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.pu* hmh(std.pu* _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.tuples.lg** hmi(boost.tuples.lg** _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.ia* hmk(std.ia* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.pz* hmn(std.pz* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.ia** hmo(std.ia** _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.qd* hmp(std.qd* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.ef* hmq(std.ef* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Swaps the pointer stored at _Val for the one at _New_val, moving both as raw 64-bit words,
    /// and returns the previous pointer. If *_Val holds A and *_New_val holds B, then afterwards
    /// both slots hold B and A is returned.
    /// </summary>
    internal unsafe static std.pk* hms(std.pk** _Val, std.pk** _New_val)
    {
        std.pk* result;
        // The old value must be read before the next line overwrites the slot, otherwise the
        // returned pointer would already be the new one.
        std.pk* _Result = (std.pk*)*((long*)_Val);
        *((long*)_Val) = *((long*)_New_val);
        result = _Result;
        return result;
    }

    /// <summary>
    /// hli converts _Type and hui builds self from the result; self is then returned so the call
    /// can be chained.
    /// </summary>
    internal unsafe static std.tt* hmw(std.tt* self, boost.exception_detail.type_info_* _Type)
    {
        hui(self, hli(_Type));
        std.tt* result = self;
        return result;
    }

    internal unsafe static std.hy* hmx(std.hy* self)
    {
        std.hy* result = self;
        return result;
    }

    internal unsafe static std.qm* hnd(std.qm* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void hnf(char** _Obj, char** _Src)
    {
        if (jdb())
        {
            char** _Min_vals = huu(_Src);
            huv(hny(_Obj), _Min_vals);
        }
        else
            *((long*)@new(8U, (void*)hny(_Obj))) = *((long*)huu(_Src));
    }

    internal unsafe static std.pf* hng(std.pf* _Arg)
    {
        return _Arg;
    }

    internal unsafe static ln* hni(ln* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Destroys the object at _Ptr in place through hux and ignores the first parameter; nothing is
    /// freed, because hux passes flags 0 on to hvq.
    /// </summary>
    internal unsafe static void hnj(std.qu* __unnamed000, ln* _Ptr)
    {
        hux(_Ptr);
    }

    internal unsafe static boost.tuples.lg* hnk(boost.tuples.lg* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Same in-place destroy as hnj for a 32-byte tuple: huy passes flags 0 to hvr, so grj runs but
    /// the block is not deleted.
    /// </summary>
    internal unsafe static void hnl(std.pu* __unnamed000, boost.tuples.lg* _Ptr)
    {
        huy(_Ptr);
    }

    internal unsafe static lr* hnm(lr* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void hnn(std.qw* __unnamed000, lr* _Ptr)
    {
        huz(_Ptr);
    }

    internal unsafe static std.ia* hno(std.ia* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void hnp(std.pz* __unnamed000, std.ia* _Ptr)
    {
        hva(_Ptr);
    }

    internal unsafe static std.pk** hnq(std.pk** _Val)
    {
        return _Val;
    }

    internal unsafe static std.pk** hnr(std.pk** _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.pk** hns(std.pk** _Location, std.pk** _Src)
    {
        std.pk** result = (std.pk**)@new(8U, (void*)_Location);
        *((long*)result) = *((long*)hnr(_Src));
        return result;
    }

    /// <summary>
    /// The body is empty, so calling this on a pointer slot has no effect.
    /// </summary>
    internal unsafe static void hnu(std.pk** _Obj)
    {
    }

    internal unsafe static boost.exception_detail.error_info_base** hnv(boost.exception_detail.error_info_base** _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.qh* hnw(std.qh* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std._Zero_then_variadic_args_t* hnx(std._Zero_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }

    internal unsafe static char** hny(char** _Val)
    {
        return _Val;
    }

    internal unsafe static char** hnz(char** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same slot copy as hns for char pointers; hnz only passes _Src through before its word is
    /// read.
    /// </summary>
    internal unsafe static char** hoa(char** _Location, char** _Src)
    {
        char** result = (char**)@new(8U, (void*)_Location);
        *((long*)result) = *((long*)hnz(_Src));
        return result;
    }

    internal unsafe static sbyte** hob(sbyte** _Arg)
    {
        return _Arg;
    }

    internal unsafe static ulong* hoc(ulong* _Arg)
    {
        return _Arg;
    }

    internal unsafe static sbyte** hod(sbyte** _Val)
    {
        return _Val;
    }

    internal unsafe static sbyte** hoe(sbyte** _Arg)
    {
        return _Arg;
    }

    internal unsafe static sbyte** hof(sbyte** _Location, sbyte** _Src)
    {
        sbyte** result = (sbyte**)@new(8U, (void*)_Location);
        *((long*)result) = *((long*)hoe(_Src));
        return result;
    }

    internal unsafe static IAllplanWpfDialogNativeController** hog(IAllplanWpfDialogNativeController** _Arg)
    {
        return _Arg;
    }

    internal unsafe static std._Ref_count_base** hoh(std._Ref_count_base** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same two-path copy as hnf for a std.pm pointer slot. hvc maps the destination and huo the
    /// source, and the jdb() path goes through hvd.
    /// </summary>
    internal unsafe static void hoj(std.pm** _Obj, std.pm** _Src)
    {
        if (jdb())
        {
            std.pm** _Min_vals = huo(_Src);
            hvd(hvc(_Obj), _Min_vals);
        }
        else
            *((long*)@new(8U, (void*)hvc(_Obj))) = *((long*)huo(_Src));
    }

    internal unsafe static std.qm* hok(std.qm* _Arg)
    {
        return _Arg;
    }

    internal unsafe static sbyte** hol(sbyte** _Arg)
    {
        return _Arg;
    }

    internal unsafe static sbyte** hom(sbyte** _Location, sbyte** _Src)
    {
        sbyte** result = (sbyte**)@new(8U, (void*)_Location);
        *((long*)result) = *((long*)hol(_Src));
        return result;
    }

    internal unsafe static std.pf* hon(std.pf* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void hoo(std.pm** _Obj)
    {
    }

    internal unsafe static std.mr* hop(std.mr* _Val)
    {
        return _Val;
    }

    internal unsafe static void hoq(std.qg* __unnamed000, std.mr* _Ptr)
    {
        hve(_Ptr);
    }

    /// <summary>
    /// Exchange like hms, except that the new value arrives as void** and is read as a raw 64-bit
    /// word before it is stored.
    /// </summary>
    internal unsafe static std.pm* hor(std.pm** _Val, void** _New_val)
    {
        std.pm* result;
        std.pm* _Result = (std.pm*)*((long*)_Val);
        *((long*)_Val) = *((long*)_New_val);
        result = _Result;
        return result;
    }

    /// <summary>
    /// Two-path copy for a std.pk pointer slot; the jdb() branch uses hvh, the other writes the
    /// word from hvg(_Src) directly.
    /// </summary>
    internal unsafe static void hos(std.pk** _Obj, std.pk** _Src)
    {
        if (jdb())
        {
            std.pk** _Min_vals = hvg(_Src);
            hvh(hnq(_Obj), _Min_vals);
        }
        else
            *((long*)@new(8U, (void*)hnq(_Obj))) = *((long*)hvg(_Src));
    }

    internal unsafe static std.pk* hot(std.pk** _Val, std.pk** _New_val)
    {
        std.pk* result;
        std.pk* _Result = (std.pk*)*((long*)_Val);
        *((long*)_Val) = *((long*)_New_val);
        result = _Result;
        return result;
    }

    /// <summary>
    /// Passes only f on to hvj, with null for the other three arguments. hvj has an empty body, so
    /// this call has no effect.
    /// </summary>
    internal unsafe static void hou(boost.python.detail.write_type_id f, boost.python.fk* __unnamed001, boost.apc* __unnamed002)
    {
        hvj(null, null, null, f);
    }

    internal unsafe static std._Facet_base* hov(std._Facet_base** _Val, void** _New_val)
    {
        std._Facet_base* result;
        std._Facet_base* _Result = (std._Facet_base*)*((long*)_Val);
        *((long*)_Val) = *((long*)_New_val);
        result = _Result;
        return result;
    }

    /// <summary>
    /// Builds the first element from t1 through gvt, treating self as a std.ia. The nine null_type
    /// parameters are never read.
    /// </summary>
    internal unsafe static boost.tuples.lh* how(boost.tuples.lh* self, std.ia* t1, boost.tuples.null_type* __unnamed001, boost.tuples.null_type* __unnamed002, boost.tuples.null_type* __unnamed003, boost.tuples.null_type* __unnamed004, boost.tuples.null_type* __unnamed005, boost.tuples.null_type* __unnamed006, boost.tuples.null_type* __unnamed007, boost.tuples.null_type* __unnamed008, boost.tuples.null_type* __unnamed009)
    {
        gvt((std.ia*)self, t1);
        boost.tuples.lh* result = self;
        return result;
    }

    /// <summary>
    /// Pointer exchange for a py_function_impl_base slot: the slot's old pointer is returned and
    /// the raw word from _New_val takes its place.
    /// </summary>
    internal unsafe static boost.python.objects.py_function_impl_base* hox(boost.python.objects.py_function_impl_base** _Val, void** _New_val)
    {
        boost.python.objects.py_function_impl_base* result;
        boost.python.objects.py_function_impl_base* _Result = (boost.python.objects.py_function_impl_base*)*((long*)_Val);
        *((long*)_Val) = *((long*)_New_val);
        result = _Result;
        return result;
    }

    /// <summary>
    /// Turns an element count into bytes for 56-byte elements. 329406144173384850 is the largest
    /// count whose product with 56 fits in a ulong (329406144173384850 × 56 =
    /// 18446744073709551600), and larger counts are handed to gjd before the multiply. Example: 3
    /// elements give 168 bytes.
    /// </summary>
    internal unsafe static ulong hoy(ulong _Count)
    {
        ulong result;
        ulong _Max_raw_size = 329406144173384850UL;
        bool _Safe = true;
        if (_Count > 329406144173384850UL)
            gjd();
        result = _Count * 56UL;
        return result;
    }

    /// <summary>
    /// Byte size for 2-byte elements. A count up to 9223372036854775807 doubles to at most
    /// 18446744073709551614, which still fits in a ulong; larger counts go to gjd first. Example: 5
    /// elements give 10 bytes.
    /// </summary>
    internal unsafe static ulong hoz(ulong _Count)
    {
        ulong result;
        ulong _Max_raw_size = 9223372036854775807UL;
        bool _Safe = true;
        if (_Count > 9223372036854775807UL)
            gjd();
        result = _Count * 2UL;
        return result;
    }

    /// <summary>
    /// The byte size equals the count, so there is no bound check here.
    /// </summary>
    internal unsafe static ulong hpa(ulong _Count)
    {
        ulong result;
        bool _Scalar_save = false;
        result = _Count;
        return result;
    }

    /// <summary>
    /// Reads the count through the pointer and gets storage for that many 32-byte std.ia elements
    /// from hqo.
    /// </summary>
    internal unsafe static std.ia* hpc(std.pz* _Al, ulong* _Count)
    {
        std.ia* result = hqo(_Al, *((ulong*)_Count));
        return result;
    }

    internal unsafe static std.tz* hpf(std.tz* self, std.pm* _First, std.po* _Second)
    {
        gwr((std.mq*)self, _First, _Second);
        std.tz* result = self;
        return result;
    }

    /// <summary>
    /// Calls hqx with null, an argument hqx never reads.
    /// </summary>
    internal unsafe static void hqc()
    {
        hqx(null);
    }

    /// <summary>
    /// Follows two levels of pointers. hqu reaches hrh, which reads the first word of self as a
    /// sbyte**, and this method then reads the word held in that slot and returns it as a C string
    /// pointer.
    /// </summary>
    internal unsafe static sbyte* hqf(boost.python.detail.sk* self)
    {
        sbyte* result = (sbyte*)*((long*)hqu((boost.tuples.sy*)self));
        return result;
    }

    internal unsafe static void hqg()
    {
        hra(null);
    }

    internal unsafe static void hqh(std.lf* self, boost.tuples.lg* _First, boost.tuples.lg* _Last)
    {
    }

    /// <summary>
    /// Chooses a new capacity. It grows the current size from hrb by half, unless that would pass
    /// the maximum from hql, and in the growth case it never returns less than _Newsize. With size
    /// 10 and max 100: 10 &lt;= 95, so geometric is 15; _Newsize 12 gives 15 and _Newsize 20 gives
    /// 20. With size 80: 80 &gt; 60, so the result is 100.
    /// </summary>
    internal unsafe static ulong hqk(std.lf* self, ulong _Newsize)
    {
        ulong result;
        ulong _Size = hrb(self);
        ulong _Max = hql(self);
        // Comparing _Size with _Max - _Size/2 avoids forming _Size + _Size/2 when that sum could
        // pass _Max.
        if (_Size <= (ulong)(_Max - _Size / 2L))
        {
            ulong _Geometric = _Size + _Size / 2L;
            if (_Geometric < _Newsize)
            {
                result = _Newsize;
            }
            else
            {
                result = _Geometric;
            }
        }
        else
        {
            result = _Max;
        }
        return result;
    }

    internal unsafe static void hqm(std.li* self, std.ia* _First, std.ia* _Last)
    {
    }

    /// <summary>
    /// hvn converts _Count into bytes for 32-byte elements, and hgz receives that size; its
    /// returned pointer is cast to std.ia*. self is not used.
    /// </summary>
    internal unsafe static std.ia* hqo(std.pz* self, ulong _Count)
    {
        std.ia* result = (std.ia*)hgz(hvn(_Count));
        return result;
    }

    /// <summary>
    /// Returns gmj's comparison of the two type descriptors and ignores self. MarshalAs U1 makes
    /// the bool cross the native boundary as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool hqq(std.qh* self, boost.exception_detail.type_info_* _Left, boost.exception_detail.type_info_* _Right)
    {
        bool result = gmj(_Left, _Right);
        return result;
    }

    internal unsafe static std.qh* hqr(std.ms* self)
    {
        std.qh* result = hrd((std.sc*)self);
        return result;
    }

    /// <summary>
    /// Hands the block at _Ptr, sized for _Count 56-byte elements, either to hla together with the
    /// allocator when jdb() returns true, or to hgq with its byte size. For example, 4 elements
    /// give 224 bytes.
    /// </summary>
    internal unsafe static void hqs(std.qg* _Al, std.pm* _Ptr, ulong _Count)
    {
        if (jdb())
            hla(_Al, _Ptr, _Count);
        else
            hgq((void*)_Ptr, _Count * 56UL);
    }

    internal unsafe static std.qg* hqt(std.qg* self)
    {
        return self;
    }

    internal unsafe static sbyte** hqu(boost.tuples.sy* x)
    {
        sbyte** result = hrh((boost.tuples.ty*)x);
        return result;
    }

    /// <summary>
    /// Creates a default boost.fh value and passes it to hvo together with 0; _Unused is never
    /// read.
    /// </summary>
    internal unsafe static void hqx(void* _Unused)
    {
        boost.fh _Recheck = new boost.fh();
        hvo(0L, _Recheck);
    }

    /// <summary>
    /// Reaches the default_call_policies value through the chain hrg, hre, hrk, hri, hrn, hrl, hrq
    /// and hro, with each step applied to the previous step's result.
    /// </summary>
    internal unsafe static boost.python.default_call_policies hqy(boost.tuples.sy* x)
    {
        boost.python.default_call_policies result = hre(hrg((boost.tuples.ty*)x));
        return result;
    }

    /// <summary>
    /// Like hqy, but the chain ends in hrf, hrj, hrm, hrp and hrr, and returns a
    /// boost.python.detail.jl value.
    /// </summary>
    internal unsafe static boost.python.detail.jl hqz(boost.tuples.sy* x)
    {
        boost.python.detail.jl result = hrf(hrg((boost.tuples.ty*)x));
        return result;
    }

    internal unsafe static void hra(void* _Unused)
    {
        boost.fh _Recheck = new boost.fh();
        hvp(0L, _Recheck);
    }

    /// <summary>
    /// Casts self to std.qv and lets mul reinterpret it as std.pu, so the result points at the same
    /// address as self.
    /// </summary>
    internal unsafe static std.pu* muc(std.lf* self)
    {
        std.pu* result = mul((std.qv*)self);
        return result;
    }

    /// <summary>
    /// Returns a fixed element-count limit, the same bound hvn enforces for 32-byte elements; the
    /// allocator argument is ignored.
    /// </summary>
    internal unsafe static ulong hrc(std.pu* _Alloc)
    {
        ulong result = 576460752303423487UL;
        return result;
    }

    internal unsafe static std.qh* hrd(std.sc* self)
    {
        std.qh* result = (std.qh*)self;
        return result;
    }

    internal unsafe static boost.python.default_call_policies hre(boost.tuples.vh* x)
    {
        boost.python.default_call_policies result = hri(hrk(x));
        return result;
    }

    internal unsafe static boost.python.detail.jl hrf(boost.tuples.vh* x)
    {
        boost.python.detail.jl result = hrj(hrk(x));
        return result;
    }

    /// <summary>
    /// Reads the first 64-bit word of self and returns it as a sbyte** slot address.
    /// </summary>
    internal unsafe static sbyte** hrh(boost.tuples.ty* self)
    {
        sbyte** result = (sbyte**)*((long*)self);
        return result;
    }

    internal unsafe static std.pu* mul(std.qv* self)
    {
        std.pu* result = (std.pu*)self;
        return result;
    }

    internal unsafe static boost.python.default_call_policies hri(boost.tuples.vi* x)
    {
        boost.python.default_call_policies result = hrl(hrn(x));
        return result;
    }

    internal unsafe static boost.python.detail.jl hrj(boost.tuples.vi* x)
    {
        boost.python.detail.jl result = hrm(hrn(x));
        return result;
    }

    internal unsafe static boost.python.default_call_policies hrl(boost.tuples.vj* x)
    {
        boost.python.default_call_policies result = hro(hrq(x));
        return result;
    }

    internal unsafe static boost.python.detail.jl hrm(boost.tuples.vj* x)
    {
        boost.python.detail.jl result = hrp(hrq(x));
        return result;
    }

    internal unsafe static boost.python.detail.jl hrp(boost.tuples.vk* x)
    {
        boost.python.detail.jl result = hrr(hrs(x));
        return result;
    }

    internal unsafe static boost.python.default_call_policies* hrt(boost.tuples.vk* self)
    {
        boost.python.default_call_policies* result = (boost.python.default_call_policies*)self;
        return result;
    }

    internal unsafe static boost.python.detail.jl* hru(boost.tuples.vl* self)
    {
        boost.python.detail.jl* result = (boost.python.detail.jl*)self;
        return result;
    }

    /// <summary>
    /// Stores the facet pointer held at _Src into the first word of self and returns self; the tag
    /// argument is not read.
    /// </summary>
    internal unsafe static std.sz* hrx(std.sz* self, std._Zero_then_variadic_args_t __unnamed000, std._Facet_base** _Src)
    {
        *((long*)self) = *((long*)hwo(_Src));
        return self;
    }

    /// <summary>
    /// Returns self without reading or storing _Ptr; hsa and hsf below behave the same way.
    /// </summary>
    internal unsafe static boost.detail.sp_any_pointer* hrz(boost.detail.sp_any_pointer* self, boost.iy* _Ptr)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* hsa(boost.detail.sp_any_pointer* self, boost.exception_detail.error_info_base* _Ptr)
    {
        return self;
    }

    internal unsafe static boost.detail.sp_any_pointer* hsf(boost.detail.sp_any_pointer* self, boost.je* _Ptr)
    {
        return self;
    }

    /// <summary>
    /// Forwards x and v to hwz, which passes them on to iby. The helpers hsj through hso follow the
    /// same pattern, each ending in one of ibz, ica, icd, ice or icf.
    /// </summary>
    internal unsafe static boost.exception_detail.fg* hsi(boost.exception_detail.fg* x, boost.ik* v)
    {
        boost.exception_detail.fg* result = hwz(x, hwy(v));
        return result;
    }

    internal unsafe static boost.exception_detail.fg* hsj(boost.exception_detail.fg* x, boost.il* v)
    {
        boost.exception_detail.fg* result = hxb(x, hxa(v));
        return result;
    }

    internal unsafe static boost.exception_detail.fg* hsk(boost.exception_detail.fg* x, boost.im* v)
    {
        boost.exception_detail.fg* result = hxd(x, hxc(v));
        return result;
    }

    internal unsafe static boost.exception_detail.ff* hsm(boost.exception_detail.ff* x, boost.ik* v)
    {
        boost.exception_detail.ff* result = hxf(x, hwy(v));
        return result;
    }

    internal unsafe static boost.exception_detail.ff* hsn(boost.exception_detail.ff* x, boost.il* v)
    {
        boost.exception_detail.ff* result = hxg(x, hxa(v));
        return result;
    }

    internal unsafe static boost.exception_detail.ff* hso(boost.exception_detail.ff* x, boost.im* v)
    {
        boost.exception_detail.ff* result = hxh(x, hxc(v));
        return result;
    }

    internal unsafe static void hsu(boost.apd* _Unused)
    {
    }

    /// <summary>
    /// Returns x through hxn, which ignores its second argument; this method's own second parameter
    /// is unused and null is passed instead.
    /// </summary>
    internal unsafe static _object* hsv(_object* x, _object* __unnamed001)
    {
        _object* result;
        bool _Scalar_save = true;
        result = hxn(x, null);
        return result;
    }

    internal unsafe static boost.python.objects.py_function_impl_base** hsw(boost.python.objects.py_function_impl_base** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Views the scope as a boost.python.api.object and calls gpx on it with tag 0, then returns
    /// the _object pointer that hdj yields from that result. The second argument is unused.
    /// </summary>
    internal unsafe static _object* hsx(boost.python.scope* x, std.fe __unnamed001)
    {
        _object* result = hdj(gpx((boost.python.api.@object*)x, (boost.python.tag_t)0));
        return result;
    }

    /// <summary>
    /// Lets visitor act on self through hxo, which calls icl, then returns self so calls can be
    /// chained.
    /// </summary>
    internal unsafe static boost.python.lj* hsy(boost.python.lj* self, boost.python.vq* visitor)
    {
        hxo(visitor, self);
        boost.python.lj* result = self;
        return result;
    }

    /// <summary>
    /// Returns a default value without reading _Type or _Ptr; htc, htg and htj do the same for
    /// their types.
    /// </summary>
    internal unsafe static boost.mpl.vr hsz(g.ea _Type, CppWrapper* _Ptr)
    {
        return default;
    }

    internal unsafe static void htb(boost.python.lj* self, sbyte* _Name, g.ea _Type, boost.python.detail.sk* _Signature, boost.mpl.fl _Tag)
    {
    }

    internal unsafe static boost.mpl.vs htc(g.eb _Type, CppWrapper* _Ptr)
    {
        return default;
    }

    internal unsafe static void hte(boost.python.lj* self, sbyte* _Name, g.eb _Type, boost.python.detail.sk* _Signature, boost.mpl.fl _Tag)
    {
    }

    internal unsafe static boost.python.lk* htf(boost.python.lk* self, boost.python.vt* visitor)
    {
        hxr(visitor, self);
        boost.python.lk* result = self;
        return result;
    }

    internal unsafe static boost.mpl.vu htg(g.ec _Type, PaletteWrapper* _Ptr)
    {
        return default;
    }

    internal unsafe static void hti(boost.python.lk* self, sbyte* _Name, g.ec _Type, boost.python.detail.sk* _Signature, boost.mpl.fl _Tag)
    {
    }

    internal unsafe static boost.mpl.vv htj(g.ed _Type, PaletteWrapper* _Ptr)
    {
        return default;
    }

    internal unsafe static void htl(boost.python.lk* self, sbyte* _Name, g.ed _Type, boost.python.detail.sk* _Signature, boost.mpl.fl _Tag)
    {
    }

    /// <summary>
    /// Builds a 32-byte tuple at _Ptr from _Src through hyg; the first parameter is ignored.
    /// </summary>
    internal unsafe static void hts(std.pu* __unnamed000, boost.tuples.lg* _Ptr, boost.tuples.lg* _Src)
    {
        hyg(_Ptr, hme(_Src));
    }

    /// <summary>
    /// Reads the count through the pointer and gets storage for that many 32-byte tuples from hwi.
    /// </summary>
    internal unsafe static boost.tuples.lg* htt(std.pu* _Al, ulong* _Count)
    {
        boost.tuples.lg* result = hwi(_Al, *((ulong*)_Count));
        return result;
    }

    /// <summary>
    /// Reads the tuple pointer held at the iterator slot; htv and htx do the same.
    /// </summary>
    internal unsafe static boost.tuples.lg* htu(boost.tuples.lg** _It)
    {
        boost.tuples.lg* result = (boost.tuples.lg*)*((long*)_It);
        return result;
    }

    internal unsafe static boost.tuples.lg* htv(boost.tuples.lg** _Se)
    {
        boost.tuples.lg* result = (boost.tuples.lg*)*((long*)_Se);
        return result;
    }

    internal unsafe static boost.tuples.lg* htx(boost.tuples.lg** _It)
    {
        boost.tuples.lg* result = (boost.tuples.lg*)*((long*)_It);
        return result;
    }

    internal unsafe static void htz(std.ia* _Obj, std.ia* _Src)
    {
        if (jdb())
        {
            std.ia* _Min_vals = hmk(_Src);
            hyk(hfk(_Obj), _Min_vals);
        }
        else
            mua((std.ia*)@new(32U, (void*)hfk(_Obj)), hmk(_Src));
    }

    internal unsafe static void hua(std.pz* __unnamed000, std.ia* _Ptr, std.ia* _Src)
    {
        hyk(_Ptr, hmk(_Src));
    }

    internal unsafe static std.ia* hub(std.ia** _It)
    {
        std.ia* result = (std.ia*)*((long*)_It);
        return result;
    }

    internal unsafe static Allplan.Diagnostic.ExceptionContext* hud(Allplan.Diagnostic.ExceptionContext* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Builds the object at _Ptr from _Src through hyn, after passing _Src through hym; the first
    /// parameter is ignored.
    /// </summary>
    internal unsafe static void hue(std.qd* __unnamed000, Allplan.Diagnostic.ExceptionContext* _Ptr, Allplan.Diagnostic.ExceptionContext* _Src)
    {
        hyn(_Ptr, hym(_Src));
    }

    /// <summary>
    /// Exchanges a ulong in place: if *_Val is 7 and *_New_val is 9, the slot becomes 9 and 7 is
    /// returned.
    /// </summary>
    internal unsafe static ulong huf(ulong* _Val, ulong* _New_val)
    {
        ulong result;
        ulong _Result = *((ulong*)_Val);
        *((long*)_Val) = *((long*)_New_val);
        result = _Result;
        return result;
    }

    internal unsafe static void hug(std.pk** _Obj, std.pk** _Src)
    {
        if (jdb())
        {
            std.pk** _Min_vals = hyo(_Src);
            hyp(hnq(_Obj), _Min_vals);
        }
        else
            *((long*)@new(8U, (void*)hnq(_Obj))) = *((long*)hyo(_Src));
    }

    internal unsafe static boost.exception_detail.type_info_* huh(std.mr* _Val)
    {
        boost.exception_detail.type_info_* result = (boost.exception_detail.type_info_*)_Val;
        return result;
    }

    /// <summary>
    /// Builds self from _This_arg through hyq, passing a newly created _Exact_args_t value along
    /// with it, and returns self.
    /// </summary>
    internal unsafe static std.tt* hui(std.tt* self, boost.exception_detail.type_info_* _This_arg)
    {
        std._Exact_args_t _Junk = new std._Exact_args_t();
        hyq(self, _Junk, _This_arg);
        return self;
    }

    internal unsafe static std.piecewise_construct_t* huj(std.piecewise_construct_t* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.tt* huk(std.tt* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.hy* hul(std.hy* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Passes each argument through an identity helper (hul, huk, huj), then calls hyr to build the
    /// object at _Ptr with the tag, first and second arguments in that order. The first parameter
    /// is ignored.
    /// </summary>
    internal unsafe static void hum(std.qg* __unnamed000, std.mr* _Ptr, std.piecewise_construct_t* _Tag, std.tt* _First, std.hy* _Second)
    {
        std.hy* _Args_0 = hul(_Second);
        std.tt* _Args_1 = huk(_First);
        std.piecewise_construct_t* _Args_2 = huj(_Tag);
        hyr(_Ptr, _Args_2, _Args_1, _Args_0);
    }

    /// <summary>
    /// Two-path pointer copy as in hoj, with hys on the source and hyt on the jdb() branch.
    /// </summary>
    internal unsafe static void hun(std.pm** _Obj, std.pm** _Src)
    {
        if (jdb())
        {
            std.pm** _Min_vals = hys(_Src);
            hyt(hvc(_Obj), _Min_vals);
        }
        else
            *((long*)@new(8U, (void*)hvc(_Obj))) = *((long*)hys(_Src));
    }

    internal unsafe static std.pm** huo(std.pm** _Arg)
    {
        return _Arg;
    }

    internal unsafe static bool* hup(bool* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.pm** huq(std.pm** _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.pm* hur(std.pm** _Val, std.pm** _New_val)
    {
        std.pm* result;
        std.pm* _Result = (std.pm*)*((long*)_Val);
        *((long*)_Val) = *((long*)_New_val);
        result = _Result;
        return result;
    }

    internal unsafe static char** huu(char** _Arg)
    {
        return _Arg;
    }

    internal unsafe static char** huv(char** _Location, char** _Src)
    {
        char** result = (char**)@new(8U, (void*)_Location);
        *((long*)result) = *((long*)huu(_Src));
        return result;
    }

    /// <summary>
    /// Calls the destroy helper hvq with flags 0, so cleanup runs but the memory stays allocated.
    /// huy, huz, hva and hve follow the same pattern.
    /// </summary>
    internal unsafe static void hux(ln* _Location)
    {
        hvq(_Location, 0U);
    }

    internal unsafe static void huy(boost.tuples.lg* _Location)
    {
        hvr(_Location, 0U);
    }

    internal unsafe static void huz(lr* _Location)
    {
        hvs(_Location, 0U);
    }

    internal unsafe static void hva(std.ia* _Location)
    {
        hvt(_Location, 0U);
    }

    internal unsafe static void hvb(std.qd* __unnamed000, Allplan.Diagnostic.ExceptionContext* _Ptr)
    {
        hyu(_Ptr);
    }

    internal unsafe static std.pm** hvc(std.pm** _Val)
    {
        return _Val;
    }

    internal unsafe static std.pm** hvd(std.pm** _Location, std.pm** _Src)
    {
        std.pm** result = (std.pm**)@new(8U, (void*)_Location);
        *((long*)result) = *((long*)huo(_Src));
        return result;
    }

    internal unsafe static void hve(std.mr* _Location)
    {
        hvu(_Location, 0U);
    }

    internal unsafe static std.pk** hvg(std.pk** _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.pk** hvh(std.pk** _Location, std.pk** _Src)
    {
        std.pk** result = (std.pk**)@new(8U, (void*)_Location);
        *((long*)result) = *((long*)hvg(_Src));
        return result;
    }

    /// <summary>
    /// The body is empty, so every argument, including _Func, goes unused.
    /// </summary>
    internal unsafe static void hvj(boost.mpl.ape* _First, boost.mpl.ape* _Second, boost.apc* _Third, boost.python.detail.write_type_id _Func)
    {
    }

    internal unsafe static std.pk* hvm(std.pk** _Val, void** _New_val)
    {
        std.pk* result;
        std.pk* _Result = (std.pk*)*((long*)_Val);
        *((long*)_Val) = *((long*)_New_val);
        result = _Result;
        return result;
    }

    /// <summary>
    /// Byte size for 32-byte elements. 576460752303423487 × 32 = 18446744073709551584, which still
    /// fits in a ulong; larger counts go to gjd first. Example: 2 elements give 64 bytes.
    /// </summary>
    internal unsafe static ulong hvn(ulong _Count)
    {
        ulong result;
        ulong _Max_raw_size = 576460752303423487UL;
        bool _Safe = true;
        if (_Count > 576460752303423487UL)
            gjd();
        result = _Count * 32UL;
        return result;
    }

    /// <summary>
    /// Runs hwg on self, then deletes the 8-byte block only when bit 0 of _Flags is set, and
    /// returns self either way. Flags 1 means destroy and free; 0, as hux passes, means destroy
    /// only.
    /// </summary>
    internal unsafe static void* hvq(ln* self, uint _Flags)
    {
        hwg(self);
        if ((_Flags & 1U) != 0U)
            delete((void*)self, 8UL);
        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Same flag rule as hvq for a 32-byte tuple, with grj as the cleanup step.
    /// </summary>
    internal unsafe static void* hvr(boost.tuples.lg* self, uint _Flags)
    {
        grj(self);
        if ((_Flags & 1U) != 0U)
            delete((void*)self, 32UL);
        void* result = (void*)self;
        return result;
    }

    internal unsafe static void* hvs(lr* self, uint _Flags)
    {
        hwh(self);
        if ((_Flags & 1U) != 0U)
            delete((void*)self, 8UL);
        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Same flag rule for a 32-byte std.ia, with gvq as the cleanup step.
    /// </summary>
    internal unsafe static void* hvt(std.ia* self, uint _Flags)
    {
        gvq(self);
        if ((_Flags & 1U) != 0U)
            delete((void*)self, 32UL);
        void* result = (void*)self;
        return result;
    }

    /// <summary>
    /// Same flag rule for a 24-byte std.mr, with hvf as the cleanup step.
    /// </summary>
    internal unsafe static void* hvu(std.mr* self, uint _Flags)
    {
        hvf(self);
        if ((_Flags & 1U) != 0U)
            delete((void*)self, 24UL);
        void* result = (void*)self;
        return result;
    }

    internal unsafe static boost.exception_detail.type_info_* hvy(std.jc* _Val)
    {
        boost.exception_detail.type_info_* result = (boost.exception_detail.type_info_*)_Val;
        return result;
    }

    /// <summary>
    /// Returns null without reading self; hwa and hwb also return null whatever type is asked for.
    /// </summary>
    internal unsafe static void* hvz(boost.detail.wg* self)
    {
        void* result = null;
        return result;
    }

    internal unsafe static void* hwa(boost.detail.wg* self, type_info* _Type)
    {
        void* result = null;
        return result;
    }

    internal unsafe static void* hwb(boost.detail.wg* self, type_info* _Type)
    {
        void* result = null;
        return result;
    }

    internal unsafe static void hwe(void* _Ptr, boost.mpl.fl _Tag)
    {
    }

    internal unsafe static void hwf(void* _Ptr, boost.mpl.fl _Tag)
    {
    }

    /// <summary>
    /// If the first word of self holds a non-null pointer, passes it to jtk as a CNOI_BaseRefCount;
    /// when that word is zero, nothing happens.
    /// </summary>
    internal unsafe static void hwg(ln* self)
    {
        if (*((long*)self) != 0L)
            jtk((CNOI_BaseRefCount*)(*((long*)self)));
    }

    internal unsafe static void hwh(lr* self)
    {
        if (*((long*)self) != 0L)
            jtk((CNOI_BaseRefCount*)(*((long*)self)));
    }

    /// <summary>
    /// Like hqo but for tuples: hvn sizes _Count 32-byte elements and hgz receives that byte count.
    /// </summary>
    internal unsafe static boost.tuples.lg* hwi(std.pu* self, ulong _Count)
    {
        boost.tuples.lg* result = (boost.tuples.lg*)hgz(hvn(_Count));
        return result;
    }

    /// <summary>
    /// Ignores self and returns the static ccs cast to boost.mpl.fl*.
    /// </summary>
    internal unsafe static boost.mpl.fl* hwj(boost.fh* self)
    {
        boost.mpl.fl* result = (boost.mpl.fl*)ccs;
        return result;
    }

    /// <summary>
    /// Passes self to gmm viewed as its sp_counted_base.
    /// </summary>
    internal unsafe static void hwl(boost.detail.wg* self)
    {
        gmm((boost.detail.sp_counted_base*)self);
    }

    internal unsafe static CppWrapper* hwm(CppWrapper* o)
    {
        CppWrapper* result = o;
        return result;
    }

    internal unsafe static PaletteWrapper* hwn(PaletteWrapper* o)
    {
        PaletteWrapper* result = o;
        return result;
    }

    internal unsafe static std._Facet_base** hwo(std._Facet_base** _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.tz* hws(std.tz* _Arg)
    {
        return _Arg;
    }

    internal unsafe static bool* hwt(bool* _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.ik* hwy(boost.ik* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Forwards x and v to iby, with v first passed through hwy.
    /// </summary>
    internal unsafe static boost.exception_detail.fg* hwz(boost.exception_detail.fg* x, boost.ik* v)
    {
        boost.exception_detail.fg* result = iby(x, hwy(v));
        return result;
    }

    internal unsafe static boost.il* hxa(boost.il* _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.exception_detail.fg* hxb(boost.exception_detail.fg* x, boost.il* v)
    {
        boost.exception_detail.fg* result = ibz(x, hxa(v));
        return result;
    }

    internal unsafe static boost.im* hxc(boost.im* _Arg)
    {
        return _Arg;
    }

    internal unsafe static boost.exception_detail.fg* hxd(boost.exception_detail.fg* x, boost.im* v)
    {
        boost.exception_detail.fg* result = ica(x, hxc(v));
        return result;
    }

    internal unsafe static boost.exception_detail.ff* hxf(boost.exception_detail.ff* x, boost.ik* v)
    {
        boost.exception_detail.ff* result = icd(x, hwy(v));
        return result;
    }

    internal unsafe static boost.exception_detail.ff* hxg(boost.exception_detail.ff* x, boost.il* v)
    {
        boost.exception_detail.ff* result = ice(x, hxa(v));
        return result;
    }

    internal unsafe static boost.exception_detail.ff* hxh(boost.exception_detail.ff* x, boost.im* v)
    {
        boost.exception_detail.ff* result = icf(x, hxc(v));
        return result;
    }

    internal unsafe static _object* hxn(_object* x, _object* __unnamed001)
    {
        _object* result = x;
        return result;
    }

    internal unsafe static void hxo(boost.python.vq* self, boost.python.lj* _Class)
    {
        icl(self, _Class);
    }

    internal unsafe static void hxr(boost.python.vt* self, boost.python.lk* _Class)
    {
        ico(self, _Class);
    }

    internal unsafe static boost.tuples.lg* hyg(boost.tuples.lg* _Location, boost.tuples.lg* _Src)
    {
        boost.tuples.lg* result = mur((boost.tuples.lg*)@new(32U, (void*)_Location), hme(_Src));
        return result;
    }

    internal unsafe static boost.tuples.lg** hyh(boost.tuples.lg** _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.ia* hyk(std.ia* _Location, std.ia* _Src)
    {
        std.ia* result = mua((std.ia*)@new(32U, (void*)_Location), hmk(_Src));
        return result;
    }

    internal unsafe static Allplan.Diagnostic.ExceptionContext* hym(Allplan.Diagnostic.ExceptionContext* _Arg)
    {
        return _Arg;
    }
}

internal unsafe partial class Module1
{
    // A counted base starts with use_count_ 1 and weak_count_ 1: the strong owners together hold
    // one weak reference, which is given back when the last strong one goes.

    /// <summary>
    /// Adds a strong reference.
    /// </summary>
    internal static void gmo(boost.detail.sp_counted_base* self) => self->use_count_++;

    /// <summary>
    /// Gives back a strong reference; the last one gives back the owners' weak reference too.
    /// </summary>
    internal static void gmp(boost.detail.sp_counted_base* self)
    {
        if (--self->use_count_ == 0)
            gmm(self);
    }

    /// <summary>
    /// Adds a weak reference.
    /// </summary>
    internal static void gmq(boost.detail.sp_counted_base* self) => self->weak_count_++;

    /// <summary>
    /// Gives back a weak reference; at 0 the counted base is destroyed and freed.
    /// </summary>
    internal static void gmm(boost.detail.sp_counted_base* self)
    {
        if (--self->weak_count_ == 0)
        {
            DestroyCountedBase(self);
            delete(self, (ulong)sizeof(boost.detail.sp_counted_base));
        }
    }

    internal static void DestroyCountedBase(boost.detail.sp_counted_base* self)
    {
    }

    /// <summary>
    /// Copy-constructs a shared pointer: the object is shared and its count raised.
    /// </summary>
    internal static void gtw(boost.je* self, boost.je* other)
    {
        self->px = other->px;
        gmt(&self->pn, &other->pn);
    }

    internal static void gnx(boost.je* self) => gmu(&self->pn);

    internal static void gne(boost.exception_detail.error_info_container_impl* self)
    {
    }

    /// <summary>
    /// Adds a reference to the held container.
    /// </summary>
    internal static void gyv(boost.exception_detail.iz* self)
    {
        if (self->px_ != null)
            self->px_->count_++;
    }

    /// <summary>
    /// Gives back the reference to the held container; the last one frees it.
    /// </summary>
    internal static void gyu(boost.exception_detail.iz* self)
    {
        if (self->px_ != null && --self->px_->count_ == 0)
            gnp((boost.exception_detail.error_info_container_impl*)self->px_, 1);
    }

    // The error info attached to an exception only travels with it, so each setter hands the
    // exception back.

    internal static boost.exception_detail.fg* iby(boost.exception_detail.fg* x, boost.ik* v) => x;

    internal static boost.exception_detail.fg* ibz(boost.exception_detail.fg* x, boost.il* v) => x;

    internal static boost.exception_detail.fg* ica(boost.exception_detail.fg* x, boost.im* v) => x;

    internal static boost.exception_detail.ff* icd(boost.exception_detail.ff* x, boost.ik* v) => x;

    internal static boost.exception_detail.ff* ice(boost.exception_detail.ff* x, boost.il* v) => x;

    internal static boost.exception_detail.ff* icf(boost.exception_detail.ff* x, boost.im* v) => x;

    internal static boost.exception_detail.ErrorInfoHolder* SetErrorInfoA(boost.exception_detail.ErrorInfoHolder* x, boost.ErrorInfoA* v) => x;

    internal static boost.exception_detail.ErrorInfoHolder* SetErrorInfoB(boost.exception_detail.ErrorInfoHolder* x, boost.ErrorInfoB* v) => x;

    internal static boost.ErrorInfoA* PassRm(boost.ErrorInfoA* _Arg) => _Arg;

    internal static boost.ErrorInfoB* PassRn(boost.ErrorInfoB* _Arg) => _Arg;

    // The keyword tuples of the boost.python definitions keep each element in one 8-byte slot, so
    // the tail of a cons starts one slot after its head.

    internal static boost.tuples.vh* hrg(boost.tuples.ty* self) => (boost.tuples.vh*)((long*)self + 1);

    internal static boost.tuples.vi* hrk(boost.tuples.vh* self) => (boost.tuples.vi*)((long*)self + 1);

    internal static boost.tuples.vj* hrn(boost.tuples.vi* self) => (boost.tuples.vj*)((long*)self + 1);

    internal static boost.tuples.vk* hrq(boost.tuples.vj* self) => (boost.tuples.vk*)((long*)self + 1);

    internal static boost.tuples.vl* hrs(boost.tuples.vk* self) => (boost.tuples.vl*)((long*)self + 1);

    internal static boost.python.default_call_policies hro(boost.tuples.vk* x) => *hrt(x);

    internal static boost.python.detail.jl hrr(boost.tuples.vl* x) => *hru(x);

    // boost.python

    /// <summary>
    /// Gives back a reference of a non-null object.
    /// </summary>
    internal static void gos(_object* op) => got(op);

    /// <summary>
    /// Takes a new reference and hands the object on.
    /// </summary>
    internal static _object* hdj(_object* op)
    {
        if (goq(op) == 0)
            op->ob_refcnt += 1;
        return op;
    }

    internal static long hdf(long _Size) => _Size;

    /// <summary>
    /// A default object holds None, with its own reference.
    /// </summary>
    internal static boost.python.api.@object* gpt(boost.python.api.@object* self)
    {
        gpu((boost.python.api.object_base*)self, hdj(Py_None));
        return self;
    }

    internal static std.lz* hdg(std.lz* _Arg) => _Arg;

    /// <summary>
    /// Move-assigns the owned function: self takes other's object, frees its old one, and other is
    /// left empty.
    /// </summary>
    internal static void hdh(std.lz* self, std.lz* other)
    {
        boost.python.objects.py_function_impl_base* old = self->second;
        self->second = other->second;
        other->second = null;
        if (old != null)
            gxw(gxv((std.pw*)self), old);
    }

    internal static std.py* gxv(std.pw* self) => (std.py*)self;

    internal static void gxw(std.py* self, boost.python.objects.py_function_impl_base* _Ptr) => delete(_Ptr, 0);

    /// <summary>
    /// A class object ends as the object it is.
    /// </summary>
    internal static void jov(boost.python.objects.class_base* self) => gps((boost.python.api.@object*)self);

    /// <summary>
    /// The type of an unregistered class is not known yet.
    /// </summary>
    internal static void gpa(boost.python.type_info* self) => self->object1 = null;

    // Class definitions and their visitors register with the running Python, which the host
    // provides; outside it there is nothing to register with.

    internal static void gxh(boost.python.ps* self, sbyte* doc_)
    {
    }

    internal static void gxi(boost.python.pt* self, sbyte* doc_)
    {
    }

    internal static void icl(boost.python.vq* self, boost.python.lj* _Class)
    {
    }

    internal static void ico(boost.python.vt* self, boost.python.lk* _Class)
    {
    }
}

using System;

internal unsafe partial class Module1
{
    // Wide strings (std.ia, CharData, the tuple elements lg and lh) keep their characters in one
    // null-terminated heap block at _Bx._Ptr; an empty string holds null.

    /// <summary>
    /// Constructs an empty wide string.
    /// </summary>
    internal static void gvt(std.ia* self)
    {
        self->_Mypair._Bx._Ptr = null;
        self->_Mypair._Mysize = 0;
        self->_Mypair._Myres = 0;
    }

    internal static void gvt(std.ia* self, std.ia* _Right) => mua(self, _Right);

    /// <summary>
    /// Copy-constructs self from _Right; the characters are copied, not shared.
    /// </summary>
    internal static std.ia* mua(std.ia* self, std.ia* _Right)
    {
        gvt(self);
        if (_Right->_Mypair._Bx._Ptr != null)
            gzb(self, _Right->_Mypair._Bx._Ptr);
        return self;
    }

    /// <summary>
    /// Destroys the string and frees its characters.
    /// </summary>
    internal static void gvq(std.ia* self)
    {
        if (self->_Mypair._Bx._Ptr != null)
            delete(self->_Mypair._Bx._Ptr, (self->_Mypair._Myres + 1) * 2);
        gvt(self);
    }

    /// <summary>
    /// Assigns a null-terminated text.
    /// </summary>
    internal static std.ia* gzb(std.ia* self, char* _Ptr)
    {
        ulong length = wcslen(_Ptr);
        char* text = (char*)@new((length + 1) * 2);
        wmemcpy(text, _Ptr, length + 1);
        gvq(self);
        self->_Mypair._Bx._Ptr = text;
        self->_Mypair._Mysize = length;
        self->_Mypair._Myres = length;
        return self;
    }

    internal static ulong gvm(std.ia* self) => self->_Mypair._Mysize;

    internal static char* gzf(std.pc* self) => self->_Bx._Ptr;

    /// <summary>
    /// The buffer union owns nothing itself; gvq frees the characters.
    /// </summary>
    internal static void gze(std.pc._Bxty* self)
    {
    }

    internal static std.ia* hfk(std.ia* _Val) => _Val;

    internal static std.ia* heo(std.ia* _Arg) => _Arg;

    internal static char* hfz(char* _Val) => _Val;

    internal static sbyte* hga(sbyte* _Val) => _Val;

    internal static boost.tuples.lg* mur(boost.tuples.lg* self, boost.tuples.lg* _Right)
    {
        mua((std.ia*)self, (std.ia*)_Right);
        return self;
    }

    internal static void InitCharData(CharData* self) => gvt((std.ia*)self);

    internal static void DestructCharData(CharData* self) => gvq((std.ia*)self);

    internal static void ReleaseCharData(CharData* self) => DestructCharData(self);

    internal static CharData* CopyCharData(CharData* self, CharData* other) => (CharData*)mua((std.ia*)self, (std.ia*)other);

    /// <summary>
    /// Takes over the characters of other and leaves it empty.
    /// </summary>
    internal static CharData* MoveCharData(CharData* self, CharData* other)
    {
        *self = *other;
        gvt((std.ia*)other);
        return self;
    }

    // Narrow strings (std.of, std.hz, StdGl, CharSequence) keep up to 15 characters inline in the
    // first 16 bytes; a longer text lives in a heap block at L, which _Myres above 15 marks.

    internal static bool gvl(std.of* self) => self->_Myres > 15;

    internal static sbyte* hfc(sbyte* _Ptr) => _Ptr;

    internal static void gzs(std.of._Bxty* self)
    {
    }

    internal static sbyte* mtz(std.of* self) => gvk(self);

    internal static void InitCharSequence(CharSequence* self)
    {
        std.of* text = (std.of*)self;
        text->L = null;
        text->_Spare = 0;
        text->_Mysize = 0;
        text->_Myres = 15;
    }

    internal static sbyte* GetCharSequenceData(CharSequence* self) => gvk((std.of*)self);

    /// <summary>
    /// Assigns _Count characters of _Ptr.
    /// </summary>
    internal static std.hz* gvz(std.hz* self, sbyte* _Ptr, ulong _Count)
    {
        std.of* text = (std.of*)self;
        sbyte* old = gvl(text) ? text->L : null;
        ulong oldCapacity = text->_Myres;
        sbyte* target = (sbyte*)text;
        if (_Count > 15)
        {
            target = (sbyte*)@new(_Count + 1);
            text->_Myres = _Count;
        }
        else
        {
            text->_Myres = 15;
        }
        Buffer.MemoryCopy(_Ptr, target, _Count, _Count);
        target[_Count] = 0;
        if (_Count > 15)
            text->L = target;
        text->_Mysize = _Count;
        if (old != null)
            delete(old, oldCapacity + 1);
        return self;
    }

    internal static std.hz* gvz(std.hz* self, std.hz* _Right) => gvz(self, gvx(_Right), ((std.of*)_Right)->_Mysize);

    internal static void gzm(std.hz* self, std.hz* _Right) => gvz(self, _Right);

    /// <summary>
    /// Cuts the text to _Newsize characters.
    /// </summary>
    internal static void gzl(std.hz* self, ulong _Newsize)
    {
        std.of* text = (std.of*)self;
        text->_Mysize = _Newsize;
        gvk(text)[_Newsize] = 0;
    }

    internal static std.hz* hfr(std.hz* _Val) => _Val;

    internal static std.pf* muk(std.hz* self) => (std.pf*)self;

    /// <summary>
    /// The allocators are stateless, so copying one changes nothing.
    /// </summary>
    internal static void hfs(std.pf* self, std.pf* _Right)
    {
    }

    /// <summary>
    /// Inserts _Count characters of _Ptr at _Off.
    /// </summary>
    internal static StdGl* InsertChars(StdGl* self, ulong _Off, sbyte* _Ptr, ulong _Count)
    {
        CheckOffset((CharSequence*)self, _Off);
        std.of* text = (std.of*)self;
        ulong size = text->_Mysize;
        sbyte* joined = (sbyte*)@new(size + _Count + 1);
        Buffer.MemoryCopy(gvk(text), joined, _Off, _Off);
        Buffer.MemoryCopy(_Ptr, joined + _Off, _Count, _Count);
        Buffer.MemoryCopy(gvk(text) + _Off, joined + _Off + _Count, size - _Off, size - _Off);
        gvz((std.hz*)self, joined, size + _Count);
        delete(joined, size + _Count + 1);
        return self;
    }

    internal static void CheckOffset(CharSequence* self, ulong _Off)
    {
        if (_Off > ((std.of*)self)->_Mysize)
            throw new ArgumentOutOfRangeException(nameof(_Off), "invalid string position");
    }

    /// <summary>
    /// A new string of up to _Count characters of text from _Off on.
    /// </summary>
    internal static StdGl* ConstructSubstring(StdGl* text, ulong _Off, ulong _Count)
    {
        std.of* source = (std.of*)text;
        ulong count = Math.Min(_Count, source->_Mysize - _Off);
        StdGl* result = (StdGl*)@new((ulong)sizeof(std.of));
        InitCharSequence((CharSequence*)result);
        gvz((std.hz*)result, gvk(source) + _Off, count);
        return result;
    }
}

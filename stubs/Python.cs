// Stand-in for the CPython C API calls of the native bridge routines: objects are a reference
// count and a type pointer in memory from Marshal; a count read as a negative int marks an
// immortal object (True, False, None), which is never freed.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    const long ImmortalRefCount = uint.MaxValue;

    static readonly _object* Py_True = NewImmortal();
    static readonly _object* Py_False = NewImmortal();
    internal static readonly _object* Py_None = NewImmortal();
    static readonly _typeobject* PyUnicode_Type = NewType("str");

    static _object* NewImmortal()
    {
        _object* op = (_object*)calloc(1, (ulong)sizeof(_object));
        op->ob_refcnt = ImmortalRefCount;
        return op;
    }

    static _typeobject* NewType(string name)
    {
        _typeobject* type = (_typeobject*)calloc(1, (ulong)sizeof(_typeobject));
        type->tp_name = (sbyte*)Marshal.StringToHGlobalAnsi(name);
        return type;
    }

    internal static _object* PyBool_FromLong(long value) => value != 0 ? Py_True : Py_False;

    /// <summary>A str object: the header, the length, then the characters.</summary>
    internal static _object* PyUnicode_FromWideChar(char* text, long size)
    {
        ulong bytes = (ulong)sizeof(_object) + 8 + (ulong)(size + 1) * 2;
        _object* op = (_object*)calloc(1, bytes);
        op->ob_refcnt = 1;
        op->ob_type = PyUnicode_Type;
        *(long*)(op + 1) = size;
        if (size > 0)
            Buffer.MemoryCopy(text, (byte*)(op + 1) + 8, size * 2, size * 2);
        return op;
    }

    /// <summary>Frees an object whose count reached 0.</summary>
    internal static void _Py_Dealloc(_object* op) => Marshal.FreeHGlobal((IntPtr)op);
}

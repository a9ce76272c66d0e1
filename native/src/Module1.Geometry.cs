/*
 * Copy, move and destroy helpers for plain-data structs, all done by whole-struct assignment. A
 * copy duplicates the bytes, the PipeData and ExceptionContext moves also reset the source to
 * default, and a destructor resets the object to default. The pass and forward helpers return
 * their argument unchanged. DeletePath3D is the only member that frees memory, and it does so only
 * when bit 0 of its flags is set.
 */
using System;
using CALBELOR.KundenPlugin.Manhole;

internal unsafe partial class Module1
{
    // Geometry values are plain data: a copy takes their bytes.

    internal static Allplan.Geometry.Point3D* CopyPoint(Allplan.Geometry.Point3D* self, Allplan.Geometry.Point3D* other)
    {
        *self = *other;
        return self;
    }

    /// <summary>
    /// Copy and move construction of a point come down to the same byte copy, so a move leaves
    /// other unchanged, unlike PipeDataMoveCtor.
    /// </summary>
    internal static Allplan.Geometry.Point3D* CopyConstructPoint3D(Allplan.Geometry.Point3D* self, Allplan.Geometry.Point3D* other) => CopyPoint(self, other);

    internal static Allplan.Geometry.Point3D* MoveConstructPoint3D(Allplan.Geometry.Point3D* self, Allplan.Geometry.Point3D* other) => CopyPoint(self, other);

    internal static Allplan.Geometry.Point3D* PassThroughPoint3D(Allplan.Geometry.Point3D* _Arg) => _Arg;

    internal static Allplan.Geometry.BRep3D* CopyBRep(Allplan.Geometry.BRep3D* self, Allplan.Geometry.BRep3D* other)
    {
        *self = *other;
        return self;
    }

    internal static Allplan.Geometry.BRep3D* InitBRep(Allplan.Geometry.BRep3D* self, Allplan.Geometry.BRep3D* other) => CopyBRep(self, other);

    internal static Allplan.Geometry.BRep3D* PassBRep3DArg(Allplan.Geometry.BRep3D* _Arg) => _Arg;

    internal static Allplan.Geometry.BRep3D* PassBRep3DValue(Allplan.Geometry.BRep3D* _Arg) => _Arg;

    internal static Allplan.Geometry.Path3D* Path3DCopyCtor(Allplan.Geometry.Path3D* self, Allplan.Geometry.Path3D* other)
    {
        *self = *other;
        return self;
    }

    internal static Allplan.Geometry.Path3D* ForwardPath3D(Allplan.Geometry.Path3D* _Arg) => _Arg;

    internal static Allplan.Geometry.Path3D* ForwardPath3DAlt(Allplan.Geometry.Path3D* _Arg) => _Arg;

    /// <summary>
    /// Bit 0 of flags decides whether the 16-byte path is freed after destruction.
    /// </summary>
    internal static void* DeletePath3D(Allplan.Geometry.Path3D* self, uint flags)
    {
        // With flags 3, bit 0 is set and the 16 bytes are freed; with flags 2 nothing is freed.
        // The same pointer is returned either way.
        if ((flags & 1u) != 0u)
            delete(self, 16);
        return self;
    }

    internal static CALBELOR.KundenPlugin.Piping.PipeData* PipeDataCopyCtor(CALBELOR.KundenPlugin.Piping.PipeData* self, CALBELOR.KundenPlugin.Piping.PipeData* other)
    {
        *self = *other;
        return self;
    }

    /// <summary>
    /// Takes over other's data and leaves it cleared.
    /// </summary>
    internal static CALBELOR.KundenPlugin.Piping.PipeData* PipeDataMoveCtor(CALBELOR.KundenPlugin.Piping.PipeData* self, CALBELOR.KundenPlugin.Piping.PipeData* other)
    {
        *self = *other;
        *other = default;
        // After the move, other holds default values, so destroying it later only resets it again.
        return self;
    }

    /// <summary>
    /// Destruction only resets the fields to default and frees nothing.
    /// </summary>
    internal static void DestructPipeDataMembers(CALBELOR.KundenPlugin.Piping.PipeData* self) => *self = default;

    internal static void DestructPipeDimensionLine(CALBELOR.KundenPlugin.Piping.PipeDimensionLine* self) => *self = default;

    internal static void DestructPipeGeometry(CALBELOR.KundenPlugin.Piping.PipeGeometry* self) => *self = default;

    /// <summary>
    /// A manhole element starts with no members set.
    /// </summary>
    internal static void InitManholeElement(ManholeElement* self) => *self = default;

    internal static Allplan.Diagnostic.ExceptionContext* CopyExceptionContext(Allplan.Diagnostic.ExceptionContext* self, Allplan.Diagnostic.ExceptionContext* other)
    {
        *self = *other;
        return self;
    }

    internal static Allplan.Diagnostic.ExceptionContext* MoveExceptionContext(Allplan.Diagnostic.ExceptionContext* self, Allplan.Diagnostic.ExceptionContext* other)
    {
        *self = *other;
        *other = default;
        return self;
    }

    internal static void DestructExceptionContext(Allplan.Diagnostic.ExceptionContext* self) => *self = default;

    internal static Allplan.Diagnostic.ExceptionContext* PassExceptionContextValue(Allplan.Diagnostic.ExceptionContext* _Arg) => _Arg;

    /// <summary>
    /// Copy-constructs the context at _Ptr from _Src; hyu below destroys it in the same
    /// reset-to-default way.
    /// </summary>
    internal static void hyn(Allplan.Diagnostic.ExceptionContext* _Ptr, Allplan.Diagnostic.ExceptionContext* _Src) => CopyExceptionContext(_Ptr, _Src);

    internal static void hyu(Allplan.Diagnostic.ExceptionContext* _Ptr) => DestructExceptionContext(_Ptr);

    /// <summary>
    /// The node pointer is filled by treating its start as a MapValue and copying the value's bytes
    /// there; only the size of MapValue is written.
    /// </summary>
    internal static TreeNodePtr* InitTreeNodePtr(TreeNodePtr* self, MapValue* value)
    {
        *(MapValue*)self = *value;
        return self;
    }

    internal static MapValue* PassRy(MapValue* _Arg) => _Arg;

    internal static boost.exception_detail.type_info_* PassTypeInfo(boost.exception_detail.type_info_* _Arg) => _Arg;

    internal static std.locale* PassThroughLocale(std.locale* _Arg) => _Arg;

    /// <summary>
    /// The path streams format nothing by locale, so a new locale changes nothing.
    /// </summary>
    internal static void ImbueLocale(Path3DAllocator* stream, std.locale* _Loc)
    {
    }
}

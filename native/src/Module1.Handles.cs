using System;

internal unsafe partial class Module1
{
    internal static void jtd(CNOI_BaseRefCount* obj) => AddRefCount(obj);

    internal static void jtk(CNOI_BaseRefCount* obj) => ReleaseRefCount(obj);

    internal static void jtk(CNOI_LayoutDescriptor* obj) => jtk((CNOI_BaseRefCount*)obj);

    // The handles share SetPointer's order: the new object gets its reference before the old one
    // is given back, then the handle is overwritten.

    internal static void SetBRep(FlagSlot* self, CNOI_GeoBRep3D* other_pRep) => SetPointer((BufferRef*)self, (CNOI_DBObject*)other_pRep);

    internal static void SetBasisSymbol(BasisSymbolRef* self, CNOI_BasisSymbol3D* other_pRep) => SetPointer((BufferRef*)self, (CNOI_DBObject*)other_pRep);

    internal static void SetMatrix(ValueSlot* self, CNOI_GeoMatrix_4x4* other_pRep) => SetPointer((BufferRef*)self, (CNOI_DBObject*)other_pRep);

    internal static void SetPresentationStyle(PresentationStyleRef* self, CNOI_PresentationStyle* other_pRep) => SetPointer((BufferRef*)self, (CNOI_DBObject*)other_pRep);

    internal static void ReleaseFlagSlot(FlagSlot* self) => ReleaseObjectRef((ObjectRef*)self);

    // Dialog controllers and their factory

    internal static void gmb(DialogControllerDataWrapper* self, DialogControllerDataWrapper* other) => self->impl_ = other->impl_;

    internal static void gre(std.le* self) => self->value = null;

    internal static void gxs(std.le* self) => gre(self);

    internal static void hax(std.le* self, std.le* _Other)
    {
        IAllplanWpfDialogNativeController* value = self->value;
        self->value = _Other->value;
        _Other->value = value;
    }

    /// <summary>
    /// Takes over other's controller and leaves other empty.
    /// </summary>
    internal static void hge(std.le* self, std.le* other)
    {
        self->value = other->value;
        other->value = null;
    }

    internal static std.ld* hen(std.ld* _Arg) => _Arg;

    /// <summary>
    /// The id under which the plug-in's dialog is shown.
    /// </summary>
    internal static Guid gme() => typeof(Module1).GUID;

    /// <summary>
    /// The WPF dialogs are available once the host hands out its factory.
    /// </summary>
    internal static bool hel() => GetNemWpfDialogFactory() != null;

    internal static void hem(INemWpfDialogFactory** _Factory) => *_Factory = GetNemWpfDialogFactory();

    internal static void jth(INemWpfDialogFactory* factory, Guid dialog) => ShowDialog(factory, dialog);

    /// <summary>
    /// Destroys the owned ln and frees its 8 bytes.
    /// </summary>
    internal static void gxk(std.lo* self)
    {
        if (self->p != null)
            hvq(self->p, 1);
    }

    internal static void gxx(std.me* self)
    {
        if (self->myValue != null)
            hvs(self->myValue, 1);
    }

    /// <summary>
    /// Only OK lets the selection go on; any other answer ends or aborts it.
    /// </summary>
    internal static bool IsFinalReturn(eStdReturn result) => result != eStdReturn.OK;

    /// <summary>
    /// A left click selects.
    /// </summary>
    internal static bool IsSelectMessage(int MouseMsg) => MouseMsg == 0x0201;
}

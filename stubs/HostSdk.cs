// Stand-in for the host SDK calls of the native bridge routines: reference counts live in the
// objects' RefCount field, and an object whose count reaches 0 is freed.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    internal static void AddRefCount(CNOI_BaseRefCount* obj) => obj->RefCount++;

    internal static void ReleaseRefCount(CNOI_BaseRefCount* obj)
    {
        if (--obj->RefCount == 0)
            Marshal.FreeHGlobal((IntPtr)obj);
    }

    /// <summary>The host's own selection handling: it accepts every message.</summary>
    internal static eStdReturn BaseSelectMouseMessage(CObjectSelectGeneral* handler, int mouseMsg, CStdPoint2D* point, strAddMsgInfo* msgInfo) => eStdReturn.OK;

    static readonly INemWpfDialogFactory* DialogFactory = (INemWpfDialogFactory*)calloc(1, (ulong)sizeof(INemWpfDialogFactory));

    /// <summary>The host's WPF dialog factory, one for the process.</summary>
    internal static INemWpfDialogFactory* GetNemWpfDialogFactory() => DialogFactory;

    /// <summary>Shows the dialog of that id; the stand-in records which one.</summary>
    internal static void ShowDialog(INemWpfDialogFactory* factory, Guid dialog) => factory->LastDialog = dialog;
}

// Stand-in: plain layouts of the C++ runtime, boost, CPython and host SDK types that the native bridge routines use; handles are one 8-byte pointer, vectors three.

public unsafe struct _iobuf
{
    public void* _Placeholder;
    /// <summary>
    /// The UCRT FILE exposes only _Placeholder. This added field holds the one byte that ungetc
    /// pushed back, which fgetc returns before reading the stream again; -1 stands for none.
    /// </summary>
    public int _Pushback;
}
public unsafe struct _object
{
    public long ob_refcnt;
    public _typeobject* ob_type;
}
public unsafe struct _typeobject
{
    /// <summary>
    /// In CPython the type object starts with a variable-size object header and holds many slots
    /// after tp_name. This stub keeps only the name, so tp_name sits at offset 0 here but not
    /// there.
    /// </summary>
    public sbyte* tp_name;
}
namespace Allplan
{
    namespace Diagnostic
    {
        public unsafe struct DumpStream { }
        public unsafe struct ExceptionContext
        {
            public fixed byte Data[72];
        }
    }
    namespace Geometry
    {
        public unsafe struct BRep3D
        {
            public fixed byte Data[32];
        }
        public enum eGeometryErrorCode { eOK, }
        public unsafe struct GeoErrorCode { }
        public unsafe struct ICurve { }
        public unsafe struct ICurve3D { }
        public unsafe struct Path3D
        {
            public fixed byte Data[16];
        }
        public unsafe struct Point3D
        {
            public double X;
            public double Y;
            public double Z;
        }
    }
    namespace IFW
    {
        namespace Framework
        {
            public unsafe struct BaseEnum
            {
                public int Value;
            }
        }
        namespace Input
        {
            namespace BaseInputModeDefines
            {
                public unsafe struct eInputMode { }
            }
        }
    }
}
public unsafe struct AtsVector
{
    public void* _Myfirst;
    public void* _Mylast;
    public void* _Myend;
}
public unsafe struct AttAllocator { }
public unsafe struct AtuAllocatorBase
{
    public void* _Myfirst;
    public void* _Mylast;
    public void* _Myend;
}
public unsafe struct AzgHandle
{
    public void* _Ptr;
}
public unsafe struct BasisSymbolRef
{
    public void* _Ptr;
}
public unsafe struct BlockAllocator { }
public unsafe struct BlockEntry
{
    public void* Value;
}
public unsafe struct BlockHandle
{
    public void* _Myfirst;
    public void* _Mylast;
    public void* _Myend;
}
namespace boost
{
    public unsafe struct apb { }
    public unsafe struct apc { }
    public unsafe struct apd { }
    public unsafe struct bad_function_call { }
    public unsafe struct bad_weak_ptr { }
    namespace detail
    {
        public unsafe struct CountedDeleter { }
        public unsafe struct CountedPointer { }
        public unsafe struct shared_count
        {
            public boost.detail.sp_counted_base* pi_;
        }
        public unsafe struct sp_any_pointer { }
        public unsafe struct sp_counted_base
        {
            /// <summary>
            /// boost's sp_counted_base declares virtual functions, so a vtable pointer comes ahead
            /// of use_count_ and weak_count_ in the real object; this stub has none, which moves
            /// both counts.
            /// </summary>
            public int use_count_;
            public int weak_count_;
        }
        public unsafe struct weak_count
        {
            public boost.detail.sp_counted_base* pi_;
        }
        public unsafe struct wg { }
    }
    public unsafe struct ErrorInfoA { }
    public unsafe struct ErrorInfoB { }
    namespace exception_detail
    {
        public unsafe struct CloneHolder { }
        public unsafe struct error_info_base { }
        public unsafe struct error_info_container
        {
            /// <summary>
            /// In boost this base is an interface of virtual members only, and count_ belongs to
            /// error_info_container_impl; here the base itself carries the count and has no vtable
            /// pointer.
            /// </summary>
            public int count_;
        }
        public unsafe struct error_info_container_impl { }
        public unsafe struct ErrorInfoHolder { }
        public unsafe struct ff { }
        public unsafe struct fg { }
        public unsafe struct iz
        {
            public boost.exception_detail.error_info_container* px_;
        }
        public unsafe struct type_info_
        {
            public global::type_info* type_;
        }
    }
    public unsafe struct exception_ptr { }
    public unsafe struct fh { }
    public unsafe struct function_base
    {
        public void* manager;
    }
    public unsafe struct ik
    {
        public sbyte* first;
    }
    public unsafe struct il
    {
        public sbyte* first;
    }
    public unsafe struct im
    {
        public int first;
    }
    public unsafe struct iy
    {
        public boost.exception_detail.error_info_base* p;
    }
    public unsafe struct je
    {
        public void* px;
        public boost.detail.shared_count pn;
    }
    namespace mpl
    {
        public unsafe struct ape { }
        public unsafe struct fl { }
        public unsafe struct jn { }
        public unsafe struct vr { }
        public unsafe struct vs { }
        public unsafe struct vu { }
        public unsafe struct vv { }
    }
    namespace numeric
    {
        public unsafe struct bad_numeric_cast { }
        public unsafe struct negative_overflow { }
        public unsafe struct positive_overflow { }
    }
    namespace python
    {
        namespace api
        {
            public unsafe struct @object { }
            public unsafe struct object_base
            {
                public _object* m_ptr;
            }
            public unsafe struct slice_nil { }
        }
        namespace converter
        {
            public unsafe struct arg_lvalue_from_python_base
            {
                public void* result;
            }
        }
        public unsafe struct default_call_policies { }
        namespace detail
        {
            public unsafe struct decref_guard
            {
                public _object* m_obj;
            }
            public unsafe struct jl { }
            public unsafe struct sk { }
            public unsafe struct write_type_id
            {
                public boost.python.type_info** p;
            }
        }
        public unsafe struct fk { }
        public unsafe struct ju { }
        public unsafe struct jv { }
        public unsafe struct jw
        {
            public _object* m_p;
        }
        public unsafe struct lj { }
        public unsafe struct lk { }
        public unsafe struct ll { }
        public unsafe struct lm { }
        namespace objects
        {
            public unsafe struct class_base { }
            public unsafe struct py_function { }
            public unsafe struct py_function_impl_base { }
        }
        public unsafe struct ps { }
        public unsafe struct pt { }
        public unsafe struct scope { }
        public enum tag_t { tag }
        public unsafe struct type_info
        {
            public global::type_info* object1;
        }
        public unsafe struct vq { }
        public unsafe struct vt { }
    }
    namespace tuples
    {
        public unsafe struct lg
        {
            public std.ia _Value;
        }
        public unsafe struct lh
        {
            public std.ia _Value;
        }
        public unsafe struct null_type { }
        public unsafe struct sy { }
        public unsafe struct ty
        {
            public void* _Ptr;
        }
        public unsafe struct vh { }
        public unsafe struct vi { }
        public unsafe struct vj { }
        public unsafe struct vk { }
        public unsafe struct vl { }
    }
}
public unsafe struct BRepAllocator { }
public unsafe struct BufferAllocator { }
public unsafe struct BufferAllocatorBase
{
    public void* _Myfirst;
    public void* _Mylast;
    public void* _Myend;
}
public unsafe struct BufferRef
{
    public void* _Ptr;
}
public unsafe struct CharData
{
    public std.ia _Value;
}
public unsafe struct CharPointerBox
{
    public void* _Ptr;
}
public unsafe struct CharSequence { }
public unsafe struct CNOI_BaseRefCount
{
    public int RefCount;
}
public unsafe struct CNOI_BasisSymbol3D { }
public unsafe struct CNOI_DBObject { }
public unsafe struct CNOI_GeoBRep3D { }
public unsafe struct CNOI_GeoLine3D { }
public unsafe struct CNOI_GeoMatrix_4x4 { }
public unsafe struct CNOI_GeoPoint3D { }
public unsafe struct CNOI_LayoutDescriptor { }
public unsafe struct CNOI_PresentationStyle { }
public unsafe struct CObjectSelectGeneral { }
public unsafe struct CppWrapper { }
public unsafe struct CStdPoint2D { }
public unsafe struct CurveAllocator { }
public unsafe struct CurveAllocatorBase
{
    public void* _Myfirst;
    public void* _Mylast;
    public void* _Myend;
}
public unsafe struct CurveVector
{
    public void* _Myfirst;
    public void* _Mylast;
    public void* _Myend;
}
public unsafe struct DialogControllerDataWrapper
{
    public void* impl_;
}
public unsafe struct ErrorInfoRef { }
public enum eStdReturn { OK, }
public unsafe struct FlagSlot
{
    public void* _Ptr;
}
namespace g
{
    public unsafe struct ea { }
    public unsafe struct eb { }
    public unsafe struct ec { }
    public unsafe struct ed { }
}
namespace GuardPlacement
{
    public unsafe struct __clr_placement_new_t { }
}
public unsafe struct HashAllocator { }
public unsafe struct HashHeader
{
    public void* _Myfirst;
    public void* _Mylast;
    public void* _Myend;
}
public unsafe struct HWND__ { }
public unsafe struct IAllplanWpfDialogNativeController { }
public unsafe struct INemWpfDialogFactory
{
    public System.Guid LastDialog;
}
public unsafe struct JcHandle
{
    public void* _Ptr;
}
public unsafe struct KrIterator
{
    public void* _Ptr;
}
public unsafe struct KsIterator
{
    public void* _Ptr;
}
public unsafe struct KtIterator
{
    public void* _Ptr;
}
public unsafe struct LineRef
{
    public void* _Ptr;
}
public unsafe struct ListNode
{
    public void* _Ptr;
}
public unsafe struct ln
{
    public CNOI_BaseRefCount* pRep;
}
public unsafe struct lq
{
    public CNOI_LayoutDescriptor* pRep;
}
public unsafe struct lr
{
    public void* null_object;
}
public unsafe struct ls
{
    public CNOI_BaseRefCount* pRep;
}
public unsafe struct lt
{
    public INemWpfDialogFactory* value;
}
public unsafe struct lu
{
    public void* m_pHandle;
}
public unsafe struct lv
{
    public CNOI_BaseRefCount* pRep;
}
public unsafe struct lw
{
    public CNOI_BaseRefCount* pRep;
}
public unsafe struct MapNode
{
    public void* _Ptr;
}
public unsafe struct MapValue
{
    public fixed byte Data[24];
}
public unsafe struct NodeSetHeader
{
    public void* _Myfirst;
    public void* _Mylast;
    public void* _Myend;
}
public unsafe struct ObjectRef
{
    public void* _Ptr;
}
public unsafe struct OwnedSlot
{
    public void* _Ptr;
}
public unsafe struct PaletteWrapper { }
public unsafe struct Path3DAllocator { }
public unsafe struct Path3DAllocatorBase
{
    public void* _Myfirst;
    public void* _Mylast;
    public void* _Myend;
}
public unsafe struct Path3DBufferAllocator { }
public unsafe struct Path3DContainer
{
    public void* _Ptr;
}
public unsafe struct Path3DIterator
{
    public void* _Ptr;
}
public unsafe struct Path3DVector
{
    public void* _Myfirst;
    public void* _Mylast;
    public void* _Myend;
}
public unsafe struct Path3DVectorBase
{
    public void* _Myfirst;
    public void* _Mylast;
    public void* _Myend;
}
namespace PathPlacement
{
    public unsafe struct __clr_placement_new_t { }
}
public unsafe struct PipeDataAllocator { }
public unsafe struct PipeDataAllocatorBase
{
    public void* _Myfirst;
    public void* _Mylast;
    public void* _Myend;
}
public unsafe struct PipeDataGuard
{
    public void* _Ptr;
}
public unsafe struct PipeDataHolder
{
    public void* _Ptr;
}
namespace PipeDataPlacement
{
    public unsafe struct __clr_placement_new_t { }
}
public unsafe struct PipeDataVectorBase
{
    public void* _Myfirst;
    public void* _Mylast;
    public void* _Myend;
}
public unsafe struct PipeDataVectorValue
{
    public void* _Myfirst;
    public void* _Mylast;
    public void* _Myend;
}
namespace PlacementScopeA
{
    public unsafe struct __clr_placement_new_t { }
}
namespace PlacementScopeB
{
    public unsafe struct __clr_placement_new_t { }
}
namespace PlacementScopeC
{
    public unsafe struct __clr_placement_new_t { }
}
namespace PlacementScopeD
{
    public unsafe struct __clr_placement_new_t { }
}
public unsafe struct PointAllocator { }
namespace PointPlacement
{
    public unsafe struct __clr_placement_new_t { }
}
public unsafe struct PresentationStyleRef
{
    public void* _Ptr;
}
public unsafe struct RefHandleB
{
    public void* _Ptr;
}
public unsafe struct RefHandleC
{
    public void* _Ptr;
}
public unsafe struct RefHandleD
{
    public void* _Ptr;
}
public unsafe struct RefHandleE
{
    public void* _Ptr;
}
public unsafe struct RefHandleF
{
    public void* _Ptr;
}
public unsafe struct RefHandleG
{
    public void* _Ptr;
}
namespace SelectPlacement
{
    public unsafe struct __clr_placement_new_t { }
}
public unsafe struct SetAllocator { }
public unsafe struct SharedSlot
{
    public void* _Ptr;
}
namespace std
{
    public unsafe struct _Container_base0 { }
    public unsafe struct _Exact_args_t { }
    public unsafe struct _Facet_base { }
    public unsafe struct _Fake_allocator { }
    public unsafe struct _Fake_proxy_ptr_impl { }
    public unsafe struct _Iterator_base0 { }
    public unsafe struct _Iterator_base12
    {
        public void* _Ptr;
    }
    public unsafe struct _One_then_variadic_args_t { }
    public enum _Pocma_values { _Equal_allocators, }
    public unsafe struct _Ref_count_base { }
    public unsafe struct _System_error { }
    public unsafe struct _Zero_then_variadic_args_t { }
    /// <summary>
    /// MSVC's std::bad_alloc, like the other exception types left empty here, carries a vtable
    /// pointer and the message data of std::exception; these stubs carry nothing.
    /// </summary>
    public unsafe struct bad_alloc { }
    public unsafe struct bad_array_new_length { }
    public unsafe struct bad_cast { }
    public unsafe struct bad_exception { }
    public unsafe struct bad_variant_access { }
    public unsafe struct bad_weak_ptr { }
    public unsafe struct BlockPair
    {
        public void* _Myfirst;
        public void* _Mylast;
        public void* _Myend;
    }
    public unsafe struct BufferIterator
    {
        public void* _Ptr;
    }
    public unsafe struct BufferOutputIterator
    {
        public void* _Ptr;
    }
    public unsafe struct BufferStorage
    {
        public void* _Myfirst;
        public void* _Mylast;
        public void* _Myend;
    }
    public unsafe struct CharDataAllocator { }
    public unsafe struct CharDataConstIterator
    {
        public void* _Ptr;
    }
    public unsafe struct CharDataIterator
    {
        public void* _Ptr;
    }
    public unsafe struct CharDataPair
    {
        public void* _Myfirst;
        public void* _Mylast;
        public void* _Myend;
    }
    public unsafe struct CharDataStorage
    {
        public void* _Myfirst;
        public void* _Mylast;
        public void* _Myend;
    }
    public unsafe struct CharDataVector
    {
        public void* _Myfirst;
        public void* _Mylast;
        public void* _Myend;
    }
    public unsafe struct ef
    {
        public void* _Next;
        public void* _Prev;
    }
    public unsafe struct exception
    {
        /// <summary>
        /// MSVC's std::exception has a vtable pointer ahead of a nested data member that holds
        /// _What and _DoFree; this stub has them as plain fields with no vtable.
        /// </summary>
        public sbyte* _What;
        public byte _DoFree;
    }
    public unsafe struct exception_ptr
    {
        public void* _Data1;
        public void* _Data2;
    }
    public unsafe struct fe { }
    public unsafe struct FlagSlotAllocator { }
    public unsafe struct FlagSlotPair
    {
        public void* _Myfirst;
        public void* _Mylast;
        public void* _Myend;
    }
    public unsafe struct FlagSlotStorage
    {
        public void* _Myfirst;
        public void* _Mylast;
        public void* _Myend;
    }
    public unsafe struct hy { }
    public unsafe struct hz
    {
        public std.of _Mypair;
    }
    public unsafe struct ia
    {
        public std.pc _Mypair;
    }
    public unsafe struct ios_base
    {
        /// <summary>
        /// MSVC's std::ios_base is polymorphic and has many more members; this stub keeps only the
        /// format flags, at offset 0.
        /// </summary>
        public int _Fmtfl;
        public unsafe struct failure { }
    }
    public unsafe struct ja { }
    public unsafe struct jc { }
    public unsafe struct jm
    {
        public void* _Myfirst;
        public void* _Mylast;
        public void* _Myend;
    }
    public unsafe struct ld { }
    public unsafe struct le
    {
        public IAllplanWpfDialogNativeController* value;
    }
    public unsafe struct lf
    {
        public void* _Myfirst;
        public void* _Mylast;
        public void* _Myend;
    }
    public unsafe struct li
    {
        public void* _Myfirst;
        public void* _Mylast;
        public void* _Myend;
    }
    public unsafe struct lo
    {
        public ln* p;
    }
    /// <summary>
    /// MSVC's std::locale holds a pointer to its implementation object; this stub holds nothing.
    /// </summary>
    public unsafe struct locale { }
    public unsafe struct logic_error { }
    public unsafe struct lz
    {
        public boost.python.objects.py_function_impl_base* second;
    }
    public unsafe struct me
    {
        public lr* myValue;
    }
    public unsafe struct mo
    {
        public void* _Next;
        public void* _Prev;
    }
    public unsafe struct mp
    {
        public std.pk* m_pHead;
    }
    public unsafe struct mq
    {
        public void* _Next;
        public void* _Prev;
    }
    public unsafe struct mr
    {
        public boost.exception_detail.type_info_ first;
        public boost.je second;
    }
    public unsafe struct ms { }
    public unsafe struct of
    {
        public sbyte* L;
        public ulong _Spare;
        public ulong _Mysize;
        public ulong _Myres;
        /// <summary>
        /// Empty here, while in MSVC _Bxty is the 16-byte union of the inline buffer and the heap
        /// pointer; this layout spells that union out as L and _Spare instead.
        /// </summary>
        public unsafe struct _Bxty { }
    }
    public unsafe struct out_of_range { }
    public unsafe struct OwnedSlotConstIterator
    {
        public void* _Ptr;
    }
    public unsafe struct OwnedSlotIterator
    {
        public void* _Ptr;
    }
    public unsafe struct OwnedSlotPair
    {
        public void* _Myfirst;
        public void* _Mylast;
        public void* _Myend;
    }
    public unsafe struct OwnedSlotVector
    {
        public void* _Myfirst;
        public void* _Mylast;
        public void* _Myend;
    }
    public unsafe struct pb { }
    public unsafe struct pc
    {
        /// <summary>
        /// In MSVC's wide string _Bx is a union that keeps up to 7 characters inline. Here it is a
        /// pointer plus a spare word, and the wide-string routines keep every non-empty text on the
        /// heap.
        /// </summary>
        public _Bxty _Bx;
        public ulong _Mysize;
        public ulong _Myres;
        public unsafe struct _Bxty
        {
            public char* _Ptr;
            public ulong _Spare;
        }
    }
    public unsafe struct pe { }
    public unsafe struct pf { }
    public unsafe struct piecewise_construct_t { }
    public unsafe struct pk { }
    public unsafe struct pl { }
    public unsafe struct pm
    {
        public std.pm* _Left;
        public std.pm* _Parent;
        public std.pm* _Right;
        public sbyte _Color;
        public sbyte _Isnil;
        public std.mr _Myval;
    }
    public unsafe struct po { }
    public unsafe struct pu { }
    public unsafe struct pw { }
    public unsafe struct py { }
    public unsafe struct pz { }
    public unsafe struct qd { }
    public unsafe struct qf
    {
        public void* _Next;
        public void* _Prev;
    }
    public unsafe struct qg { }
    public unsafe struct qh { }
    public unsafe struct qm { }
    public unsafe struct qu { }
    public unsafe struct qv { }
    public unsafe struct qw { }
    public unsafe struct range_error { }
    public unsafe struct runtime_error { }
    public unsafe struct sc { }
    public unsafe struct system_error { }
    public unsafe struct sz
    {
        public void* _Ptr;
    }
    public unsafe struct tt
    {
        public void* _Ptr;
    }
    public unsafe struct TupleBase { }
    public unsafe struct TupleValue
    {
        public void* _Ptr;
    }
    public unsafe struct TypeInfoTuple
    {
        public void* _Ptr;
    }
    public unsafe struct tz { }
    public unsafe struct ValueSlotVector
    {
        public void* _Myfirst;
        public void* _Mylast;
        public void* _Myend;
    }
}
public unsafe struct StdGl { }
public unsafe struct StdSy
{
    public void* _Myfirst;
    public void* _Mylast;
    public void* _Myend;
}
public unsafe struct strAddMsgInfo { }
public unsafe struct TreeNode
{
    public void* _Ptr;
}
public unsafe struct TreeNodePtr { }
public unsafe struct type_info
{
    public sbyte* _Name;
}
public unsafe struct ValueSlot
{
    public void* _Ptr;
}
public unsafe struct WcStorage
{
    public void* _Myfirst;
    public void* _Mylast;
    public void* _Myend;
}
public unsafe struct WpfDialogNativeControllerOptions
{
    public unsafe struct ShowOptions_t { }
}
namespace WpfGuiHelpers
{
    public class AllplanPaletteContentBase { }
}
public unsafe struct ZeroInitBox { }

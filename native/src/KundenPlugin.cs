// The plug-in's own native classes, laid out as the bridge routines use them.

namespace CALBELOR
{
    namespace KundenPlugin
    {
        namespace Manhole
        {
            public unsafe struct ManholeElement { }
            public unsafe struct RingGeometry { }
        }
        namespace Piping
        {
            public unsafe struct PipeData
            {
                /// <summary>
                /// Opaque 48 bytes, the same element size the pipe data vector uses when it grows
                /// or copies.
                /// </summary>
                public fixed byte Data[48];
            }
            public unsafe struct PipeDimensionLine
            {
                /// <summary>
                /// Also 48 bytes, the element size of the dimension-line vector.
                /// </summary>
                public fixed byte Data[48];
            }
            public unsafe struct PipeGeometry
            {
                /// <summary>
                /// Opaque 160-byte body, held only as raw bytes.
                /// </summary>
                public fixed byte Data[160];
            }
        }
        public unsafe struct SelectHandler { }
    }
}

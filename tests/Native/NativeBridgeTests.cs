/*
 * Calls routines on Module1 through unsafe pointers, using blocks allocated with Module1.@new and
 * filled in by hand. The tests cover a pipe excess calculation and the use and weak counts of
 * counted blocks across copies, moves and releases. They also cover reference counts behind host
 * handle types, ob_refcnt releases, vector iterators, alignment, string copying, placement and
 * pointer distances. Counts are read straight from the blocks, so expected values follow from the
 * steps before them.
 */
using System;
using Xunit;

namespace ManholeConfigurator.Tests.Native
{
    public unsafe class NativeBridgeTests
    {
        [Fact]
        public void PipeExcessOnTheCurvedBaseWall()
        {
            // The example of the routine's comment.
            Assert.Equal(0.0804, Module1.CalculatePipeExcess(0.3, 0.1, 0.5, 0.1, 0), 4);
            // An opening that stays inside the wall.
            Assert.Equal(0, Module1.CalculatePipeExcess(0.05, 0.01, 0.5, 0.1, 0));
            // A small tilt adds half the opening's rise, a large one the rise beyond the segment.
            Assert.Equal(0.1804 + 0.3 * Math.Sin(0.1) - 0.1, Module1.CalculatePipeExcess(0.3, 0.1, 0.5, 0.1, 0.1), 3);
            Assert.Equal(0.6 * Math.Sin(0.5) + 0.1 - 0.1, Module1.CalculatePipeExcess(0.3, 0.1, 0.5, 0.1, 0.5), 9);
        }

        /// <summary>
        /// Both counts start at 1: one strong owner, plus the single weak reference the strong
        /// owners share, which the final release check relies on.
        /// </summary>
        static boost.detail.sp_counted_base* NewCountedBase()
        {
            var counted = (boost.detail.sp_counted_base*)Module1.@new((ulong)sizeof(boost.detail.sp_counted_base));
            counted->use_count_ = 1;
            counted->weak_count_ = 1;
            return counted;
        }

        [Fact]
        public void SharedAndWeakCountsFollowCopiesMovesAndReleases()
        {
            var counted = NewCountedBase();
            boost.detail.shared_count first = new boost.detail.shared_count { pi_ = counted }, copy, moved, empty;
            // Copying into copy raises the use count to 2; moving copy into moved then leaves copy
            // empty.
            Module1.gmt(&copy, &first);
            Assert.Equal(2, counted->use_count_);
            Module1.mtw(&moved, &copy);
            Assert.True(copy.pi_ == null);
            Module1.gmt(&empty);
            // After gmv, first is empty and empty holds the block, with the count still 2.
            Module1.gmv(&first, &empty);
            Assert.True(first.pi_ == null && empty.pi_ == counted);
            Assert.Equal(2, counted->use_count_);

            boost.detail.weak_count weak = new boost.detail.weak_count { pi_ = counted }, weakCopy;
            Module1.gmw(&weakCopy, &weak);
            Assert.Equal(2, counted->weak_count_);

            Module1.gmu(&first);
            Module1.gmu(&moved);
            // first is already empty, so only moved's release counts: 2 drops to 1, and the weak
            // count stays 2.
            Assert.Equal((1, 2), (counted->use_count_, counted->weak_count_));
            Module1.gmu(&empty);
            // The last strong owner gives back the owners' weak reference; the weak copy keeps the block.
            Assert.Equal((0, 1), (counted->use_count_, counted->weak_count_));
            Module1.gmm(counted);
        }

        /// <summary>
        /// The count starts at 1 for the test's own reference, which the ReleaseRefCount calls at
        /// the end give back.
        /// </summary>
        static CNOI_BaseRefCount* NewHostObject()
        {
            var obj = (CNOI_BaseRefCount*)Module1.@new((ulong)sizeof(CNOI_BaseRefCount));
            obj->RefCount = 1;
            return obj;
        }

        [Fact]
        public void HostHandlesCountTheirObjects()
        {
            var obj = NewHostObject();
            var other = NewHostObject();
            BufferRef buffer = default;
            Module1.SetPointer(&buffer, (CNOI_DBObject*)obj);
            Assert.Equal(2, obj->RefCount);
            // Setting the same object again keeps its count.
            Module1.SetPointer(&buffer, (CNOI_DBObject*)obj);
            Assert.Equal(2, obj->RefCount);

            LineRef line = default;
            Module1.ResetLineRef(&line, (CNOI_GeoLine3D*)obj);
            Module1.ResetLineRef(&line, (CNOI_GeoLine3D*)other);
            // obj ends where it started at 2 while other rises to 2, so the line ends up holding
            // only other.
            Assert.Equal((2, 2), (obj->RefCount, other->RefCount));

            OwnedSlot slot = default;
            Module1.ResetOwnedSlot(&slot, (CNOI_GeoPoint3D*)other);
            Module1.ResetOwnedSlot(&slot, null);
            Assert.True(Module1.IsOwnedSlotEmpty(&slot));
            // Setting the owned slot and resetting it to null leaves other's count where it was.
            Assert.Equal(2, other->RefCount);

            ValueSlot value;
            Module1.InitValueSlot(&value, (CNOI_GeoMatrix_4x4*)obj);
            Assert.Equal(3, obj->RefCount);
            Module1.InitValueSlot(&value, null);
            // Initializing the value slot with obj adds a reference, 2 to 3; initializing it again
            // with null neither adds nor drops one.
            Assert.Equal(3, obj->RefCount);

            Module1.ReleaseObjectRef((ObjectRef*)&buffer);
            Module1.ReleaseLineRef(&line);
            // Releasing the buffer and the line takes obj from 3 to 2 and other from 2 to 1. The
            // ReleaseRefCount calls then drop the remaining references.
            Assert.Equal((2, 1), (obj->RefCount, other->RefCount));
            Module1.ReleaseRefCount(other);
            Module1.ReleaseRefCount(obj);
            Module1.ReleaseRefCount(obj);
        }

        [Fact]
        public void PythonObjectsAreReleasedUnlessImmortal()
        {
            var op = (_object*)Module1.@new((ulong)sizeof(_object));
            op->ob_refcnt = 2;
            // gov takes the count from 2 to 1, and a null argument is accepted.
            Module1.gov(op);
            Assert.Equal(1, op->ob_refcnt);
            Module1.gov(null);

            var immortal = (_object*)Module1.@new((ulong)sizeof(_object));
            immortal->ob_refcnt = uint.MaxValue;
            // With the count at uint.MaxValue, goq returns 1 and got leaves the count alone; the
            // test then frees the block with delete.
            Assert.Equal(1, Module1.goq(immortal));
            Module1.got(immortal);
            Assert.Equal(uint.MaxValue, immortal->ob_refcnt);
            Module1.delete(immortal, 0);

            // At 0 the object is freed; a freed block is not read again.
            Module1.got(op);
        }

        [Fact]
        public void Path3DIteratorsSpanTheVector()
        {
            Path3DVector vector = default;
            Allplan.Geometry.Path3D path = default;
            Module1.PushBackPath3D(&vector, &path);
            Module1.PushBackPath3D(&vector, &path);
            Path3DIterator begin, end;
            Module1.BeginPath3DIterator(&vector, &begin);
            Module1.EndPath3DIterator(&vector, &end);
            // Two elements span 32 bytes between begin and end, 16 bytes each.
            Assert.Equal(2 * 16, (long)end._Ptr - (long)begin._Ptr);
            Module1.ClearPath3DContainer(&vector);
        }

        [Fact]
        public void AlignDuplicateAndPlace()
        {
            byte* space = stackalloc byte[64];
            // Starting three bytes in keeps the pointer off an 8-byte boundary. With an 8-aligned
            // buffer, gjo moves it 5 bytes forward and the 61 bytes left fall to 56.
            void* ptr = space + 3;
            ulong left = 61;
            long misalignment = (long)ptr % 8;
            void* aligned = Module1.gjo(8, 16, &ptr, &left);
            Assert.True(aligned == ptr && (long)aligned % 8 == 0);
            Assert.Equal(61UL - (ulong)(8 - misalignment), left);

            void* before = ptr;
            ulong small = 4;
            void* start = (byte*)ptr + 1;
            // A 16-byte request with only 4 bytes left returns null and leaves the remaining size
            // unchanged.
            Assert.True(Module1.gjo(8, 16, &start, &small) == null);
            Assert.Equal(4UL, small);

            fixed (char* text = "Schacht")
            {
                // gle returns a separate copy of the text, which the test frees with delete.
                char* copy = Module1.gle(text);
                Assert.True(copy != text);
                Assert.Equal("Schacht", new string(copy));
                Module1.delete(copy, 0);
            }

            Assert.True(Module1.PlacementNew(24, space, default(PlacementScopeA.__clr_placement_new_t)) == space);

            BufferRef* refs = stackalloc BufferRef[4];
            BufferRef* first = refs, last = refs + 4;
            Assert.Equal(4, Module1.CountBufferRefs(&first, &last));
            // The count is the element distance from the first pointer to the second, so reversing
            // them gives -4.
            Assert.Equal(-4, Module1.CountBufferRefs(&last, &first));
        }
    }
}

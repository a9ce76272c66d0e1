/*
 * Checks parsing of the re2 drawing format. Lines of *** start profiles, comma lines become points
 * with a radius and optional edge values, named Muffe lines set the sleeve heights, and unparsable
 * lines are skipped. The tests also cover a scale factor, cloning and reversing.
 */
using System.IO;
using BrideBex.Common.Data.CadFiles;
using Xunit;

namespace ManholeConfigurator.Tests.Common
{
    public class Re2FileTests
    {
        /// <summary>
        /// After a leading field, each point reads as X, Y, Z and radius, so the extents below are
        /// X -5..10, Y -5..40 and Z 0..2; the trailing 1,2,3 gives the edges.
        /// </summary>
        static readonly string[] Drawing =
        {
            "header line",
            "***",
            "0,0,0,0,100",
            "0,10,20,0,50",
            "***",
            "Muffe Top,0,150,0,0",
            "Muffe Bottom,0,30,0,0",
            "0,5,-5,1,1000,1,2,3",
            "not a point",
            "0,-5,40,2,20",
        };

        [Fact]
        public void ProfilesExtentsMarkersAndEdges()
        {
            using (var temp = new TempFolder())
            {
                var file = new Re2File(temp.Write("a.re2", Drawing));

                Assert.Equal(2, file.Size());
                Assert.Equal(2, file.GetProfile(1).Size());
                Assert.Equal((-5.0, -5.0, 0.0), (file.MinPoint.X, file.MinPoint.Y, file.MinPoint.Z));
                Assert.Equal((10.0, 40.0, 2.0), (file.MaxPoint.X, file.MaxPoint.Y, file.MaxPoint.Z));
                // A radius of 1000 counts as 0.
                Assert.Equal((0.0, 100.0), (file.MinRadius, file.MaxRadius));
                Assert.Equal((150.0, 30.0), (file.SleeveHeightTop, file.SleeveHeightBottom));

                var edged = file.GetProfile(1).GetPoint(0);
                Assert.True(edged.IsEdges);
                // From the values 1,2,3, the left top becomes (1, 3) and the right bottom (2, -3).
                Assert.Equal((1.0, 3.0), (edged.Edges.LeftTop.Item1, edged.Edges.LeftTop.Item2));
                Assert.Equal((2.0, -3.0), (edged.Edges.RightBottom.Item1, edged.Edges.RightBottom.Item2));
                Assert.False(file.GetProfile(0).GetPoint(0).IsEdges);
                // A profile index past the last one gives null.
                Assert.Null(file.GetProfile(2));
            }
        }

        [Fact]
        public void FactorScalesPointsAndMarkers()
        {
            using (var temp = new TempFolder())
            {
                // Factor 10 multiplies coordinates and markers: Y 40 becomes 400, sleeve 150
                // becomes 1500 and edge 1 becomes 10.
                var file = new Re2File(temp.Write("a.re2", Drawing), 10);
                Assert.Equal((100.0, 400.0), (file.MaxPoint.X, file.MaxPoint.Y));
                Assert.Equal(1500.0, file.SleeveHeightTop);
                Assert.Equal(10.0, file.GetProfile(1).GetPoint(0).Edges.LeftTop.Item1);
            }
        }

        [Fact]
        public void CloneAndReverseKeepTheData()
        {
            using (var temp = new TempFolder())
            {
                var file = new Re2File(temp.Write("a.re2", Drawing));
                var clone = file.Clone();
                clone.Reverse();

                Assert.Equal(2, clone.Size());
                Assert.Equal((150.0, 30.0, 100.0), (clone.SleeveHeightTop, clone.SleeveHeightBottom, clone.MaxRadius));
                // Reverse swaps the profile order in the clone, whose first point now has X 5,
                // while the source keeps X 0.
                Assert.Equal(5.0, clone.GetProfile(0).GetPoint(0).X);
                Assert.Equal(0.0, file.GetProfile(0).GetPoint(0).X);
            }
        }

        [Fact]
        public void MissingFileIsReported()
        {
            Assert.Throws<FileNotFoundException>(() => new Re2File(Path.Combine(Path.GetTempPath(), "no-such-file.re2")));
        }
    }
}

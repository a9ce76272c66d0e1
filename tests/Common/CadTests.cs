/*
 * Exercises the shared CAD point and polyline types and the event wrapper, checking every result
 * through the value equality of points.
 */
using System.Collections.Generic;
using BrideBex.Common.Cad;
using BrideBex.Common.EventFacade;
using Xunit;

namespace ManholeConfigurator.Tests.Common
{
    public class CadTests
    {
        [Fact]
        public void PointAndPolylineArithmetic()
        {
            var a = new BridebexPoint3D(1, 2, 3);
            var b = new BridebexPoint3D(4, 5, 6);
            Assert.Equal(new BridebexPoint3D(5, 7, 9), a + b);
            Assert.Equal(new BridebexPoint3D(3, 3, 3), b - a);
            // Equality is exact here: the assertion expects a point with a Z offset of only
            // 0.000001 to differ from the single-argument point.
            Assert.NotEqual(new BridebexPoint3D(5), new BridebexPoint3D(5, 0, 0.000001));

            var line = new BridebexPolyline3D(new List<BridebexPoint3D> { a });
            var longer = line + b;
            // After the addition, the original line itself reports two points: its start a and the
            // added b.
            Assert.Equal(2, line.Count());
            Assert.Equal(a, longer.GetStartPoint());
            Assert.Equal(b, longer.GetEndPoint());
            // An index past the end, or the end point of an empty polyline, yields the default
            // point instead of throwing.
            Assert.Equal(new BridebexPoint3D(), longer.GetPoint(5));
            Assert.Equal(new BridebexPoint3D(), new BridebexPolyline3D(new List<BridebexPoint3D>()).GetEndPoint());
        }

        [Fact]
        public void InvokableActionRaisesItsEvent()
        {
            var received = new List<int>();
            var action = new InvokableAction<int>();
            // No handler is attached yet, so the value 1 never reaches the list, which ends up
            // holding only 2 and 3.
            action.Invoke(1);
            action.Event += received.Add;
            action.Invoke(2);
            var plain = new InvokableAction();
            plain.Event += () => received.Add(3);
            plain.Invoke();
            Assert.Equal(new[] { 2, 3 }, received);
        }
    }
}

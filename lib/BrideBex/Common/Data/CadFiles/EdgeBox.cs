/*
 * Holds four corner points as X,Y pairs; Re2Point fills all four from one parsed line.
 */
using System;

namespace BrideBex.Common.Data.CadFiles
{
    public sealed class EdgeBox
    {
        public Tuple<Double, Double> LeftTop;
        public Tuple<Double, Double> RightTop;
        public Tuple<Double, Double> RightBottom;
        public Tuple<Double, Double> LeftBottom;
    }
}

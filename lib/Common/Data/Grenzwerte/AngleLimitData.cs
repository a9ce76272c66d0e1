/*
 * CSV row type with a text Type column and a group of int-keyed double angle values, as held in
 * Limits.
 */
using BrideBex.Common.Data;
using System;
using System.Collections.Generic;

namespace Common.Data.Grenzwerte
{
    public sealed class AngleLimitData
    {
        [CsvHeader("Minimaler Winkel zwischen Muffen", false)]
        public string Type { get; set; }

        [CsvHeaderGroup]
        public Dictionary<int, double> Angles { get; set; }
    }
}

/*
 * CSV row type with a text Type column and an int-keyed group of doubles, the same shape as
 * AltitudeData.
 */
using BrideBex.Common.Data;
using System.Collections.Generic;
using System;

namespace Common.Data.Grenzwerte
{
    public sealed class GradientLimitsData
    {
        [CsvHeader("maximale Anschlussneigung", false)]
        public string Type { get; set; }

        [CsvHeaderGroup]
        public Dictionary<int, double> Altitudes { get; set; }
    }
}

/*
 * CSV row type with a text Bezeichnung column and three double columns; each property is bound
 * through a CsvHeader attribute that names its column.
 */
using BrideBex.Common.Data;
using System;

namespace Common.Data.Grenzwerte
{
    public sealed class BanquetRaiseData
    {
        [CsvHeader("Bezeichnung", false)]
        public string Type { get; set; }

        [CsvHeader("Muffenhoehe", false)]
        public double Muffenhoehe { get; set; }

        [CsvHeader("Stahlkernhoehen", false)]
        public double Stahlkernhoehen { get; set; }

        [CsvHeader("Minimaler Abstand OK Muffe bis Beginn Bankett an der Schachtwand", false)]
        public double MinDistanceOK { get; set; }
    }
}

/*
 * One row of the seal table that InletDirectory reads from Dichtungen.csv. Each property is tied
 * to a column by the header text in its CsvHeader attribute, not by the property name, so the
 * header strings must stay in step with the file.
 */
using BrideBex.Common.Data;

namespace Common.Data.Construction_Seals
{
    public sealed class SealData
    {
        [CsvHeader("Rohrtyp")]
        public string Pipe { get; set; }

        [CsvHeader("DN/OD")]
        public int Diameter { get; set; }
        [CsvHeader("OD")]
        public double OuterDiameter { get; set; }

        [CsvHeader("ID")]
        public double InnerDiameter { get; set; }

        [CsvHeader("Dichtung")]
        public string Seal { get; set; }

        [CsvHeader("W")]
        public double W { get; set; }

        [CsvHeader("db")]
        public double Db { get; set; }

        [CsvHeader("Anschlusswinkel")]
        public int Anschlusswinkel { get; set; }

        [CsvHeader("Bogenmass")]
        public int Bogenmass { get; set; }

        [CsvHeader("Anschlussgefälle")]
        public int Anschlussgefalle { get; set; }
    }
}

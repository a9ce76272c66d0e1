/*
 * CSV row that maps columns String, Art.Nr., HW, DN and H to Type, ArtNr, ManufacturingPlant,
 * Diameter and Height. DN and H are read as integers.
 */
using BrideBex.Common.Data;
using System;

namespace Common.Data.ArticleNumbers
{
    public  class AuflageringArticleNumber
    {
        [CsvHeader("String")]
        public string Type { get; set; }

        [CsvHeader("Art.Nr.")]
        public string ArtNr { get; set; }

        [CsvHeader("HW")]
        public string ManufacturingPlant { get; set; }

        [CsvHeader("DN")]
        public int Diameter { get; set; }

        [CsvHeader("H")]
        public int Height { get; set; }
    }
}

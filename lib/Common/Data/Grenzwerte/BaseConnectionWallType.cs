/*
 * Map CSV cell texts to enum values: an empty cell gives Impossible or Unknown, x gives Possible
 * or Normal, and xx gives Extended.
 */
using BrideBex.Common.Data;

namespace Common.Data.Grenzwerte
{
    public enum StahlkernhoheType
    {
        [CsvEnumString("")]
        Impossible,

        [CsvEnumString("x")]
        Possible
    }
    public enum BaseConnectionWallType
    {
        [CsvEnumString("x")]
        Normal,

        [CsvEnumString("xx")]
        Extended,

        [CsvEnumString("")]
        Unknown,
    }
}

/*
 * Supplies fixed values that PrimaExporter reads once while building its descriptors, rather than
 * taking them from the manhole.
 */
namespace PrimaConfiguratorApi.Exporter
{
    public interface IExportDefaults
    {
        string GetBetonGuete();
        string GetUmweltklasse();

        string GetWinkeleingabe();
        string GetGerinneTyp();

        int GetMindestBetonUeberdeckungInnen();

        string GetGewaehlteGerinnehoehe();

        bool GetAnzahlDerGerinneteile();
    }
}

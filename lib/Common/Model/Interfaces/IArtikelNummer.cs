/*
 * Exposes a read-only ArticleNumber string on every implementing type.
 */
namespace Common.Model.Interfaces
{
    public interface IArtikelNummer
    {
        string ArticleNumber { get; }
    }
}

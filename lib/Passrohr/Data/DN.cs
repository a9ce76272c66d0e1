/*
 * Holds a pipe diameter's display text and its numeric diameter value.
 */
namespace Passrohr.Data
{
    public class DN
    {
        public string Text { get; set; } = string.Empty;
        public int Diameter { get; set; } = 0;
    }
}

namespace BrideBex.Common.Allplan.Styling
{
    /// <summary>
    /// Drawing style of the elements the plug-in creates in the CAD host. Get-only, so the JSON
    /// round trip goes through the constructor, whose parameter names match the properties.
    /// </summary>
    public class Style
    {
        public int Color { get; }
        public int Pen { get; }
        public int Stroke { get; }
        public int Layer { get; }
        public int DrawOrder { get; }
        public string Name { get; }
        public bool ByLayer { get; }

        public Style(int color, int pen, int stroke, int layer, int drawOrder, string name, bool byLayer)
        {
            Color = color;
            Pen = pen;
            Stroke = stroke;
            Layer = layer;
            DrawOrder = drawOrder;
            Name = name;
            ByLayer = byLayer;
        }
    }
}

namespace Common.Model.Albelio
{
    /// <summary>
    /// ALBELIO settings of a manhole; the model holds one and reads none of it yet.
    /// </summary>
    public class AlbelioModel
    {
    }
}

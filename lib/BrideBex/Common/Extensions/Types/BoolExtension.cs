namespace BrideBex.Common.Extensions.Types
{
    public static class BoolExtension
    {
        /// <summary>
        /// 1 for true, 0 for false, so a flag can scale a length.
        /// </summary>
        public static double ToDouble(this bool value)
        {
            return value ? 1 : 0;
        }
    }
}

namespace CCI_Library
{
    /// <summary>
    /// SIMPL+ has no bool: digital signals are 1 or 0.
    /// </summary>
    public static class CrestronSimplPlusHelper
    {
        public static ushort ToCrestronBool(this bool Value)
        {
            return Value ? (ushort)1 : (ushort)0;
        }

        public static bool FromCrestronBool(ushort Value)
        {
            // Any nonzero value counts as true, not just 1.
            return Value != 0;
        }
    }
}

namespace Funkcie
{
    /// <summary>Constants of the protection key.</summary>
    public static class clsSkConst
    {
        /// <summary>Hidden constant: left blank.</summary>
        public static readonly byte[] CN_MIN_CR = new byte[16];
    }
}

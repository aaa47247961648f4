#pragma warning disable CS1591

namespace Jalnora.Gam.Implanter.UI
{
    /// <summary>
    /// Compile-time flags, all constants, so any branch using them is fixed at build time.
    /// </summary>
    internal partial class ProductObsoleteConstants
    {
        public const bool OBSOLETE_FROM_1 = true;
        public const bool OBSOLETE_FROM_10 = false;
        public const bool OBSOLETE_FROM_11 = false;
        public const bool OBSOLETE_FROM_11_ERROR = true;
    }
}

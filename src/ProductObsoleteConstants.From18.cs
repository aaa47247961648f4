/*
 * Adds two compile-time boolean flags to a partial constants class.
 */
namespace Jalnora.Gam.Implanter.UI
{
    internal partial class ProductObsoleteConstants
    {
        /// <summary>
        /// Callers compile in const values, so changing one requires rebuilding them.
        /// </summary>
        public const bool OBSOLETE_FROM_18 = false;
        public const bool OBSOLETE_FROM_18_ERROR = true;
    }
}

/*
 * Lists the supported data-access technologies, each labelled through DescriptionAttribute.
 */
using System.ComponentModel;

namespace Jalnora.Gam.Implanter.UI
{
    public enum AccessTechnology
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no member.
        /// </summary>
        [Description("ADO.NET")]
        Adonet = 1,
        [Description("JDBC")]
        Jdbc = 2
    }
}

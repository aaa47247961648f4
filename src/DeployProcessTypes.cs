/*
 * Lists five deploy operations plus Undefined, each tagged with a StringValue text; Undefined is
 * 0, so an uninitialized field of this enum type reads as Undefined.
 */
using Jalnora.Gam.Common;

namespace Jalnora.Gam.Implanter.UI {
    #region Enumerations
    public enum DeployProcessTypes 
    {
        [StringValue("Export data")]
        Export = 1,

        [StringValue("Import data")]
        Import = 2,
        
        [StringValue("Generate connection file")]
        GenerateConnectionGamFile = 3,

        [StringValue("Create GAM database")]
        RestartGamDb = 4,

        [StringValue("Update GAM schema")]
        UpdateSchema = 5,

        [StringValue("Undefined")]
        Undefined = 0
        
    }
    #endregion
}

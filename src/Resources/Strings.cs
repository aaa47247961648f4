/*
 * Exposes localized text as static string properties, each of which looks up a fixed key through
 * one lazily created resource manager and the shared resourceCulture. Text is fetched on every
 * read rather than stored in the class, so setting Culture changes what every later read returns,
 * program-wide. A few keys also get Format helpers that fill a single {0} placeholder in the
 * fetched template, using either resourceCulture or a caller-supplied provider for the argument.
 * Callers need no setup: the first read of any property creates the manager, and Culture may stay
 * null.
 */
namespace Jalnora.Gam.Implanter.UI.Resources {
    using System;
    
    /// <summary>
    /// Static, with no state beyond its two fields, so every caller that reads these properties
    /// shares the same manager and the same culture setting.
    /// </summary>
    public static class Strings {
        
        /// <summary>
        /// Stays null until some property is first read; ResourceManager then creates it and keeps
        /// it for the life of the process.
        /// </summary>
        private static Jalnora.Common.Localization.CachingResourceManager resourceMan;
        
        /// <summary>
        /// Null until Culture is set. A null value is passed straight to GetString and to the
        /// one-argument Format helpers, which leaves the text choice to the manager and the
        /// argument formatting to string.Format, which uses the current culture when its provider
        /// is null.
        /// </summary>
        private static System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The Advanced browsable state hides this member from default IntelliSense lists; being
        /// internal, it is reachable only from inside this assembly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                // The null check means the manager is built once, on the first property read, and
                // reused by every read after that.
                if ((resourceMan == null)) {
                    // The base name must match the manifest name of the Strings resources embedded
                    // in this assembly, or none of the keys below will be found;
                    // typeof(Strings).Assembly ties the search to whichever assembly holds this
                    // class.
                    Jalnora.Common.Localization.CachingResourceManager temp = new Jalnora.Common.Localization.CachingResourceManager("Jalnora.Gam.Implanter.UI.Resources.Strings", typeof(Strings).Assembly);
                    // Storing the manager in the static field lets later reads skip construction
                    // and share the manager's own lookups.
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Setting this changes the lookup culture for every property and the provider for the
        /// one-argument Format helpers. It is static state shared by all threads, not kept per
        /// thread, so a change is visible to reads made anywhere afterwards.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // No validation happens here; assigning null returns lookups to the same behaviour
                // they have before Culture is ever set.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Every plain property below follows this pattern. The string literal, not the property
        /// name, is the key the lookup uses, so renaming a property leaves its lookup unchanged,
        /// while changing a literal needs a matching resource entry in each culture.
        /// </summary>
        public static string ABOUT {
            get {
                // Whatever the manager yields for the key is returned as is; the property adds no
                // fallback, trimming or caching of its own.
                return ResourceManager.GetString("ABOUT", resourceCulture);
            }
        }
        
        /// <summary>
        /// The template is read raw here, with any braces left uninterpreted; only the
        /// FormatABOUT_PRODUCT_VERSION helpers pass it through string.Format.
        /// </summary>
        public static string ABOUT_PRODUCT_VERSION {
            get {
                return ResourceManager.GetString("ABOUT_PRODUCT_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        /// Fills placeholder {0} with arg0, formatted using resourceCulture. With a template such
        /// as 'v{0}' and arg0 of 3, the result is 'v3'. A template that also names {1} makes
        /// string.Format throw FormatException, because only one argument is supplied.
        /// </summary>
        public static string FormatABOUT_PRODUCT_VERSION(object arg0) {
            return string.Format(resourceCulture, ABOUT_PRODUCT_VERSION, arg0);
        }
        
        /// <summary>
        /// The provider governs only how arg0 is formatted. The template is still looked up with
        /// resourceCulture, so a French provider combined with a null Culture gives text chosen by
        /// the manager's own rule, with arg0 formatted the French way.
        /// </summary>
        public static string FormatABOUT_PRODUCT_VERSION(System.IFormatProvider provider, object arg0) {
            // If the lookup yields null, string.Format throws ArgumentNullException for its format
            // argument instead of returning empty text.
            return string.Format(provider, ABOUT_PRODUCT_VERSION, arg0);
        }
        
        /// <summary>
        /// Follows the same one-placeholder template rules as ABOUT_PRODUCT_VERSION, but under its
        /// own key, so the two can be translated independently.
        /// </summary>
        public static string ABOUT_TOOL_VERSION {
            get {
                return ResourceManager.GetString("ABOUT_TOOL_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        /// With a German resourceCulture, a numeric specifier in the template follows German rules:
        /// {0:N1} with 1234.5 becomes 1.234,5.
        /// </summary>
        public static string FormatABOUT_TOOL_VERSION(object arg0) {
            return string.Format(resourceCulture, ABOUT_TOOL_VERSION, arg0);
        }
        
        /// <summary>
        /// Passing CultureInfo.InvariantCulture keeps arg0 formatting independent of Culture:
        /// {0:N1} with 1234.5 gives 1,234.5.
        /// </summary>
        public static string FormatABOUT_TOOL_VERSION(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, ABOUT_TOOL_VERSION, arg0);
        }
        
        /// <summary>
        /// APPLICATIONS and APPS_TO_IMPORT are separate keys, each with its own lookup, so adding a
        /// translation for one does not change the other.
        /// </summary>
        public static string APPLICATIONS {
            get {
                return ResourceManager.GetString("APPLICATIONS", resourceCulture);
            }
        }
        
        public static string APPS_TO_IMPORT {
            get {
                return ResourceManager.GetString("APPS_TO_IMPORT", resourceCulture);
            }
        }
        
        public static string AVAILABLE_CONNS_TITLE {
            get {
                return ResourceManager.GetString("AVAILABLE_CONNS_TITLE", resourceCulture);
            }
        }
        
        public static string BACK {
            get {
                return ResourceManager.GetString("BACK", resourceCulture);
            }
        }
        
        public static string BROWSE {
            get {
                return ResourceManager.GetString("BROWSE", resourceCulture);
            }
        }
        
        public static string BTN_SELECT {
            get {
                return ResourceManager.GetString("BTN_SELECT", resourceCulture);
            }
        }
        
        /// <summary>
        /// Plain keys such as this one have no Format helper in this class. A caller that needs
        /// placeholder substitution must call string.Format itself and supply every argument the
        /// text names.
        /// </summary>
        public static string CANCEL {
            get {
                return ResourceManager.GetString("CANCEL", resourceCulture);
            }
        }
        
        public static string CHOOSE_PLATFORMS {
            get {
                return ResourceManager.GetString("CHOOSE_PLATFORMS", resourceCulture);
            }
        }
        
        public static string CLOSE {
            get {
                return ResourceManager.GetString("CLOSE", resourceCulture);
            }
        }
        
        public static string CONF_REORG {
            get {
                return ResourceManager.GetString("CONF_REORG", resourceCulture);
            }
        }
        
        public static string CONNECTION_FILE_PATH_TITLE {
            get {
                return ResourceManager.GetString("CONNECTION_FILE_PATH_TITLE", resourceCulture);
            }
        }
        
        public static string CREATE_NEW_REPO {
            get {
                return ResourceManager.GetString("CREATE_NEW_REPO", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _DSC and _TITLE keys, here and in the step groups below, are looked up
        /// independently. This class does not pair them, so any pairing happens in callers.
        /// </summary>
        public static string CREATING_GAM_DB_DSC {
            get {
                return ResourceManager.GetString("CREATING_GAM_DB_DSC", resourceCulture);
            }
        }
        
        public static string CREATING_GAM_DB_TITLE {
            get {
                return ResourceManager.GetString("CREATING_GAM_DB_TITLE", resourceCulture);
            }
        }
        
        public static string CRED_ERROR_MSG {
            get {
                return ResourceManager.GetString("CRED_ERROR_MSG", resourceCulture);
            }
        }
        
        public static string CUSTOM_IMPORT {
            get {
                return ResourceManager.GetString("CUSTOM_IMPORT", resourceCulture);
            }
        }
        
        public static string CUSTOM_IMPORT_DSC {
            get {
                return ResourceManager.GetString("CUSTOM_IMPORT_DSC", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each getter runs a fresh GetString call, so reading the same property twice with a
        /// Culture change in between can return two different texts.
        /// </summary>
        public static string DATA_DEPLOY {
            get {
                return ResourceManager.GetString("DATA_DEPLOY", resourceCulture);
            }
        }
        
        public static string DBMS {
            get {
                return ResourceManager.GetString("DBMS", resourceCulture);
            }
        }
        
        public static string DB_ADD_ATTRS {
            get {
                return ResourceManager.GetString("DB_ADD_ATTRS", resourceCulture);
            }
        }
        
        public static string DB_CONNECTION {
            get {
                return ResourceManager.GetString("DB_CONNECTION", resourceCulture);
            }
        }
        
        public static string DB_NAME {
            get {
                return ResourceManager.GetString("DB_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        /// Message keys like this one are read when they are used, so they follow Culture as it
        /// stands at that moment, not as it stood at startup.
        /// </summary>
        public static string DB_NOT_FOUND_ERROR_MSG {
            get {
                return ResourceManager.GetString("DB_NOT_FOUND_ERROR_MSG", resourceCulture);
            }
        }
        
        public static string DB_SCHEMA {
            get {
                return ResourceManager.GetString("DB_SCHEMA", resourceCulture);
            }
        }
        
        public static string DEPLOY {
            get {
                return ResourceManager.GetString("DEPLOY", resourceCulture);
            }
        }
        
        public static string DEPLOY_AUT_TYPES {
            get {
                return ResourceManager.GetString("DEPLOY_AUT_TYPES", resourceCulture);
            }
        }
        
        public static string DEPLOY_FAIL {
            get {
                return ResourceManager.GetString("DEPLOY_FAIL", resourceCulture);
            }
        }
        
        public static string DEPLOY_REPO {
            get {
                return ResourceManager.GetString("DEPLOY_REPO", resourceCulture);
            }
        }
        
        public static string DEPLOY_REPO_CONNECTIONS {
            get {
                return ResourceManager.GetString("DEPLOY_REPO_CONNECTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has Format helpers, so its text is a one-placeholder template; reading this
        /// property directly returns the template with {0} still in it.
        /// </summary>
        public static string DEPLOY_RESULT {
            get {
                return ResourceManager.GetString("DEPLOY_RESULT", resourceCulture);
            }
        }
        
        /// <summary>
        /// With a template such as 'Result: {0}' and a null arg0, string.Format inserts an empty
        /// string, giving 'Result: '.
        /// </summary>
        public static string FormatDEPLOY_RESULT(object arg0) {
            return string.Format(resourceCulture, DEPLOY_RESULT, arg0);
        }
        
        /// <summary>
        /// If the provider supplies no ICustomFormatter, an arg0 that implements IFormattable is
        /// formatted using the provider, and any other object through its ToString.
        /// </summary>
        public static string FormatDEPLOY_RESULT(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, DEPLOY_RESULT, arg0);
        }
        
        public static string DEPLOY_ROLES {
            get {
                return ResourceManager.GetString("DEPLOY_ROLES", resourceCulture);
            }
        }
        
        public static string DEPLOY_SEC_POL {
            get {
                return ResourceManager.GetString("DEPLOY_SEC_POL", resourceCulture);
            }
        }
        
        public static string DEPLOY_STATUS {
            get {
                return ResourceManager.GetString("DEPLOY_STATUS", resourceCulture);
            }
        }
        
        public static string DEPLOY_SUCCESS {
            get {
                return ResourceManager.GetString("DEPLOY_SUCCESS", resourceCulture);
            }
        }
        
        public static string DEPLOY_USERS {
            get {
                return ResourceManager.GetString("DEPLOY_USERS", resourceCulture);
            }
        }
        
        /// <summary>
        /// Another one-placeholder template; the text is produced from the template and the
        /// argument only, with no path or file-name checks applied here.
        /// </summary>
        public static string DLG_DEF_FILE_NAME {
            get {
                return ResourceManager.GetString("DLG_DEF_FILE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        /// A specifier that does not depend on culture gives the same result under any
        /// resourceCulture: {0:D4} with 7 gives 0007.
        /// </summary>
        public static string FormatDLG_DEF_FILE_NAME(object arg0) {
            return string.Format(resourceCulture, DLG_DEF_FILE_NAME, arg0);
        }
        
        /// <summary>
        /// A null provider formats arg0 with the current culture, not with resourceCulture, unlike
        /// the one-argument overload.
        /// </summary>
        public static string FormatDLG_DEF_FILE_NAME(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, DLG_DEF_FILE_NAME, arg0);
        }
        
        /// <summary>
        /// Returned exactly as stored. The class does not check the text's shape, so any syntax it
        /// must follow depends on the resource text and how the caller uses it.
        /// </summary>
        public static string DLG_OPEN_FILTER {
            get {
                return ResourceManager.GetString("DLG_OPEN_FILTER", resourceCulture);
            }
        }
        
        public static string DLG_OPEN_TITLE {
            get {
                return ResourceManager.GetString("DLG_OPEN_TITLE", resourceCulture);
            }
        }
        
        public static string DLG_SAVE_FILTER {
            get {
                return ResourceManager.GetString("DLG_SAVE_FILTER", resourceCulture);
            }
        }
        
        public static string DLG_SAVE_TITLE {
            get {
                return ResourceManager.GetString("DLG_SAVE_TITLE", resourceCulture);
            }
        }
        
        public static string EMPTY_DB_ERROR {
            get {
                return ResourceManager.GetString("EMPTY_DB_ERROR", resourceCulture);
            }
        }
        
        public static string EXPORTING_CONF {
            get {
                return ResourceManager.GetString("EXPORTING_CONF", resourceCulture);
            }
        }
        
        /// <summary>
        /// The EXPORT_* keys and the EXP_*_ACT keys further down are distinct entries even where
        /// their names look related, so each needs its own resource line in every culture meant to
        /// translate it.
        /// </summary>
        public static string EXPORT_ALL_ROLES {
            get {
                return ResourceManager.GetString("EXPORT_ALL_ROLES", resourceCulture);
            }
        }
        
        public static string EXPORT_CHOOSEN_ROLES {
            get {
                return ResourceManager.GetString("EXPORT_CHOOSEN_ROLES", resourceCulture);
            }
        }
        
        public static string EXPORT_CHOOSE_APPLICATIONS {
            get {
                return ResourceManager.GetString("EXPORT_CHOOSE_APPLICATIONS", resourceCulture);
            }
        }
        
        public static string EXPORT_NEEDED_ROLES {
            get {
                return ResourceManager.GetString("EXPORT_NEEDED_ROLES", resourceCulture);
            }
        }
        
        public static string EXPORT_REP_SETTINGS {
            get {
                return ResourceManager.GetString("EXPORT_REP_SETTINGS", resourceCulture);
            }
        }
        
        public static string EXPORT_SEC_POLS {
            get {
                return ResourceManager.GetString("EXPORT_SEC_POLS", resourceCulture);
            }
        }
        
        public static string EXPORT_USERS {
            get {
                return ResourceManager.GetString("EXPORT_USERS", resourceCulture);
            }
        }
        
        public static string EXP_CHOOSEN_ROLES_ACT {
            get {
                return ResourceManager.GetString("EXP_CHOOSEN_ROLES_ACT", resourceCulture);
            }
        }
        
        public static string EXP_REP_CONF_ACT {
            get {
                return ResourceManager.GetString("EXP_REP_CONF_ACT", resourceCulture);
            }
        }
        
        public static string EXP_ROLES_ACT {
            get {
                return ResourceManager.GetString("EXP_ROLES_ACT", resourceCulture);
            }
        }
        
        public static string EXP_SEC_POL_ACT {
            get {
                return ResourceManager.GetString("EXP_SEC_POL_ACT", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys in the EXP_STEP_* group are fetched one by one; this class fixes no step order or
        /// count.
        /// </summary>
        public static string EXP_STEP_CHOOSE_PLATFORMS_DSC {
            get {
                return ResourceManager.GetString("EXP_STEP_CHOOSE_PLATFORMS_DSC", resourceCulture);
            }
        }
        
        public static string EXP_STEP_CHOOSE_PLATFORMS_TITLE {
            get {
                return ResourceManager.GetString("EXP_STEP_CHOOSE_PLATFORMS_TITLE", resourceCulture);
            }
        }
        
        public static string EXP_STEP_FIVE_DSC {
            get {
                return ResourceManager.GetString("EXP_STEP_FIVE_DSC", resourceCulture);
            }
        }
        
        public static string EXP_STEP_FIVE_TITLE {
            get {
                return ResourceManager.GetString("EXP_STEP_FIVE_TITLE", resourceCulture);
            }
        }
        
        public static string EXP_STEP_FOUR_DSC {
            get {
                return ResourceManager.GetString("EXP_STEP_FOUR_DSC", resourceCulture);
            }
        }
        
        public static string EXP_STEP_FOUR_TITLE {
            get {
                return ResourceManager.GetString("EXP_STEP_FOUR_TITLE", resourceCulture);
            }
        }
        
        public static string EXP_STEP_ONE_DSC {
            get {
                return ResourceManager.GetString("EXP_STEP_ONE_DSC", resourceCulture);
            }
        }
        
        public static string EXP_STEP_ONE_TITLE {
            get {
                return ResourceManager.GetString("EXP_STEP_ONE_TITLE", resourceCulture);
            }
        }
        
        public static string EXP_STEP_SEVEN_DSC {
            get {
                return ResourceManager.GetString("EXP_STEP_SEVEN_DSC", resourceCulture);
            }
        }
        
        public static string EXP_STEP_SEVEN_TITLE {
            get {
                return ResourceManager.GetString("EXP_STEP_SEVEN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike the other step pairs, no EXP_STEP_SIX_DSC key is read. This property's literal
        /// matches its own name, EXP_STEP_SIX_FIVE_DSC, and any resource edit must use that exact
        /// key.
        /// </summary>
        public static string EXP_STEP_SIX_FIVE_DSC {
            get {
                return ResourceManager.GetString("EXP_STEP_SIX_FIVE_DSC", resourceCulture);
            }
        }
        
        public static string EXP_STEP_SIX_TITLE {
            get {
                return ResourceManager.GetString("EXP_STEP_SIX_TITLE", resourceCulture);
            }
        }
        
        public static string EXP_STEP_THREE_DSC {
            get {
                return ResourceManager.GetString("EXP_STEP_THREE_DSC", resourceCulture);
            }
        }
        
        public static string EXP_STEP_THREE_TITLE {
            get {
                return ResourceManager.GetString("EXP_STEP_THREE_TITLE", resourceCulture);
            }
        }
        
        public static string EXP_STEP_TWO_DSC {
            get {
                return ResourceManager.GetString("EXP_STEP_TWO_DSC", resourceCulture);
            }
        }
        
        public static string EXP_STEP_TWO_TITLE {
            get {
                return ResourceManager.GetString("EXP_STEP_TWO_TITLE", resourceCulture);
            }
        }
        
        public static string EXP_USERS_ACT {
            get {
                return ResourceManager.GetString("EXP_USERS_ACT", resourceCulture);
            }
        }
        
        public static string FATAL_ERROR_MSG {
            get {
                return ResourceManager.GetString("FATAL_ERROR_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        /// FULL_IMPORT and CUSTOM_IMPORT each have a matching _DSC key; the keys are looked up
        /// separately, with nothing linking them in this class.
        /// </summary>
        public static string FULL_IMPORT {
            get {
                return ResourceManager.GetString("FULL_IMPORT", resourceCulture);
            }
        }
        
        public static string FULL_IMPORT_DSC {
            get {
                return ResourceManager.GetString("FULL_IMPORT_DSC", resourceCulture);
            }
        }
        
        public static string GENERAL_DLG_TITLE {
            get {
                return ResourceManager.GetString("GENERAL_DLG_TITLE", resourceCulture);
            }
        }
        
        public static string GENERATE_BTN_TEXT {
            get {
                return ResourceManager.GetString("GENERATE_BTN_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has no Format helper and is returned raw, unlike
        /// GENERATING_CONNECTION_FILE_PATH just below.
        /// </summary>
        public static string GENERATING_CONNECTION_FILE_CONNS {
            get {
                return ResourceManager.GetString("GENERATING_CONNECTION_FILE_CONNS", resourceCulture);
            }
        }
        
        public static string GENERATING_CONNECTION_FILE_PATH {
            get {
                return ResourceManager.GetString("GENERATING_CONNECTION_FILE_PATH", resourceCulture);
            }
        }
        
        /// <summary>
        /// A string arg0 is inserted verbatim, because culture affects only values that implement
        /// IFormattable; any other object is inserted through its ToString.
        /// </summary>
        public static string FormatGENERATING_CONNECTION_FILE_PATH(object arg0) {
            return string.Format(resourceCulture, GENERATING_CONNECTION_FILE_PATH, arg0);
        }
        
        /// <summary>
        /// Behaves like the other provider overloads: the provider shapes arg0 only and never
        /// chooses the language of the template.
        /// </summary>
        public static string FormatGENERATING_CONNECTION_FILE_PATH(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, GENERATING_CONNECTION_FILE_PATH, arg0);
        }
        
        public static string GENERIC_ERROR_TITLE {
            get {
                return ResourceManager.GetString("GENERIC_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string GEN_CONNECTION_FILE_FINISH_OK {
            get {
                return ResourceManager.GetString("GEN_CONNECTION_FILE_FINISH_OK", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numbered keys 00 and 01 are separate lookups; nothing here orders them, so any
        /// sequence comes from callers.
        /// </summary>
        public static string GEN_CONNECTION_FILE_STEP_00 {
            get {
                return ResourceManager.GetString("GEN_CONNECTION_FILE_STEP_00", resourceCulture);
            }
        }
        
        public static string GEN_CONNECTION_FILE_STEP_01 {
            get {
                return ResourceManager.GetString("GEN_CONNECTION_FILE_STEP_01", resourceCulture);
            }
        }
        
        public static string GEN_CONNECTION_FILE_TITLE {
            get {
                return ResourceManager.GetString("GEN_CONNECTION_FILE_TITLE", resourceCulture);
            }
        }
        
        public static string GEN_CONN_FILE_STEP_TWO_DSC {
            get {
                return ResourceManager.GetString("GEN_CONN_FILE_STEP_TWO_DSC", resourceCulture);
            }
        }
        
        public static string GEN_CONN_FILE_STEP_TWO_TITLE {
            get {
                return ResourceManager.GetString("GEN_CONN_FILE_STEP_TWO_TITLE", resourceCulture);
            }
        }
        
        public static string GET_CONNS_BTN_TEXT {
            get {
                return ResourceManager.GetString("GET_CONNS_BTN_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        /// GOING_TO_CREATE_GAM_DB and GOING_TO_REORG_GAM_DB are fetched independently, with no link
        /// in this class between either one and a DeployProcessTypes value.
        /// </summary>
        public static string GOING_TO_CREATE_GAM_DB {
            get {
                return ResourceManager.GetString("GOING_TO_CREATE_GAM_DB", resourceCulture);
            }
        }
        
        public static string GOING_TO_REORG_GAM_DB {
            get {
                return ResourceManager.GetString("GOING_TO_REORG_GAM_DB", resourceCulture);
            }
        }
        
        public static string GRAL_ERROR_CAPTION {
            get {
                return ResourceManager.GetString("GRAL_ERROR_CAPTION", resourceCulture);
            }
        }
        
        public static string GRAL_SETTINGS {
            get {
                return ResourceManager.GetString("GRAL_SETTINGS", resourceCulture);
            }
        }
        
        public static string IMPORT_APP_PRM_QUESTION {
            get {
                return ResourceManager.GetString("IMPORT_APP_PRM_QUESTION", resourceCulture);
            }
        }
        
        public static string IMPORT_ONLY_USED_ROLES {
            get {
                return ResourceManager.GetString("IMPORT_ONLY_USED_ROLES", resourceCulture);
            }
        }
        
        public static string IMPORT_ONLY_USED_SEC_POL {
            get {
                return ResourceManager.GetString("IMPORT_ONLY_USED_SEC_POL", resourceCulture);
            }
        }
        
        public static string IMPORT_REPO_CONNECTIONS {
            get {
                return ResourceManager.GetString("IMPORT_REPO_CONNECTIONS", resourceCulture);
            }
        }
        
        public static string IMPORT_REPO_SETTINGS {
            get {
                return ResourceManager.GetString("IMPORT_REPO_SETTINGS", resourceCulture);
            }
        }
        
        public static string IMPORT_ROLES {
            get {
                return ResourceManager.GetString("IMPORT_ROLES", resourceCulture);
            }
        }
        
        public static string IMPORT_SEC_POL {
            get {
                return ResourceManager.GetString("IMPORT_SEC_POL", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only resource text passes through these getters; the only caller data this class touches
        /// is the arg0 values given to Format helpers.
        /// </summary>
        public static string IMPORT_TYPE {
            get {
                return ResourceManager.GetString("IMPORT_TYPE", resourceCulture);
            }
        }
        
        public static string IMPORT_USERS {
            get {
                return ResourceManager.GetString("IMPORT_USERS", resourceCulture);
            }
        }
        
        public static string INCLUDING_APP_PRMS {
            get {
                return ResourceManager.GetString("INCLUDING_APP_PRMS", resourceCulture);
            }
        }
        
        public static string INCLUDING_APP_PRMS_AND_ROLE_RELATIONSHIP {
            get {
                return ResourceManager.GetString("INCLUDING_APP_PRMS_AND_ROLE_RELATIONSHIP", resourceCulture);
            }
        }
        
        public static string INFORMIX_SERVER_INSTANCE {
            get {
                return ResourceManager.GetString("INFORMIX_SERVER_INSTANCE", resourceCulture);
            }
        }
        
        public static string INTRO_NEW_REP_DATA {
            get {
                return ResourceManager.GetString("INTRO_NEW_REP_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        /// One-placeholder template. Whatever text arg0 carries appears unchanged in the resulting
        /// message; this class does no escaping or shortening.
        /// </summary>
        public static string INVALID_CONN_STRING {
            get {
                return ResourceManager.GetString("INVALID_CONN_STRING", resourceCulture);
            }
        }
        
        /// <summary>
        /// An empty-string arg0 makes the placeholder vanish from the result; no check for null or
        /// empty input is made here.
        /// </summary>
        public static string FormatINVALID_CONN_STRING(object arg0) {
            return string.Format(resourceCulture, INVALID_CONN_STRING, arg0);
        }
        
        /// <summary>
        /// Same template, but with the caller's provider for arg0; the text still comes from the
        /// resourceCulture lookup.
        /// </summary>
        public static string FormatINVALID_CONN_STRING(System.IFormatProvider provider, object arg0) {
            return string.Format(provider, INVALID_CONN_STRING, arg0);
        }
        
        public static string INVALID_DB_ERROR {
            get {
                return ResourceManager.GetString("INVALID_DB_ERROR", resourceCulture);
            }
        }
        
        public static string MW_TITLE {
            get {
                return ResourceManager.GetString("MW_TITLE", resourceCulture);
            }
        }
        
        public static string NEXT {
            get {
                return ResourceManager.GetString("NEXT", resourceCulture);
            }
        }
        
        public static string NO_APP_TO_IMPORT {
            get {
                return ResourceManager.GetString("NO_APP_TO_IMPORT", resourceCulture);
            }
        }
        
        public static string NO_DATA_TOIMPORT {
            get {
                return ResourceManager.GetString("NO_DATA_TOIMPORT", resourceCulture);
            }
        }
        
        public static string NO_REPO_FOUND {
            get {
                return ResourceManager.GetString("NO_REPO_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns resource text for the key only; like every getter here, it takes no input and
        /// returns nothing but the stored text.
        /// </summary>
        public static string PASSWORD {
            get {
                return ResourceManager.GetString("PASSWORD", resourceCulture);
            }
        }
        
        public static string REORG_WNG_MSG {
            get {
                return ResourceManager.GetString("REORG_WNG_MSG", resourceCulture);
            }
        }
        
        public static string REP_ADMINP_PWD {
            get {
                return ResourceManager.GetString("REP_ADMINP_PWD", resourceCulture);
            }
        }
        
        public static string REP_ADMIN_NAME {
            get {
                return ResourceManager.GetString("REP_ADMIN_NAME", resourceCulture);
            }
        }
        
        public static string REP_CAN_REG_USERS {
            get {
                return ResourceManager.GetString("REP_CAN_REG_USERS", resourceCulture);
            }
        }
        
        public static string REP_CONN_USER_NAME {
            get {
                return ResourceManager.GetString("REP_CONN_USER_NAME", resourceCulture);
            }
        }
        
        public static string REP_CONN_USER_PWD {
            get {
                return ResourceManager.GetString("REP_CONN_USER_PWD", resourceCulture);
            }
        }
        
        public static string REP_CREATION_CONF {
            get {
                return ResourceManager.GetString("REP_CREATION_CONF", resourceCulture);
            }
        }
        
        public static string REP_DESCRIPTION {
            get {
                return ResourceManager.GetString("REP_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string REP_ERROR_PWD_NOT_MATCH {
            get {
                return ResourceManager.GetString("REP_ERROR_PWD_NOT_MATCH", resourceCulture);
            }
        }
        
        public static string REP_GIVE_ANONYM_SESSIONS {
            get {
                return ResourceManager.GetString("REP_GIVE_ANONYM_SESSIONS", resourceCulture);
            }
        }
        
        public static string REP_NAME {
            get {
                return ResourceManager.GetString("REP_NAME", resourceCulture);
            }
        }
        
        public static string REP_NAMESPACE {
            get {
                return ResourceManager.GetString("REP_NAMESPACE", resourceCulture);
            }
        }
        
        public static string REP_NEW_SETTINGS {
            get {
                return ResourceManager.GetString("REP_NEW_SETTINGS", resourceCulture);
            }
        }
        
        public static string REP_OAUTH_ACCESS {
            get {
                return ResourceManager.GetString("REP_OAUTH_ACCESS", resourceCulture);
            }
        }
        
        /// <summary>
        /// REP_PWD_CONF and REP_PWD_CONF_SECOND are two keys with separate lookups, translated
        /// independently.
        /// </summary>
        public static string REP_PWD_CONF {
            get {
                return ResourceManager.GetString("REP_PWD_CONF", resourceCulture);
            }
        }
        
        public static string REP_PWD_CONF_SECOND {
            get {
                return ResourceManager.GetString("REP_PWD_CONF_SECOND", resourceCulture);
            }
        }
        
        public static string SELECT_ALL {
            get {
                return ResourceManager.GetString("SELECT_ALL", resourceCulture);
            }
        }
        
        public static string SELECT_FILE {
            get {
                return ResourceManager.GetString("SELECT_FILE", resourceCulture);
            }
        }
        
        public static string SEL_GAM_PKG {
            get {
                return ResourceManager.GetString("SEL_GAM_PKG", resourceCulture);
            }
        }
        
        public static string SERVER_ERROR_MSG {
            get {
                return ResourceManager.GetString("SERVER_ERROR_MSG", resourceCulture);
            }
        }
        
        public static string SHOW_PROGRAM_LOG {
            get {
                return ResourceManager.GetString("SHOW_PROGRAM_LOG", resourceCulture);
            }
        }
        
        public static string SRV_HOST {
            get {
                return ResourceManager.GetString("SRV_HOST", resourceCulture);
            }
        }
        
        public static string SRV_PORT {
            get {
                return ResourceManager.GetString("SRV_PORT", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literals are used exactly as written, CERO included; a resource entry spelled
        /// differently would not be found by this lookup.
        /// </summary>
        public static string STEP_CERO_DSC {
            get {
                return ResourceManager.GetString("STEP_CERO_DSC", resourceCulture);
            }
        }
        
        public static string STEP_CERO_TITLE {
            get {
                return ResourceManager.GetString("STEP_CERO_TITLE", resourceCulture);
            }
        }
        
        public static string STEP_FIVE_DSC {
            get {
                return ResourceManager.GetString("STEP_FIVE_DSC", resourceCulture);
            }
        }
        
        public static string STEP_FIVE_TITLE {
            get {
                return ResourceManager.GetString("STEP_FIVE_TITLE", resourceCulture);
            }
        }
        
        public static string STEP_FOUR_DSC {
            get {
                return ResourceManager.GetString("STEP_FOUR_DSC", resourceCulture);
            }
        }
        
        public static string STEP_FOUR_TITLE {
            get {
                return ResourceManager.GetString("STEP_FOUR_TITLE", resourceCulture);
            }
        }
        
        public static string STEP_ONE_DSC {
            get {
                return ResourceManager.GetString("STEP_ONE_DSC", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _NET step keys sit beside the plain STEP_ONE and STEP_TWO keys as separate entries;
        /// the class does not choose between them.
        /// </summary>
        public static string STEP_ONE_NET_DSC {
            get {
                return ResourceManager.GetString("STEP_ONE_NET_DSC", resourceCulture);
            }
        }
        
        public static string STEP_ONE_NET_TITLE {
            get {
                return ResourceManager.GetString("STEP_ONE_NET_TITLE", resourceCulture);
            }
        }
        
        public static string STEP_ONE_TITLE {
            get {
                return ResourceManager.GetString("STEP_ONE_TITLE", resourceCulture);
            }
        }
        
        public static string STEP_REP_CREATION_CONF_DSC {
            get {
                return ResourceManager.GetString("STEP_REP_CREATION_CONF_DSC", resourceCulture);
            }
        }
        
        public static string STEP_REP_CREATION_CONF_TITLE {
            get {
                return ResourceManager.GetString("STEP_REP_CREATION_CONF_TITLE", resourceCulture);
            }
        }
        
        public static string STEP_SEVEN_DSC {
            get {
                return ResourceManager.GetString("STEP_SEVEN_DSC", resourceCulture);
            }
        }
        
        public static string STEP_SEVEN_TITLE {
            get {
                return ResourceManager.GetString("STEP_SEVEN_TITLE", resourceCulture);
            }
        }
        
        public static string STEP_SIX_DSC {
            get {
                return ResourceManager.GetString("STEP_SIX_DSC", resourceCulture);
            }
        }
        
        public static string STEP_SIX_TITLE {
            get {
                return ResourceManager.GetString("STEP_SIX_TITLE", resourceCulture);
            }
        }
        
        public static string STEP_THREE_DSC {
            get {
                return ResourceManager.GetString("STEP_THREE_DSC", resourceCulture);
            }
        }
        
        public static string STEP_THREE_TITLE {
            get {
                return ResourceManager.GetString("STEP_THREE_TITLE", resourceCulture);
            }
        }
        
        public static string STEP_TWO_NET_DSC {
            get {
                return ResourceManager.GetString("STEP_TWO_NET_DSC", resourceCulture);
            }
        }
        
        public static string STEP_TWO_NET_TITLE {
            get {
                return ResourceManager.GetString("STEP_TWO_NET_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// TRUNCATE_DB_TABLES and TRUNCATE_DB_TABLES_WARNING are separate lookups; the class
        /// neither pairs them nor acts on the database.
        /// </summary>
        public static string TRUNCATE_DB_TABLES {
            get {
                return ResourceManager.GetString("TRUNCATE_DB_TABLES", resourceCulture);
            }
        }
        
        public static string TRUNCATE_DB_TABLES_WARNING {
            get {
                return ResourceManager.GetString("TRUNCATE_DB_TABLES_WARNING", resourceCulture);
            }
        }
        
        public static string UNSELECT_ALL {
            get {
                return ResourceManager.GetString("UNSELECT_ALL", resourceCulture);
            }
        }
        
        public static string USER {
            get {
                return ResourceManager.GetString("USER", resourceCulture);
            }
        }
        
        public static string USER_IMPORT_MODE_DSC {
            get {
                return ResourceManager.GetString("USER_IMPORT_MODE_DSC", resourceCulture);
            }
        }
        
        public static string USE_EXISTING_REPO {
            get {
                return ResourceManager.GetString("USE_EXISTING_REPO", resourceCulture);
            }
        }
        
        public static string USE_EXP_REPO_DATA {
            get {
                return ResourceManager.GetString("USE_EXP_REPO_DATA", resourceCulture);
            }
        }
        
        public static string USE_NT_IS {
            get {
                return ResourceManager.GetString("USE_NT_IS", resourceCulture);
            }
        }
        
        public static string USE_USER {
            get {
                return ResourceManager.GetString("USE_USER", resourceCulture);
            }
        }
        
        public static string WANT_REORG {
            get {
                return ResourceManager.GetString("WANT_REORG", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last property. Like all the others it has no setter, so its text can change only
        /// through the resources or through the Culture property.
        /// </summary>
        public static string WRN_ABOUT_TO_DELETE_GAM_DB {
            get {
                return ResourceManager.GetString("WRN_ABOUT_TO_DELETE_GAM_DB", resourceCulture);
            }
        }
    }
}

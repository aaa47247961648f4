/*
 * Reads an XML settings file for running a deployment without the GUI and writes what it finds
 * into the shared GlobalConfiguration.Conf object. One forward-only XmlTextReader is passed
 * through the steps in a fixed order: general settings, then DBMS settings, then the section
 * chosen by the process type read in the first step. Most steps scan ahead for their start
 * element, handle the children they know and ignore the rest. They return true on reaching the
 * matching end element, or false if the document ends first. Because the reader never goes back,
 * the sections must appear in that order, and values stored before a failure stay in the
 * configuration.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Jalnora.Gam.Helpers;

namespace Jalnora.Gam.Implanter.UI
{
    /// <summary>
    /// Holds no state of its own; everything it parses goes into GlobalConfiguration.Conf. Nothing
    /// here clears the lists it adds to, so values from an earlier load remain unless overwritten.
    /// </summary>
    class XmlConfigParser
    {
        public XmlConfigParser() { }

        /// <summary>
        /// Returns true only when every section needed for the process type was found and closed. A
        /// parse error, such as a non-numeric dbmscode or a boolean other than "true" or "false",
        /// is written to the console and the method returns false.
        /// </summary>
        public bool LoadConfiguration(string xmlPath)
        {
            // Carries each step's result. After the switch it holds the process-specific step's
            // result, or the DBMS step's true when the process type has no case below.
            bool isOk = false;

            // Created on demand because the import step writes its flags and application list into
            // NoGuiParameters.
            if (GlobalConfiguration.Conf.NoGuiParameters == null)
                GlobalConfiguration.Conf.NoGuiParameters = new GlobalConfiguration.NoGuiConf();


            // The using block disposes the reader on every exit, including the early returns and
            // the catch path.
            using (XmlTextReader reader = new XmlTextReader(xmlPath))
            {
                try
                {
                    // Moves onto the first node before the general-settings scan starts reading
                    // onward from there.
                    reader.Read();
                    //Verify if mandatory parameters exist
                    isOk = LoadGeneralSettings(reader);
                    #region Mandatory Parameters
                    // Missing or unclosed general settings stop the load before any DBMS value is
                    // read.
                    if (!isOk)
                        return false;
                    #endregion

                    // Continues from where the general step left the reader, just past its end
                    // element, so dbmssettings must come after generalsettings in the file.
                    isOk = LoadDbmsSettings(reader);
                    #region Mandatory Parameters
                    if (!isOk)
                        return false;
                    #endregion

                    // DeployProcessType was set while reading processtype. A value with no case
                    // here, such as Undefined, skips the switch, and the method returns the true
                    // from the DBMS step. Example: processtype import selects LoadImportSettings,
                    // which then needs an importsettings element further down the file.
                    switch (GlobalConfiguration.Conf.DeployProcessType)
                    {
                        case DeployProcessTypes.Export:
                            isOk = LoadExportSettings(reader);
                            break;
                        case DeployProcessTypes.GenerateConnectionGamFile:
                            isOk = LoadGenerateConnectionGamFileSettings(reader);
                            break;
                        case DeployProcessTypes.Import:
                            isOk = LoadImportSettings(reader);
                            break;
                        case DeployProcessTypes.UpdateSchema:
                            isOk = LoadUpdateSchemaSettings(reader);
                            break;
                        case DeployProcessTypes.RestartGamDb:
                            isOk = LoadRestartGamDbSettings(reader);
                            break;
                    };
                }
                catch (Exception ex)
                {
                    // Besides the parse errors named in the summary, an XmlException raised by
                    // Read on malformed XML also lands here. Settings already stored before the
                    // failure are kept.
                    Console.WriteLine("ex: " + ex.Message + "; stk: " + ex.StackTrace);
                    isOk = false;
                }
            }
            return isOk;
        }

        /// <summary>
        /// Skips every node until generalsettings, then reads its children. Names are compared in
        /// lower case, so GeneralSettings and generalsettings both match. Returns false when the
        /// document ends first.
        /// </summary>
        private bool LoadGeneralSettings(XmlTextReader reader)
        {
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name.ToLower() == "generalsettings")
                    {
                        while (reader.Read())
                        {
                            // Reaching the section's own end element is the only way this method
                            // returns true.
                            if (reader.NodeType == XmlNodeType.EndElement
                                && reader.Name.ToLower() == "generalsettings")
                                return true;

                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                if (reader.Name.ToLower() == "processtype")
                                {
                                    // An unrecognised value sets Undefined. An absent processtype
                                    // element leaves DeployProcessType as it was.
                                    switch (reader.ReadString().ToLower())
                                    {
                                        case ("export"):
                                            GlobalConfiguration.Conf.DeployProcessType = DeployProcessTypes.Export;
                                            break;
                                        case ("import"):
                                            GlobalConfiguration.Conf.DeployProcessType = DeployProcessTypes.Import;
                                            break;
                                        case ("generateconnectionfile"):
                                            GlobalConfiguration.Conf.DeployProcessType = DeployProcessTypes.GenerateConnectionGamFile;
                                            break;
                                        case ("restartgamdb"):
                                            GlobalConfiguration.Conf.DeployProcessType = DeployProcessTypes.RestartGamDb;
                                            break;
                                        case ("updateschema"):
                                            GlobalConfiguration.Conf.DeployProcessType = DeployProcessTypes.UpdateSchema;
                                            break;
                                        default:
                                            GlobalConfiguration.Conf.DeployProcessType = DeployProcessTypes.Undefined;
                                            break;
                                    }
                                }
                                else if (reader.Name.ToLower() == "gamadminname")
                                {
                                    // Admin name and password are stored exactly as read, without
                                    // trimming.
                                    GlobalConfiguration.Conf.GamAdminName = reader.ReadString();
                                }
                                else if (reader.Name.ToLower() == "gamadminpass")
                                {
                                    GlobalConfiguration.Conf.GamAdminPass = reader.ReadString();
                                }
                                else if (reader.Name.ToLower() == "verbose")
                                {
                                    // Boolean.Parse accepts true or false in any letter case with
                                    // surrounding white space.
                                    ConsoleWrapper.Console.VerboseMode = Boolean.Parse(reader.ReadString());
                                }
                            }
                        }
                    }
                }
            }
            // Reached only when the document ends without an opened and closed generalsettings
            // section.
            return false; //It depends heavily on General Settings XML parameters and can't log parameters in this case
        }

        /// <summary>
        /// Same scan as the general step, starting where that one stopped; unknown children are
        /// ignored.
        /// </summary>
        private bool LoadDbmsSettings(XmlTextReader reader)
        {
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name.ToLower() == "dbmssettings")
                    {
                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.EndElement
                                && reader.Name.ToLower() == "dbmssettings")
                            {
                                return true;
                            }
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                if (reader.Name.ToLower() == "dbmscode")
                                {
                                    // Int32.Parse throws on a non-numeric or out-of-range code.
                                    // The parsed number is mapped through DbmsTypes.GetByCode.
                                    GlobalConfiguration.Conf.DbmsType = Jalnora.Gam.Common.DbmsTypes.GetByCode(Int32.Parse(reader.ReadString()));
                                }
                                else if (reader.Name.ToLower() == "serverhost")
                                {
                                    GlobalConfiguration.Conf.SrvHost = reader.ReadString();
                                }
                                else if (reader.Name.ToLower() == "serverport")
                                {
                                    // Kept as text; the port is not parsed or range-checked here.
                                    GlobalConfiguration.Conf.SrvPort = reader.ReadString();
                                }
                                else if (reader.Name.ToLower() == "usewindowsnt")
                                {
                                    // The flag is inverted: usewindowsnt true gives
                                    // UseSpecificUser false, and false gives true.
                                    GlobalConfiguration.Conf.UseSpecificUser = !Boolean.Parse(reader.ReadString());
                                }
                                else if (reader.Name.ToLower() == "dbmsuser")
                                {
                                    // An empty dbmsuser element stores null rather than an empty
                                    // string, and dbmspass below does the same.
                                    string userName = reader.ReadString();
                                    GlobalConfiguration.Conf.UserName =
                                        String.IsNullOrEmpty(userName) ? null : userName;
                                }
                                else if (reader.Name.ToLower() == "dbmspass")
                                {
                                    string userPassword = reader.ReadString();
                                    GlobalConfiguration.Conf.Password =
                                        String.IsNullOrEmpty(userPassword) ? null : userPassword;
                                }
                                else if (reader.Name.ToLower() == "dbname")
                                {
                                    // The database name, additional connection text and instance
                                    // name are stored exactly as read.
                                    GlobalConfiguration.Conf.DatabaseName = reader.ReadString();
                                }
                                else if (reader.Name.ToLower() == "additionalstrings")
                                {
                                    GlobalConfiguration.Conf.AdditionalConnectionAttrs = reader.ReadString();
                                }
                                else if (reader.Name.ToLower() == "informixinstance")
                                {
                                    GlobalConfiguration.Conf.InformixServerInstance = reader.ReadString();
                                }
                            }
                        }
                    }
                }
            }
            // Reached when dbmssettings is missing or not closed before the end of the document.
            return false;//Invalid mandatory parameters
        }

        /// <summary>
        /// The full-export choice is held in isFullExport and applied only when the section closes,
        /// together with the chosen-roles flag. The order of children inside exportsettings
        /// therefore does not matter for either of them.
        /// </summary>
        private bool LoadExportSettings(XmlTextReader reader)
        {
            bool isFullExport = false;

            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name.ToLower() == "exportsettings")
                    {
                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.EndElement
                                && reader.Name.ToLower() == "exportsettings")
                            {
                                // Only a full export sets ExportType; any other exporttype value
                                // leaves ExportType at whatever it held before.
                                if (isFullExport)
                                {
                                    GlobalConfiguration.Conf.ExportType = GlobalConfiguration.ExportTypes.Full;
                                }

                                // Computed after all children are read. Example: exportallroles
                                // false with two roleid entries gives true, while exportallroles
                                // true gives false whatever roles were listed.
                                GlobalConfiguration.Conf.ExportChoosenRoles = !GlobalConfiguration.Conf.ExportAllRoles &&
                                                                              GlobalConfiguration.Conf.ChoosenRolesGuid.Count >
                                                                              0;

                                return true;
                            }

                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                if (reader.Name.ToLower() == "packagefilepath")
                                {
                                    GlobalConfiguration.Conf.PackageFilePath = reader.ReadString();
                                }
                                else if (reader.Name.ToLower() == "exporttype")
                                {
                                    // Any text other than full, compared in lower case, counts as
                                    // not full.
                                    isFullExport = reader.ReadString().ToLower() == "full";
                                }
                                else if (reader.Name.ToLower() == "exportrepositorysettings")
                                {
                                    // The four export flags each go through Boolean.Parse, so an
                                    // invalid value aborts the whole load through the catch in
                                    // LoadConfiguration.
                                    GlobalConfiguration.Conf.ExportRepositorySettings = Boolean.Parse(reader.ReadString());
                                }
                                else if (reader.Name.ToLower() == "exportallroles")
                                {
                                    GlobalConfiguration.Conf.ExportAllRoles = Boolean.Parse(reader.ReadString());
                                }
                                else if (reader.Name.ToLower() == "exportsecuritypolicies")
                                {
                                    GlobalConfiguration.Conf.ExportSecurityPolicies = Boolean.Parse(reader.ReadString());
                                }
                                else if (reader.Name.ToLower() == "exportusers")
                                {
                                    GlobalConfiguration.Conf.ExportUsers = Boolean.Parse(reader.ReadString());
                                }
                                else if (reader.Name.ToLower() == "repositoryguid")
                                {
                                    // Only Id comes from the file; the other repository fields get
                                    // the fixed text dummy.
                                    GlobalConfiguration.Conf.SelectedRepository = new Jalnora.Gam.Common.Repository()
                                    {
                                        Id = reader.ReadString(),
                                        Name = "dummy",
                                        Version = "dummy",
                                        Description = "dummy"
                                    };

                                }
                                else if (reader.NodeType == XmlNodeType.Element && reader.Name.ToLower() == "platform")
                                {
                                    // Marks every platform whose DBMS code equals the number, and
                                    // none if nothing matches. Platforms not listed keep their
                                    // current IsChecked value. Example: platform 3 checks each
                                    // entry whose Dbms.Code is 3.
                                    int dbmsCode = Int32.Parse(reader.ReadString());
                                    foreach (GlobalConfiguration.Platform p in GlobalConfiguration.Conf.Platforms)
                                    {
                                        if (p.Dbms.Code == dbmsCode)
                                        {
                                            p.IsChecked = true;
                                        }
                                    }
                                }
                                else if (reader.NodeType == XmlNodeType.Element && reader.Name.ToLower() == "applications")
                                {
                                    // Consumes everything up to the closing applications element.
                                    // Each appid inside adds one application, with its text as the
                                    // third argument and fixed name and description text.
                                    while (reader.Read())
                                    {
                                        if (reader.NodeType == XmlNodeType.EndElement
                                            && reader.Name.ToLower() == "applications")
                                            break;

                                        if (reader.NodeType == XmlNodeType.Element && reader.Name.ToLower() == "appid")
                                        {
                                            GlobalConfiguration.Conf.AddApp("dummy_name", "dummy_description", reader.ReadString(), true, true);
                                        }
                                    }
                                }
                                else if (reader.NodeType == XmlNodeType.Element && reader.Name.ToLower() == "roles")
                                {
                                    // Each roleid text is added to ChoosenRolesGuid; other
                                    // elements inside roles are skipped.
                                    while (reader.Read())
                                    {
                                        if (reader.NodeType == XmlNodeType.EndElement
                                            && reader.Name.ToLower() == "roles")
                                            break;

                                        if (reader.NodeType == XmlNodeType.Element && reader.Name.ToLower() == "roleid")
                                        {
                                            GlobalConfiguration.Conf.ChoosenRolesGuid.Add(reader.ReadString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached when exportsettings is missing or unclosed.
            return false;//Missing Export Settings
        }

        /// <summary>
        /// The repository action, chosen GUID and new-repository settings are collected into
        /// locals. They are combined into one RepositoryCreationConfiguration only at the closing
        /// importsettings element. Without that element none of them is stored and false is
        /// returned.
        /// </summary>
        private bool LoadImportSettings(XmlTextReader reader)
        {
            bool isFullImport = false;
            // Defaults used when the file omits importrepositoryaction or repositoryguid: create
            // new, and String.Empty for the GUID.
            RepositoryCreationConfiguration.Conf importRepoAction = RepositoryCreationConfiguration.Conf.CreateNewWithNewData;
            string chosenRepositoryGuid = String.Empty;
            // Stays null unless a newrepositorysettings element is read, and null is then what the
            // configuration receives.
            Jalnora.Gam.Common.NewRepositorySettings newRepoSettings = null;

            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name.ToLower() == "importsettings")
                    {
                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.EndElement
                                && reader.Name.ToLower() == "importsettings")
                            {
                                GlobalConfiguration.Conf.RepositoryCreationConf =
                                       new RepositoryCreationConfiguration(importRepoAction, chosenRepositoryGuid,
                                                                           newRepoSettings);
                                // As with export, only full changes SettingsImportType; otherwise
                                // it keeps its previous value.
                                if (isFullImport)
                                {
                                    GlobalConfiguration.Conf.NoGuiParameters.SettingsImportType = GlobalConfiguration.ImportTypes.Full;
                                }

                                return true;
                            }

                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                if (reader.Name.ToLower() == "packagefilepath")
                                {
                                    GlobalConfiguration.Conf.PackageFilePath = reader.ReadString();
                                }
                                else if (reader.Name.ToLower() == "importtype")
                                {
                                    isFullImport = (reader.ReadString().ToLower() == "full");
                                }
                                else if (reader.Name.ToLower() == "importrepositorysettings")
                                {
                                    // The import flags go to NoGuiParameters, which
                                    // LoadConfiguration created beforehand, rather than to the
                                    // top-level configuration.
                                    GlobalConfiguration.Conf.NoGuiParameters.ImportRepoSettings = Boolean.Parse(reader.ReadString());
                                }
                                else if (reader.Name.ToLower() == "importroles")
                                {
                                    GlobalConfiguration.Conf.NoGuiParameters.ImportRoles = Boolean.Parse(reader.ReadString());
                                }
                                else if (reader.Name.ToLower() == "importsecuritypolicies")
                                {
                                    GlobalConfiguration.Conf.NoGuiParameters.ImportSecurityPolicies = Boolean.Parse(reader.ReadString());
                                }
                                else if (reader.Name.ToLower() == "importusers")
                                {
                                    GlobalConfiguration.Conf.NoGuiParameters.ImportUsers = Boolean.Parse(reader.ReadString());
                                }
                                else if (reader.Name.ToLower() == "importconnections")
                                {
                                    GlobalConfiguration.Conf.NoGuiParameters.ImportRepoConnections =
                                        Boolean.Parse(reader.ReadString());
                                }
                                else if (reader.Name.ToLower() == "importauthenticationtypes")
                                {
                                    GlobalConfiguration.Conf.NoGuiParameters.ImportAuthenticationTypes =
                                        Boolean.Parse(reader.ReadString());
                                }
                                else if (reader.Name.ToLower() == "importrepositoryaction")
                                {
                                    // Only createnew and update are recognised. Any other text
                                    // keeps the current choice, which is the create-new default
                                    // unless an earlier importrepositoryaction set update.
                                    switch (reader.ReadString().ToLower())
                                    {
                                        case "createnew":
                                            importRepoAction = RepositoryCreationConfiguration.Conf.CreateNewWithNewData;
                                            break;
                                        case "update":
                                            importRepoAction = RepositoryCreationConfiguration.Conf.Update;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else if (reader.Name.ToLower() == "repositoryguid")
                                {
                                    // Kept in a local and passed to the
                                    // RepositoryCreationConfiguration when importsettings closes.
                                    chosenRepositoryGuid = reader.ReadString();
                                }
                                else if (reader.Name.ToLower() == "generatedefaultconnection")
                                {
                                    GlobalConfiguration.Conf.GenerateDefaultConnection =
                                        Boolean.Parse(reader.ReadString());
                                }
                                else if (reader.Name.ToLower() == "newrepositorysettings")
                                {
                                    // A new settings object is made per element, so a second
                                    // newrepositorysettings replaces the first instead of merging
                                    // with it.
                                    newRepoSettings = new Jalnora.Gam.Common.NewRepositorySettings();

                                    while (reader.Read())
                                    {
                                        if (reader.NodeType == XmlNodeType.EndElement
                                            && reader.Name.ToLower() == "newrepositorysettings")
                                            break;

                                        if (reader.Name.ToLower() == "name")
                                        {
                                            newRepoSettings.Name = reader.ReadString();
                                        }
                                        else if (reader.Name.ToLower() == "namespace")
                                        {
                                            newRepoSettings.Namespace = reader.ReadString();
                                        }
                                        else if (reader.Name.ToLower() == "description")
                                        {
                                            newRepoSettings.Description = reader.ReadString();
                                        }
                                        else if (reader.Name.ToLower() == "adminusername")
                                        {
                                            newRepoSettings.AdministratorUserName = reader.ReadString();
                                        }
                                        else if (reader.Name.ToLower() == "adminuserpass")
                                        {
                                            newRepoSettings.AdministratorUserPassword = reader.ReadString();
                                        }
                                        else if (reader.Name.ToLower() == "connectionusername")
                                        {
                                            newRepoSettings.ConnectionUserName = reader.ReadString();
                                        }
                                        else if (reader.Name.ToLower() == "connectionuserpass")
                                        {
                                            newRepoSettings.ConnectionUserPwd = reader.ReadString();
                                        }
                                        else if (reader.Name.ToLower() == "allowoauthaccess")
                                        {
                                            newRepoSettings.AllowOauthAccess = Boolean.Parse(reader.ReadString());
                                        }
                                        else if (reader.Name.ToLower() == "giveanonymoussessions")
                                        {
                                            newRepoSettings.GiveAnonymousSessions = Boolean.Parse(reader.ReadString());
                                        }
                                        else if (reader.Name.ToLower() == "canregisterusers")
                                        {
                                            newRepoSettings.CanRegisterUsers = Boolean.Parse(reader.ReadString());
                                        }
                                        else if (reader.Name.ToLower() == "administratorroleguid")
                                        {
                                            // Although it sits inside this block, the
                                            // administrator role GUID goes to
                                            // GlobalConfiguration.Conf.RoleAdminGUID, not into
                                            // newRepoSettings.
                                            GlobalConfiguration.Conf.RoleAdminGUID = reader.ReadString();
                                        }
                                    }
                                }
                                else if (reader.Name.ToLower() == "applications")
                                {
                                    while (reader.Read())
                                    {
                                        if (reader.NodeType == XmlNodeType.EndElement
                                            && reader.Name.ToLower() == "applications")
                                            break;

                                        if (reader.NodeType != XmlNodeType.EndElement && reader.Name.ToLower() == "application")
                                        {
                                            // Each application element starts a fresh entry, which
                                            // id and importpermissions fill. It is added to
                                            // Applications once the inner loop stops at its end
                                            // element.
                                            GlobalConfiguration.NoGuiConf.Apps app = new GlobalConfiguration.NoGuiConf.Apps("");

                                            while (reader.Read())
                                            {
                                                if (reader.NodeType == XmlNodeType.EndElement
                                                    && reader.Name.ToLower() == "application")
                                                    break;

                                                if (reader.NodeType == XmlNodeType.Element)
                                                {
                                                    if (reader.Name.ToLower() == "id")
                                                    {
                                                        app.Guid = reader.ReadString();
                                                    }
                                                    else if (reader.Name.ToLower() == "importpermissions")
                                                    {
                                                        // An application without importpermissions keeps
                                                        // whatever the Apps constructor set.
                                                        app.ImportPermissions = Boolean.Parse(reader.ReadString());
                                                    }
                                                }
                                            }
                                            GlobalConfiguration.Conf.NoGuiParameters.Applications.Add(app);
                                        }
                                    }
                                    // Decided by the list size after reading. Example: an
                                    // applications element with two application entries gives
                                    // Custom, and an empty list gives None. When there is no
                                    // applications element this is not set at all.
                                    GlobalConfiguration.Conf.NoGuiParameters.ApplicationsImportType =
                                        ((GlobalConfiguration.Conf.NoGuiParameters.Applications.Count == 0)
                                             ? GlobalConfiguration.NoGuiConf.AppsImportType.None
                                             : GlobalConfiguration.NoGuiConf.AppsImportType.Custom);
                                }
                            }
                        }
                    }
                }
            }
            // Reached when importsettings is missing or unclosed.
            return false;
        }

        /// <summary>
        /// Needs no section of its own and reads nothing; it clears PackageFilePath and reports
        /// success.
        /// </summary>
        private bool LoadUpdateSchemaSettings(XmlTextReader reader)
        {
            GlobalConfiguration.Conf.PackageFilePath = String.Empty;
            return true;
        }

        /// <summary>
        /// Also reads nothing. It clears PackageFilePath, turns on TruncateGamTables and sets a
        /// create-new repository configuration with String.Empty as the GUID and no new-repository
        /// settings.
        /// </summary>
        private bool LoadRestartGamDbSettings(XmlTextReader reader)
        {
            GlobalConfiguration.Conf.PackageFilePath = String.Empty;
            GlobalConfiguration.Conf.TruncateGamTables = true;
            GlobalConfiguration.Conf.RepositoryCreationConf = new RepositoryCreationConfiguration(RepositoryCreationConfiguration.Conf.CreateNewWithNewData, string.Empty, null);
            return true;
        }

        /// <summary>
        /// Scans for a section named generateconnectionfile, the same text that selects this mode
        /// in processtype. Inside it, connectionfiledir sets the output path and each connection
        /// element becomes one filter.
        /// </summary>
        private bool LoadGenerateConnectionGamFileSettings(XmlTextReader reader)
        {
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name.ToLower() == "generateconnectionfile")
                    {
                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.EndElement && reader.Name.ToLower() == "generateconnectionfile")
                                return true;


                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                if (reader.Name.ToLower() == "connectionfiledir")
                                    GlobalConfiguration.Conf.ConnectionGamFilePath = reader.ReadString();

                                else if (reader.NodeType == XmlNodeType.Element && reader.Name.ToLower() == "connections")
                                {
                                    // Consumes the whole connections block; elements other than
                                    // connection inside it are skipped.
                                    while (reader.Read())
                                    {
                                        if (reader.NodeType == XmlNodeType.EndElement
                                            && reader.Name.ToLower() == "connections")
                                            break;

                                        if (reader.NodeType == XmlNodeType.Element && reader.Name.ToLower() == "connection")
                                        {
                                            // A fresh filter per connection, filled from
                                            // repositoryid and name and appended to
                                            // ConnectionGamFileFilters after the connection
                                            // closes. A missing child leaves that filter field
                                            // unset by this code.
                                            Jalnora.Gam.Common.WWConnectionFileInput.Filter filter = new Jalnora.Gam.Common.WWConnectionFileInput.Filter();

                                            while (reader.Read())
                                            {
                                                if (reader.NodeType == XmlNodeType.EndElement
                                                    && reader.Name.ToLower() == "connection")
                                                    break;

                                                if (reader.NodeType == XmlNodeType.Element)
                                                {
                                                    if (reader.Name.ToLower() == "repositoryid")
                                                    {
                                                        filter.Repository = reader.ReadString();
                                                    }
                                                    else if (reader.Name.ToLower() == "name")
                                                    {
                                                        filter.ConnectionName = reader.ReadString();
                                                    }
                                                }
                                            }
                                            GlobalConfiguration.Conf.ConnectionGamFileFilters.Add(filter);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached when the generateconnectionfile section is missing or unclosed.
            return false; //Missing GenerateConnectionFile Settings
        }
    }
}

/*
 * Writes a configuration file for the tool's -xml_config_path option: general settings with the
 * process type and the GAM admin login, DBMS settings taken from the test database, then the
 * caller's section appended as given before the closing tag. The file goes to a temp path named
 * after the process type, and that path is returned.
 */
using System.IO;

namespace Jalnora.Gam.Implanter.Tests
{
    /// <summary>Writes XML configuration files for -xml_config_path.</summary>
    public static class Xml
    {
        public static string Config(string processType, TestDb db, string section)
        {
            string path = Tool.TempPath(processType + ".xml");
            // Values are joined in as plain text, so section must itself be well-formed XML.
            File.WriteAllText(path, "<config><generalsettings><processtype>" + processType + "</processtype>" +
                "<gamadminname>admin</gamadminname><gamadminpass>admin123</gamadminpass></generalsettings>" +
                "<dbmssettings><dbmscode>" + db.Dbms.Code + "</dbmscode><serverhost>127.0.0.1</serverhost><serverport>" + db.Port + "</serverport>" +
                "<usewindowsnt>false</usewindowsnt><dbmsuser>" + TestDb.User + "</dbmsuser><dbmspass>" + TestDb.Pass + "</dbmspass>" +
                "<dbname>" + db.Name + "</dbname></dbmssettings>" + section + "</config>");
            return path;
        }
    }
}

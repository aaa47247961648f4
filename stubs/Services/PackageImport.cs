// Stand-in for the missing Jalnora.Gam.Implanter.BL library: puts a package's data into a
// repository of the database.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Jalnora.Gam.Common;

namespace Jalnora.Gam.Implanter.BL
{
    internal class PackageImport
    {
        private readonly DbConnection _Conn;
        private readonly PackageParameters _Parameters;
        private readonly Action<string> _Out;
        private readonly PackageManifest _Manifest;
        private readonly Dictionary<string, List<string[]>> _Data;
        private string _Repository;

        public PackageImport(DbConnection conn, PackageParameters p, Action<string> output)
        {
            _Conn = conn;
            _Parameters = p;
            _Out = output;
            _Manifest = Package.ReadManifest(p);
            _Data = Package.ReadData(p);
        }

        /// <summary>
        /// Imports into the repository the parameters name, creating it when it doesn't exist;
        /// returns its GUID, or null when its namespace is taken.
        /// </summary>
        public string Run()
        {
            NewRepositorySettings conf = _Parameters.NewRepoConf ?? new NewRepositorySettings();
            _Repository = !string.IsNullOrEmpty(_Parameters.UseThisRepositoryGUID) ? _Parameters.UseThisRepositoryGUID
                : _Parameters.CreateNewRepository ? Guid.NewGuid().ToString() : _Manifest.RepositoryGuid;
            bool exists = Convert.ToInt32(Db.Scalar(_Conn, "SELECT COUNT(*) FROM gam_repository WHERE guid = @g", "@g", _Repository)) > 0;
            if (!exists)
            {
                string nameSpace = string.IsNullOrEmpty(conf.Namespace) ? _Manifest.RepositoryNamespace : conf.Namespace;
                bool taken = Convert.ToInt32(Db.Scalar(_Conn, "SELECT COUNT(*) FROM gam_repository WHERE namespace = @n", "@n", nameSpace)) > 0;
                if (taken && !conf.AllowUseExistingNamespace)
                {
                    return null;
                }
                string name = string.IsNullOrEmpty(conf.Name) ? _Manifest.RepositoryName : conf.Name;
                _Out(string.Format("Creating repository {0} ({1})...", name, _Repository));
                Db.Execute(_Conn, "INSERT INTO gam_repository (guid, name, namespace, description) VALUES (@g, @n, @s, @d)",
                    "@g", _Repository, "@n", name, "@s", nameSpace, "@d", string.IsNullOrEmpty(conf.Description) ? _Manifest.RepositoryDescription : conf.Description);
            }
            else if (_Parameters.UpdateRepo)
            {
                Db.Execute(_Conn, "UPDATE gam_repository SET description = @d WHERE guid = @g", "@d", _Manifest.RepositoryDescription, "@g", _Repository);
            }

            Import("gam_role", _Parameters.UpdateRoles, null);
            Import("gam_security_policy", _Parameters.UpdateSecPolicies, null);
            Import("gam_user", _Parameters.UpdateUsers, null);
            Import("gam_authentication_type", _Parameters.UpdateAuthenticationTypes, null);
            Import("gam_repository_connection", _Parameters.UseExportedRepositoryConnection, null);
            var apps = _Parameters.ApplicationsToImport.CustomImportType;
            Import("gam_application", true, r => apps.Any(a => a.UpdateApplication && a.Guid == r[0]));
            Import("gam_app_permission", true, r => apps.Any(a => a.ImportPermissions && a.Guid == r[1]));

            if (!exists && !string.IsNullOrEmpty(conf.AdministratorUserName))
            {
                AddRow("gam_user", Guid.NewGuid().ToString(), conf.AdministratorUserName, conf.AdministratorUserPassword, _Parameters.AdminRoleGuid);
            }
            if (_Parameters.GenerateDefualtRepositoryConnection)
            {
                string user = string.IsNullOrEmpty(conf.ConnectionUserName) ? _Manifest.ConnectionUserName : conf.ConnectionUserName;
                AddRow("gam_repository_connection", Guid.NewGuid().ToString(), user, user, conf.ConnectionUserPwd, "Web");
            }
            return _Repository;
        }

        /// <summary>
        /// Puts the package's rows of the table that pass the filter into the repository,
        /// replacing those with the same key.
        /// </summary>
        private void Import(string table, bool enabled, Func<string[], bool> filter)
        {
            List<string[]> rows;
            if (!enabled || !_Data.TryGetValue(table, out rows))
            {
                return;
            }
            rows = rows.Where(r => filter == null || filter(r)).ToList();
            foreach (string[] row in rows)
            {
                Db.Execute(_Conn, "DELETE FROM " + table + " WHERE repository_guid = @r AND guid = @g", "@r", _Repository, "@g", row[0]);
                AddRow(table, row);
            }
            _Out(string.Format("Imported {0} rows into {1}.", rows.Count, table));
        }

        /// <summary>
        /// Adds a row to the repository, unless it is a user or a connection whose name the
        /// repository already holds.
        /// </summary>
        private void AddRow(string table, params string[] row)
        {
            string[] columns = Package.Tables[table];
            if ((table == "gam_user" || table == "gam_repository_connection") && Convert.ToInt32(Db.Scalar(_Conn, "SELECT COUNT(*) FROM " + table + " WHERE repository_guid = @r AND name = @n",
                "@r", _Repository, "@n", row[1])) > 0)
            {
                return;
            }
            var values = new List<object> { "@repository_guid", _Repository };
            for (int i = 0; i < columns.Length; i++)
            {
                values.Add("@" + columns[i]);
                values.Add(row[i]);
            }
            Db.Execute(_Conn, string.Format("INSERT INTO {0} (repository_guid, {1}) VALUES (@repository_guid, @{2})",
                table, string.Join(", ", columns), string.Join(", @", columns)), values.ToArray());
        }
    }
}

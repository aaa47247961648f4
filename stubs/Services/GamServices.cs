// Stand-in for the missing Jalnora.Gam.Implanter.BL library: queries on the access-manager
// tables of a database.
using System;
using System.Collections.Generic;
using Jalnora.Gam.Common;

namespace Jalnora.Gam.Implanter.BL.Services
{
    public class GamServices
    {
        private static GamServices _Service;

        public static GamServices Service
        {
            get { return _Service ?? (_Service = new GamServices()); }
        }

        public PackageParameters PackageParameters { get; private set; }

        public void SetPackageParameters(PackageParameters parameters)
        {
            PackageParameters = parameters;
        }

        public ExternalProcResult CheckGamVersion(List<DBConnectionConfig> connections, PackageParameters parameters, out bool gamExists, out string version)
        {
            throw new NotImplementedException();
        }

        public ExternalProcResult ValidateAdministratorCredentials(List<DBConnectionConfig> connections, PackageParameters parameters)
        {
            throw new NotImplementedException();
        }

        public List<Repository> GetRepositories(List<DBConnectionConfig> connections, PackageParameters parameters, out ExternalProcResult result)
        {
            throw new NotImplementedException();
        }

        public List<Application> GetAppsByRepository(string repositoryId, List<DBConnectionConfig> connections, PackageParameters parameters, out ExternalProcResult result)
        {
            throw new NotImplementedException();
        }

        public List<TreeRoleNode> GetTreeRoles(string repositoryId, long parentId, List<DBConnectionConfig> connections, PackageParameters parameters, out ExternalProcResult result)
        {
            throw new NotImplementedException();
        }

        public WWConnectionFileOutput GetRepositoriesConnections(List<DBConnectionConfig> connections, PackageParameters parameters, out ExternalProcResult result)
        {
            throw new NotImplementedException();
        }

        public WWConnectionFileOutput UpdateConnectionFile(List<DBConnectionConfig> connections, PackageParameters parameters, List<WWConnectionFileInput.Filter> filters, out ExternalProcResult result)
        {
            throw new NotImplementedException();
        }
    }
}

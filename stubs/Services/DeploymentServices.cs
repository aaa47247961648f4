// Stand-in for the missing Jalnora.Gam.Implanter.BL library: reads packages and deploys them.
using System;
using System.Collections.Generic;
using Jalnora.Gam.Common;
using Jalnora.Gam.Helpers;

namespace Jalnora.Gam.Implanter.BL.Services
{
    public class DeploymentServices
    {
        private static DeploymentServices _Service;

        public static DeploymentServices Service
        {
            get { return _Service ?? (_Service = new DeploymentServices()); }
        }

        public event OutputHandler StandardOutput;
        public event OutputHandler ErrorOutput;

        public bool ValidatePackageFile(string path, out PackageParameters parameters)
        {
            throw new NotImplementedException();
        }

        public void GetExportedRepositoryInfo(PackageParameters parameters, out string connectionName, out string nameSpace)
        {
            throw new NotImplementedException();
        }

        public void GetRoleExportedRoleByName(PackageParameters parameters, string roleName, out string roleGuid)
        {
            throw new NotImplementedException();
        }

        public List<string> GetRolesFromPackage(PackageParameters parameters)
        {
            throw new NotImplementedException();
        }

        public bool DeployPackage(PackageParameters parameters)
        {
            throw new NotImplementedException();
        }
    }
}

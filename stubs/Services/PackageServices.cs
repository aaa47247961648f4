// Stand-in for the missing Jalnora.Gam.Packager.BL library: lists the platforms and writes
// packages.
using System;
using System.Collections.Generic;
using System.IO;
using Jalnora.Gam.Common;
using Jalnora.Gam.Helpers;

namespace Jalnora.Gam.Packager.BL.Services
{
    public class PackageServices
    {
        private static PackageServices _Service;

        public static PackageServices Service
        {
            get { return _Service ?? (_Service = new PackageServices()); }
        }

        public event OutputHandler StandardOutput;
        public event OutputHandler ErrorOutput;

        /// <summary>
        /// The DBMS whose folders stand under Resources/Platforms of the working directory.
        /// </summary>
        public List<DbmsTypes> GetAvailablesDbmsFromDir(PackageParameters parameters, bool onlyInstalled)
        {
            var list = new List<DbmsTypes>();
            string dir = Path.Combine(parameters.WorkingDir ?? Directory.GetCurrentDirectory(), "Resources", "Platforms");
            if (!Directory.Exists(dir))
            {
                return list;
            }
            foreach (string sub in Directory.GetDirectories(dir))
            {
                DbmsTypes dbms = DbmsTypes.GetByName(Path.GetFileName(sub));
                if (dbms != null)
                {
                    list.Add(dbms);
                }
            }
            return list;
        }

        public void GenerateGamPackage(PackageParameters parameters, bool overwrite)
        {
            throw new NotImplementedException();
        }
    }
}

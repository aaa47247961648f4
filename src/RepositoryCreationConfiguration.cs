using Jalnora.Gam.Common;

namespace Jalnora.Gam.Implanter.UI
{
    /// <summary>
    /// Represents how to create a repository.
    /// </summary>
    /// <remarks>It must be set in the zero position of the wizard before moving to next step.</remarks>
    internal class RepositoryCreationConfiguration
    {
        #region Constructors
        /// <summary>
        /// Only RepoSettings can change after construction. The mode and repository GUID are fixed.
        /// </summary>
        public RepositoryCreationConfiguration(Conf creationConf, string repoGuid, NewRepositorySettings settings)
        {
            CreationConf = creationConf;
            RepositoryGuid = repoGuid;
            RepoSettings = settings;
        }
        #endregion Constructors

        #region Public properties
        public Conf CreationConf { get; private set; }
        public string RepositoryGuid { get; private set; }
        public NewRepositorySettings RepoSettings { get; set; } 
        #endregion

        #region Enum
        public enum Conf
        {
            CreateNewWithNewData,
            CreateNewWithExportedData,
            /// <summary>
            /// GlobalConfiguration treats Update as importing into the same repository. A Full
            /// import then skips repository settings, security policies, users and connections.
            /// </summary>
            Update
        }
        #endregion
    }
}

// Stand-in for the missing Jalnora.Gam.Common library: the plain data classes it hands out.
using System.Collections.Generic;

namespace Jalnora.Gam.Common
{
    public class Application
    {
        public Application() { }

        public Application(string guid, string name, string description, string version)
        {
            Guid = guid;
            Name = name;
            Description = description;
            Version = version;
        }

        public string Guid { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Version { get; set; }
    }

    public class Repository
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string Description { get; set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Description) || Description == Name ? Name : string.Format("{0} - {1}", Name, Description);
        }
    }

    public class NewRepositorySettings
    {
        public string Name { get; set; }
        public string Namespace { get; set; }
        public string Description { get; set; }
        public string AdministratorUserName { get; set; }
        public string AdministratorUserPassword { get; set; }
        public string ConnectionUserName { get; set; }
        public string ConnectionUserPwd { get; set; }
        public bool AllowOauthAccess { get; set; }
        public bool GiveAnonymousSessions { get; set; }
        public bool CanRegisterUsers { get; set; }
        public bool AllowUseExistingNamespace { get; set; }
    }

    public class DBConnectionConfig
    {
        public string Name { get; set; }
        /// <summary>The DbmsTypes code.</summary>
        public int DbmsType { get; set; }
        public string DbmsVersion { get; set; }
        public string ServerHost { get; set; }
        public string ServerPort { get; set; }
        public string DBName { get; set; }
        public string UserId { get; set; }
        public string UserPassword { get; set; }
        public string AdditionalConnectionAttrs { get; set; }
        public string InformixServerInstance { get; set; }
        public string JdbcDriver { get; set; }
        public string JdbcUrl { get; set; }
        public bool UseCustomJdbcDriver { get; set; }
    }

    public class Error
    {
        public Error() { }

        public Error(string message, int code)
        {
            Message = message;
            Code = code;
        }

        public string Message { get; set; }
        public int Code { get; set; }
    }

    public class TreeRoleNode
    {
        public long Id { get; set; }
        public string Guid { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public class ExternalProcResult
    {
        public ExternalProcResult()
        {
            Errors = new List<Error>();
        }

        public ExternalProcResult(OperationResult result, params Error[] errors)
        {
            Result = result;
            Errors = new List<Error>(errors);
        }

        public OperationResult Result { get; set; }
        public List<Error> Errors { get; private set; }

        /// <summary>
        /// The wizard and the command line read the outcome under names of their own; names of
        /// one outcome share its value.
        /// </summary>
        public enum OperationResult
        {
            Success = 0,
            ConnectionOK = Success,
            ValidationError = 1,
            InvalidCredentials = ValidationError,
            ConnectionNotFound = 2,
            DBNotFound = ConnectionNotFound,
            ServerError = 3,
            OperationNotExecuted = 4,
            FatalError = OperationNotExecuted,
            ValidationErrors = 5,
            ExecutionError = ValidationErrors,
            InvalidConnectionString = 6,
            ProtocolError = InvalidConnectionString,
            InvalidDbms = 7,
            DbSettingsCheckError = InvalidDbms,
            ConnectionAlreadyExists = 8,
            ConnectionNotCreated = 9,
            DbSettingsCheckOk = 10,
            ConnectionError = 11,
            Unknown = 12,
        }
    }

    public class WWConnectionFileInput
    {
        public class Filter
        {
            public string ConnectionName { get; set; }
            /// <summary>The repository GUID.</summary>
            public string Repository { get; set; }
        }
    }

    public class WWConnectionFileOutput
    {
        public WWConnectionFileOutput()
        {
            Status = new ResponseStatus();
            RepConnections = new List<RepConnectionsItem>();
        }

        public ResponseStatus Status { get; set; }
        public List<RepConnectionsItem> RepConnections { get; set; }

        public class ResponseStatus
        {
            public ResponseStatus()
            {
                Errors = new List<Error>();
            }

            /// <summary>0 when the file was written.</summary>
            public int Code { get; set; }
            public List<Error> Errors { get; set; }

            public class Error
            {
                public string Message { get; set; }
                public int Code { get; set; }
            }
        }

        public class RepConnectionsItem
        {
            public RepConnectionsItem()
            {
                Connections = new List<Connection>();
            }

            /// <summary>The repository GUID.</summary>
            public string Repository { get; set; }
            public string RepositoryName { get; set; }
            public List<Connection> Connections { get; set; }

            public class Connection
            {
                public string ConnectionName { get; set; }
                public string ConnectionType { get; set; }
            }
        }
    }
}

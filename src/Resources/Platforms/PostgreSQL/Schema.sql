-- Access-manager tables. Every row belongs to a repository; role_id and parent_id (0 = root)
-- give the roles their tree.
CREATE TABLE IF NOT EXISTS gam_version (version VARCHAR(20) NOT NULL);
CREATE TABLE IF NOT EXISTS gam_repository (guid VARCHAR(40) NOT NULL PRIMARY KEY, name VARCHAR(254) NOT NULL, namespace VARCHAR(60), description VARCHAR(254));
CREATE TABLE IF NOT EXISTS gam_application (repository_guid VARCHAR(40) NOT NULL, guid VARCHAR(40) NOT NULL, name VARCHAR(254), description VARCHAR(254), version VARCHAR(20), PRIMARY KEY (repository_guid, guid));
CREATE TABLE IF NOT EXISTS gam_app_permission (repository_guid VARCHAR(40) NOT NULL, guid VARCHAR(40) NOT NULL, application_guid VARCHAR(40) NOT NULL, name VARCHAR(254), PRIMARY KEY (repository_guid, guid));
CREATE TABLE IF NOT EXISTS gam_role (repository_guid VARCHAR(40) NOT NULL, guid VARCHAR(40) NOT NULL, role_id VARCHAR(20) NOT NULL, parent_id VARCHAR(20) NOT NULL, name VARCHAR(254), PRIMARY KEY (repository_guid, guid));
CREATE TABLE IF NOT EXISTS gam_user (repository_guid VARCHAR(40) NOT NULL, guid VARCHAR(40) NOT NULL, name VARCHAR(254) NOT NULL, password VARCHAR(254), role_guid VARCHAR(40), PRIMARY KEY (repository_guid, guid));
CREATE TABLE IF NOT EXISTS gam_security_policy (repository_guid VARCHAR(40) NOT NULL, guid VARCHAR(40) NOT NULL, name VARCHAR(254), PRIMARY KEY (repository_guid, guid));
CREATE TABLE IF NOT EXISTS gam_authentication_type (repository_guid VARCHAR(40) NOT NULL, guid VARCHAR(40) NOT NULL, name VARCHAR(254), type VARCHAR(40), PRIMARY KEY (repository_guid, guid));
CREATE TABLE IF NOT EXISTS gam_repository_connection (repository_guid VARCHAR(40) NOT NULL, guid VARCHAR(40) NOT NULL, name VARCHAR(254) NOT NULL, user_name VARCHAR(254), password VARCHAR(254), type VARCHAR(40), PRIMARY KEY (repository_guid, guid));

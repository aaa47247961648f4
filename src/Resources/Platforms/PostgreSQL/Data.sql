-- Initial data: the version row and the master repository with its administrator and its
-- GAM-Manager connection.
INSERT INTO gam_version (version) VALUES ('4.0.4');
INSERT INTO gam_repository (guid, name, namespace, description) VALUES ('92b783a2-2a50-4261-8ba7-684fb780967d', 'Master', 'master', 'Master repository');
INSERT INTO gam_role (repository_guid, guid, role_id, parent_id, name) VALUES ('92b783a2-2a50-4261-8ba7-684fb780967d', 'a7c8e1f0-3b2d-4c5e-9f10-1d2e3f4a5b6c', '1', '0', 'Administrator');
INSERT INTO gam_user (repository_guid, guid, name, password, role_guid) VALUES ('92b783a2-2a50-4261-8ba7-684fb780967d', 'b1d2c3e4-5f60-4718-8a9b-0c1d2e3f4a5b', 'admin', 'admin123', 'a7c8e1f0-3b2d-4c5e-9f10-1d2e3f4a5b6c');
INSERT INTO gam_authentication_type (repository_guid, guid, name, type) VALUES ('92b783a2-2a50-4261-8ba7-684fb780967d', 'c2e3f4a5-6b7c-4d8e-9f01-2a3b4c5d6e7f', 'local', 'GAMLocal');
INSERT INTO gam_repository_connection (repository_guid, guid, name, user_name, password, type) VALUES ('92b783a2-2a50-4261-8ba7-684fb780967d', 'd3f4a5b6-7c8d-4e9f-8012-3b4c5d6e7f80', 'GAM-Manager', 'GAM-Manager', 'GAM-Manager', 'Web');

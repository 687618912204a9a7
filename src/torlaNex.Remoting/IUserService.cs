/*
 * Declares the remote contract for users, roles, permissions, per-user settings, REST API keys,
 * segment roles and restricted field permissions. Users are found by int id or by username, but
 * the settings, role, permission and API key calls for a user are keyed by username alone.
 */
using System.Collections.Generic;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting
{
    public interface IUserService
    {
        User GetUser(int id);

        User GetUserByUsername(string username);
        List<User> GetAllUsers();

        bool SetUserSetting(string username, string key, string value);
        bool DeleteUserSetting(string username, string key);
        bool DeleteAllUserSettings(string username);
        /// <summary>
        /// Settings come back as a string-to-string dictionary; GetUserSetting reads one key.
        /// </summary>
        Dictionary<string, string> GetAllUserSettings(string username);
        string GetUserSetting(string username, string key);

        List<Role> GetRolesForUser(string username);
        List<Permission> GetPermissionsForUser(string username);

        string GenerateUserRestApiKey(string username);
        void RemoveRestApiKeyByUsername(string username);
        void UpdateUserSegmentRoles(string username, List<SegmentRole> segmentRoles);

        Role AddRole(Role role);
        bool DeleteAllRoles();

        Role GetRole(int id);
        Role GetRoleByName(string name);
        List<Role> GetAllRoles();
        bool DeleteRole(int id);
        Role UpdateRole(Role role);

        /// <summary>
        /// AddUserToRole takes roleId then userId, while AddPermissionToRole takes permissionId
        /// then roleId. All are int, so a swapped pair compiles.
        /// </summary>
        bool AddUserToRole(int roleId, int userId);
        bool RemoveUserFromRole(int roleId, int userId);

        List<Permission> GetAllPermissions();
        Permission AddPermission(Permission permission);
        bool DeletePermission(int id);
        bool DeleteAllPermissions();
        Permission GetPermission(int id);
        Permission GetPermissionByName(string name);
        Permission UpdatePermission(Permission permission);

        bool AddPermissionToRole(int permissionId, int roleId);
        bool RemovePermissionFromRole(int permissionId, int roleId);


        RestrictedFieldPermission AddRestrictedFieldPermission(RestrictedFieldPermission permission);
        bool DeleteRestrictedFieldPermission(int id);
        /// <summary>
        /// Uses the string field type id, while the other restricted permission calls use int ids.
        /// </summary>
        bool DeleteRestrictedFieldPermissionByFieldTypeId(string fieldTypeId);
        RestrictedFieldPermission GetRestrictedFieldPermission(int id);
        List<RestrictedFieldPermission> GetAllRestrictedFieldPermissions();
    }
}

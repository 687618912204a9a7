/*
 * Client-side facade for user, role, permission, user-setting, REST API key and
 * restricted-field-permission operations on a remote service. Every public member forwards to one
 * UserServiceProxy built from the binding and endpoint given to the constructor, and the class
 * keeps no other state. Only the user lookups do extra work: they turn the DTOs the proxy returns
 * into User objects through MapToUser. Every other result is handed back exactly as the proxy
 * returns it.
 */
namespace torlaNex.Remoting
{
    using torlaNex.Remoting.Connect;
    using torlaNex.Remoting.Dto;
    using torlaNex.Remoting.Log;
    using torlaNex.Remoting.Objects;
    using torlaNex.Remoting.Proxy;
    using System.ServiceModel;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Schema;
    using System.ServiceModel.Channels;
    using torlaNex.Remoting.Extension;
    using torlaNex.Remoting.Schemas;
    using System.Net.Http;
    using torlaNex.Remoting.IO;
    using torlaNex.Remoting.Query;
    using torlaNex.Remoting.Update;

    public class UserService : IUserService
    {
        /// <summary>
        /// Internal, so instances are created only inside this assembly; the binding and endpoint
        /// address are used once, to build the proxy, and are not kept.
        /// </summary>
        internal UserService(Binding binding, EndpointAddress remoteAddress)
        {
            Proxy = new UserServiceProxy(binding, remoteAddress); 
        }

        /// <summary>
        /// The internal setter lets code in this assembly swap in another proxy after construction;
        /// every method reads this property on each call, so a replacement takes effect on the next
        /// call.
        /// </summary>
        internal UserServiceProxy Proxy { get; set; }

        /// <summary>
        /// Fetches the user DTO by numeric id and converts it with the MapToUser extension before
        /// returning it.
        /// </summary>
        public User GetUser(int id)
        {
            return Proxy.GetDtoUser(id).MapToUser();
        }

        public User GetUserByUsername(string username)
        {
            return Proxy.GetDtoUserByUsername(username).MapToUser();
        }

        /// <summary>
        /// Maps each DTO in the order the proxy yields them; ToList builds a new list, so changing
        /// the result does not touch the sequence the proxy returned.
        /// </summary>
        public List<User> GetAllUsers()
        {
            return Proxy.GetAllDtoUsers().Select(u => u.MapToUser()).ToList();
        }

        /// <summary>
        /// Settings are addressed by username plus key; the bool is the proxy's success flag,
        /// passed through unchanged.
        /// </summary>
        public bool SetUserSetting(string username, string key, string value)
        {
            return Proxy.SetUserSetting(username, key, value);
        }

        public bool DeleteUserSetting(string username, string key)
        {
            return Proxy.DeleteUserSetting(username, key);
        }

        public bool DeleteAllUserSettings(string username)
        {
            return Proxy.DeleteAllUserSettings(username);
        }

        public Dictionary<string, string> GetAllUserSettings(string username)
        {
            return Proxy.GetAllUserSettings(username);
        }

        public string GetUserSetting(string username, string key)
        {
            return Proxy.GetUserSetting(username, key);
        }

        /// <summary>
        /// Roles and permissions come back as the proxy returns them, with no mapping step, unlike
        /// the User lookups above.
        /// </summary>
        public List<Role> GetRolesForUser(string username)
        {
            return Proxy.GetRolesForUser(username);
        }

        public List<Permission> GetPermissionsForUser(string username)
        {
            return Proxy.GetPermissionsForUser(username);
        }

        public string GenerateUserRestApiKey(string username)
        {
            return Proxy.GenerateUserRestApiKey(username);
        }

        /// <summary>
        /// Issues the same proxy request as GenerateUserRestApiKey, so the two methods behave
        /// identically for a given username.
        /// </summary>
        public string GenerateRestApiKey(string username)
        {
            return Proxy.GenerateUserRestApiKey(username);
        }

        public void RemoveRestApiKeyByUsername(string username)
        {
            Proxy.RemoveRestApiKeyByUsername(username);
        }

        /// <summary>
        /// Sends the whole segment-role list for the user in one call; the method returns nothing,
        /// so there is no status value to check.
        /// </summary>
        public void UpdateUserSegmentRoles(string username, List<SegmentRole> segmentRoles)
        {
            Proxy.UpdateUserSegmentRoles(username, segmentRoles);
        }

        public Role AddRole(Role role)
        {
            return Proxy.AddRole(role);
        }

        /// <summary>
        /// One bulk request deletes every role; the bool is the proxy's result.
        /// </summary>
        public bool DeleteAllRoles()
        {
            return Proxy.DeleteAllRoles();
        }

        public Role GetRole(int id)
        {
           return Proxy.GetRole(id);
        }

        public Role GetRoleByName(string name)
        {
            return Proxy.GetRoleByName(name);
        }

        public List<Role> GetAllRoles()
        {
            return Proxy.GetAllRoles();
        }

        public bool DeleteRole(int id)
        {
            return Proxy.DeleteRole(id);
        }

        public Role UpdateRole(Role role)
        {
            return Proxy.UpdateRole(role);
        }

        /// <summary>
        /// Argument order is role id first, then user id, and the same order is passed to the
        /// proxy.
        /// </summary>
        public bool AddUserToRole(int roleId, int userId)
        {
            return Proxy.AddUserToRole(roleId, userId);
        }

        public bool RemoveUserFromRole(int roleId, int userId)
        {
            return Proxy.RemoveUserFromRole(roleId, userId);
        }

        public List<Permission> GetAllPermissions()
        {
            return Proxy.GetAllPermissions();
        }

        public Permission AddPermission(Permission permission)
        {
            return Proxy.AddPermission(permission);
        }

        public bool DeletePermission(int id)
        {
            return Proxy.DeletePermission(id);
        }

        public bool DeleteAllPermissions()
        {
            return Proxy.DeleteAllPermissions();
        }

        public Permission GetPermission(int id)
        {
            return Proxy.GetPermission(id);
        }

        public Permission GetPermissionByName(string name)
        {
            return Proxy.GetPermissionByName(name);
        }

        public Permission UpdatePermission(Permission permission)
        {
            return Proxy.UpdatePermission(permission);
        }

        /// <summary>
        /// Argument order here is permission id first, then role id.
        /// </summary>
        public bool AddPermissionToRole(int permissionId, int roleId)
        {
            return Proxy.AddPermissionToRole(permissionId, roleId);
        }

        public bool RemovePermissionFromRole(int permissionId, int roleId)
        {
            return Proxy.RemovePermissionFromRole(permissionId, roleId);
        }

        public RestrictedFieldPermission AddRestrictedFieldPermission(RestrictedFieldPermission permission)
        {
            return Proxy.AddRestrictedFieldPermission(permission);
        }

        public bool DeleteRestrictedFieldPermission(int id)
        {
            return Proxy.DeleteRestrictedFieldPermission(id);
        }

        /// <summary>
        /// Deletes by the string field type id, unlike DeleteRestrictedFieldPermission, which takes
        /// the numeric record id.
        /// </summary>
        public bool DeleteRestrictedFieldPermissionByFieldTypeId(string fieldTypeId)
        {
            return Proxy.DeleteRestrictedFieldPermissionByFieldTypeId(fieldTypeId);
        }

        public RestrictedFieldPermission GetRestrictedFieldPermission(int id)
        {
            return Proxy.GetRestrictedFieldPermission(id);
        }

        public List<RestrictedFieldPermission> GetAllRestrictedFieldPermissions()
        {
            return Proxy.GetAllRestrictedFieldPermissions();
        }
    }
}

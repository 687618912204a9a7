using System.Collections.Generic;
using System.ServiceModel;
using torlaNex.Remoting.Faults;
using torlaNex.Remoting.Objects;
using torlaNex.Remoting.Security;

namespace torlaNex.Remoting.Contract
{
    /// <summary>
    /// Service that holds the methods for user authorization and authentication
    /// </summary>
	[ServiceContract(
        Namespace="http://torlaNex.ServiceModel.User"
        )]
	public interface IUserService
	{
        /// <param name="id">The id</param>
        /// <exception cref="SecurityFault">
        /// <li> Not signed in
        /// </exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>
        /// User
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        User GetUser(int id);

        /// <param name="username">The username</param>
        /// <exception cref="SecurityFault">
        /// <li> Not signed in
        /// </exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>
        /// User
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        User GetUserByUsername(string username);

        /// <exception cref="SecurityFault">
        /// <li> Not signed in
        /// </exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>
        /// List with all users
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<User> GetAllUsers();

        /// <param name="username">The username</param>
        /// <param name="key">The key</param>
        /// <param name="value">The value</param>
        /// <exception cref="SecurityFault">
        /// <li> Not signed in
        /// </exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <exception cref="ArgumentFault">
        /// <li> Username does not exist
        /// </exception>
        /// <returns>
        /// True if successful
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool SetUserSetting(string username, string key, string value);

        /// <param name="username">The username</param>
        /// <param name="key">The key</param>
        /// <exception cref="SecurityFault">
        /// <li> Not signed in
        /// </exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <exception cref="ArgumentFault">
        /// <li> Username does not exist
        /// </exception>
        /// <returns>
        /// True if successful
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool DeleteUserSetting(string username, string key);

        /// <param name="username">The username</param>
        /// <exception cref="SecurityFault">
        /// <li> Not signed in
        /// </exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <exception cref="ArgumentFault">
        /// <li> Username does not exist
        /// </exception>
        /// <returns>
        /// True if successful
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool DeleteAllUserSettings(string username);

        /// <param name="username">The username</param>
        /// <exception cref="SecurityFault">
        /// <li> Not signed in
        /// </exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>
        /// List containing the users settings
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Dictionary<string, string> GetAllUserSettings(string username);

        /// <param name="username">The username</param>
        /// <param name="key">The key</param>
        /// <exception cref="SecurityFault">
        /// <li> Not signed in
        /// </exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <exception cref="ArgumentFault">
        /// <li> Username does not exist
        /// </exception>
        /// <returns>
        /// The setting value
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        string GetUserSetting(string username, string key);

        /// <param name="username">The username</param>
        /// <exception cref="SecurityFault">
        /// <li> Not signed in
        /// </exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>
        /// List containing the roles
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<Role> GetRolesForUser(string username);

        /// <param name="username">The username</param>
        /// <exception cref="SecurityFault">
        /// <li> Not signed in
        /// </exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>
        /// List containing the permissions
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<Permission> GetPermissionsForUser(string username);

        /// <summary>
        /// Generate and set rest api key for the user
        /// </summary>
        /// <param name="username">The username</param>
        /// <exception cref="SecurityFault">
        /// <li> Not signed in as user
        /// </exception>
        /// <returns>
        /// The generated api key
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        string GenerateUserRestApiKey(string username);
        /// <summary>
        /// Remove rest api key for the user
        /// </summary>
        /// <param name="username">The username</param>
        /// <exception cref="SecurityFault">
        /// <li> Not signed in as user
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        void RemoveRestApiKeyByUsername(string username);
        
        /// <summary>
        /// Created a new authentication ticket for a specified user
        /// </summary>
        /// <param name="tenant">The tenant</param>
        /// <param name="username">The username</param>
        /// <returns>
        /// AuthenticationTicket
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        AuthenticationTicket CreateAuthenticationTicketByUsername(string tenant, string username);

        /// <summary>
        /// Update user roles by segment
        /// </summary>
        /// <param name="username">Which user to update</param>
        /// <param name="segmentRoles">List of segment roles link</param>
        /// <exception cref="SecurityFault">
        /// <li> Not signed in as user
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        void UpdateUserSegmentRoles(string username, List<SegmentRole> segmentRoles);
        
        
        /// <summary>
        /// Adds a role
        /// </summary>
        /// <param name="role">role</param>
        /// <exception cref="SecurityFault">
        /// <li> Not signed in as user
        /// </exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>Created role</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        Role AddRole(Role role);
        /// <summary>
        /// Deletes all roles
        /// </summary>
        /// <exception cref="SecurityFault">Not signed in as user</exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>True if successful</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteAllRoles();
        /// <summary>
        /// Gets a specific role
        /// </summary>
        /// <param name="id">role id</param>
        /// <exception cref="SecurityFault">Not signed in as user</exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>role</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Role GetRole(int id);
        /// <summary>
        /// Gets a specific role
        /// </summary>
        /// <param name="name">role name</param>
        /// <exception cref="SecurityFault">Not signed in as user</exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>role</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Role GetRoleByName(string name);
        /// <summary>
        /// Gets all roles
        /// </summary>
        /// <exception cref="SecurityFault">Not signed in as user</exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>list with roles</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<Role> GetAllRoles();
        /// <summary>
        /// Deletes a role
        /// </summary>
        /// <param name="id">role id</param>
        /// <exception cref="SecurityFault">Not signed in as user</exception>
        /// <exception cref="DataAccessFault">
        /// <li> Role with id not found
        /// </exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>True if successful</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool DeleteRole(int id);
        /// <summary>
        /// Updates a role
        /// </summary>
        /// <param name="role">The role</param>
        /// <exception cref="SecurityFault">Not signed in as user</exception>
        /// <exception cref="DataAccessFault">
        /// <li> Role with id not found
        /// </exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>Updated role</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        Role UpdateRole(Role role);
        /// <summary>
        /// Add user to role
        /// </summary>
        /// <param name="roleId">The role id</param>
        /// <param name="userId">The user id</param>
        /// <exception cref="SecurityFault">Not signed in as user</exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <exception cref="DataAccessFault">
        /// <li> Role with id not found
        /// <li> User with id not found
        /// </exception>
        /// <returns>True if successful</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool AddUserToRole(int roleId, int userId);
        /// <summary>
        /// Remove user from role
        /// </summary>
        /// <param name="roleId">The role id</param>
        /// <param name="userId">The user id</param>
        /// <exception cref="SecurityFault">Not signed in as user</exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <exception cref="DataAccessFault">
        /// <li> Role with id not found
        /// <li> User with id not found
        /// </exception>
        /// <returns>True if successful</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool RemoveUserFromRole(int roleId, int userId);

        /// <summary>
        /// Gets all permissions
        /// </summary>
        /// <exception cref="SecurityFault">Not signed in as user</exception>        
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>List with permissions</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<Permission> GetAllPermissions();
        /// <summary>
        /// Adds a permission
        /// </summary>
        /// <param name="permission">Permission</param>
        /// <exception cref="SecurityFault">Not signed in as user</exception>
        /// <exception cref="DataAccessFault"></exception>        
        /// <exception cref="DataAccessFault">
        /// <li> Permission already exist
        /// </exception>
        /// <returns>Created permission</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        Permission AddPermission(Permission permission);
        /// <summary>
        /// Deletes a permission
        /// </summary>
        /// <param name="id">The permission id</param>
        /// <exception cref="SecurityFault">Not signed in as user</exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>True if successful</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeletePermission(int id);
        /// <summary>
        /// Deletes all permissions
        /// </summary>
        /// <exception cref="SecurityFault">Not signed in as user</exception>        
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>True if successful</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteAllPermissions();
        /// <summary>
        /// Gets a permission
        /// </summary>
        /// <param name="id">The permission id</param>
        /// <exception cref="SecurityFault">Not signed in as user</exception>
        /// <exception cref="DataAccessFault"></exception>        
        /// <returns>Permission</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Permission GetPermission(int id);
        /// <summary>
        /// Gets a permission
        /// </summary>
        /// <param name="name">Permission name</param>
        /// <exception cref="SecurityFault">Not signed in as user</exception>
        /// <exception cref="DataAccessFault"></exception>        
        /// <returns>Permission</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Permission GetPermissionByName(string name);
        /// <summary>
        /// Updates a permission
        /// </summary>
        /// <param name="permission">Permission</param>
        /// <exception cref="SecurityFault">Not signed in as user</exception>        
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>Updated permission</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Permission UpdatePermission(Permission permission);
        /// <summary>
        /// Adds a permission to a role
        /// </summary>
        /// <param name="permissionId">Permission id</param>
        /// <param name="roleId">Role id</param>
        /// <exception cref="SecurityFault">Not signed in as user</exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <exception cref="DataAccessFault">
        /// <li> Permission with id not found
        /// <li> Role with id not found
        /// </exception>
        /// <returns>True if successful</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool AddPermissionToRole(int permissionId, int roleId);
        /// <summary>
        /// Remove a permission to a role
        /// </summary>
        /// <param name="permissionId">Permission id</param>
        /// <param name="roleId">Role id</param>
        /// <exception cref="SecurityFault">Not signed in as user</exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <exception cref="DataAccessFault">
        /// <li> Permission with id not found
        /// <li> Role with id not found
        /// </exception>
        /// <returns>True if successful</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool RemovePermissionFromRole(int permissionId, int roleId);

        /// <summary>
        /// Adds a Restricted Field Permission
        /// </summary>
        /// <param name="permission">RestrictedFieldPermission</param>
        /// <exception cref="SecurityFault">Not signed in as user</exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>Created RestrictedFieldPermission</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        RestrictedFieldPermission AddRestrictedFieldPermission(RestrictedFieldPermission permission);
        /// <summary>
        /// Deletes a Restricted Field Permission
        /// </summary>
        /// <param name="id">RestrictedFieldPermission id</param>
        /// <exception cref="SecurityFault">Not signed in as user</exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>True if successful</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteRestrictedFieldPermission(int id);
        /// <summary>
        /// Deletes a Restricted Field Permission by fieldTypeId
        /// </summary>
        /// <param name="fieldTypeId">fieldTypeId</param>
        /// <exception cref="SecurityFault">Not signed in as user</exception>
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>True if successful</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteRestrictedFieldPermissionByFieldTypeId(string fieldTypeId);
        /// <summary>
        /// Gets a Restricted Field Permission
        /// </summary>
        /// <param name="id">RestrictedFieldPermission id</param>
        /// <exception cref="SecurityFault">Not signed in as user</exception>
        /// <exception cref="DataAccessFault"></exception>        
        /// <returns>RestrictedFieldPermission</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        RestrictedFieldPermission GetRestrictedFieldPermission(int id);
        /// <summary>
        /// Get all Restricted Field Permissions
        /// </summary>
        /// <exception cref="SecurityFault">Not signed in as user</exception>        
        /// <exception cref="DataAccessFault"></exception>
        /// <returns>List with RestrictedFieldPermission</returns>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<RestrictedFieldPermission> GetAllRestrictedFieldPermissions();
    }
}

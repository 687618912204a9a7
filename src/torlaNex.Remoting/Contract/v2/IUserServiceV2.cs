/*
 * WCF service contract for administering users, roles, permissions and restricted-field
 * permissions, plus per-user string settings, REST API keys and tickets issued for a tenant and
 * username. Users come back either as User or as DtoUser, each with by-id, by-username and list
 * forms. Roles and permissions are addressed by int id or by name, while settings, roles and
 * permissions for a user go by username. Every operation declares SecurityFault; most also declare
 * DataAccessFault, and many that take inputs add ArgumentFault, so clients can catch these as
 * typed FaultException<T>.
 */
using System.Collections.Generic;
using System.ServiceModel;
using torlaNex.Remoting.Dto;
using torlaNex.Remoting.Faults;
using torlaNex.Remoting.Objects;
using torlaNex.Remoting.Security;

namespace torlaNex.Remoting.Contract.v2
{
    /// <summary>
    /// The namespace is part of the messages' XML names, so changing it breaks clients built
    /// against the current one.
    /// </summary>
    [ServiceContract(Namespace = "http://torlaNex.ServiceModel.UserV2")]
    public interface IUserServiceV2
    {
        // Users
        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        [FaultContract(typeof (DataAccessFault))]
        User GetUser(int id);

        /// <summary>
        /// Takes the same int id as GetUser but returns DtoUser instead of User.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        DtoUser GetDtoUser(int id);

        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        [FaultContract(typeof (DataAccessFault))]
        User GetUserByUsername(string username);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        DtoUser GetDtoUserByUsername(string username);
        
        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        [FaultContract(typeof (DataAccessFault))]
        List<User> GetAllUsers();

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<DtoUser> GetAllDtoUsers();

        /// <summary>
        /// Settings are string key/value pairs addressed by username and key; ArgumentFault is
        /// declared here, on the other setting writes and on GetUserSetting, but not on
        /// GetAllUserSettings.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool SetUserSetting(string username, string key, string value);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool DeleteUserSetting(string username, string key);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool DeleteAllUserSettings(string username);

        /// <summary>
        /// The dictionary goes over the wire through the data contract serializer as a list of
        /// key/value pairs.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Dictionary<string, string> GetAllUserSettings(string username);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        string GetUserSetting(string username, string key);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<Role> GetRolesForUser(string username);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<Permission> GetPermissionsForUser(string username);

        /// <summary>
        /// Returns the generated key as a string and declares only SecurityFault, so data access
        /// errors are not among this operation's typed faults.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        string GenerateUserRestApiKey(string username);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        void RemoveRestApiKeyByUsername(string username);

        /// <summary>
        /// Tenant comes first, then username; both are strings, so swapping them still compiles.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        AuthenticationTicket CreateAuthenticationTicketByUsername( string tenant, string username);

        /// <summary>
        /// Takes the whole list of SegmentRole entries for the user in a single call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        void UpdateUserSegmentRoles(string username, List<SegmentRole> segmentRoles);

        // Roles
        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        [FaultContract(typeof (ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        Role AddRole(Role role);

        /// <summary>
        /// Takes no argument and declares no ArgumentFault; DeleteAllPermissions is its counterpart
        /// for permissions.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteAllRoles();

        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        [FaultContract(typeof (DataAccessFault))]
        Role GetRole(int id);

        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        [FaultContract(typeof (DataAccessFault))]
        Role GetRoleByName(string name);

        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        [FaultContract(typeof (DataAccessFault))]
        List<Role> GetAllRoles();

        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        [FaultContract(typeof (ArgumentFault))]
        [FaultContract(typeof (DataAccessFault))]
        bool DeleteRole(int id);

        /// <summary>
        /// Returns a Role rather than void, as AddRole does, so the reply carries the role back to
        /// the caller.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        [FaultContract(typeof (ArgumentFault))]
        [FaultContract(typeof (DataAccessFault))]
        Role UpdateRole(Role role);

        /// <summary>
        /// Role id comes before user id here, while AddPermissionToRole and
        /// RemovePermissionFromRole put the permission id first; all are ints, so a swapped call
        /// compiles without warning.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        [FaultContract(typeof (DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool AddUserToRole(int roleId, int userId);

        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        [FaultContract(typeof (ArgumentFault))]
        [FaultContract(typeof (DataAccessFault))]
        bool RemoveUserFromRole(int roleId, int userId);

        // Permissions
        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        [FaultContract(typeof (DataAccessFault))]
        List<Permission> GetAllPermissions();

        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        [FaultContract(typeof (ArgumentFault))]
        [FaultContract(typeof (DataAccessFault))]
        Permission AddPermission(Permission permission);

        /// <summary>
        /// Unlike DeleteRole, this declares no ArgumentFault, so only security and data access
        /// faults are typed here.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        [FaultContract(typeof (DataAccessFault))]
        bool DeletePermission(int id);

        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        [FaultContract(typeof (DataAccessFault))]
        bool DeleteAllPermissions();
        
        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        [FaultContract(typeof (DataAccessFault))]
        Permission GetPermission(int id);

        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        [FaultContract(typeof (DataAccessFault))]
        Permission GetPermissionByName(string name);

        /// <summary>
        /// Unlike UpdateRole, this declares no ArgumentFault among its typed faults.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        [FaultContract(typeof (DataAccessFault))]
        Permission UpdatePermission(Permission permission);

        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        [FaultContract(typeof (ArgumentFault))]
        [FaultContract(typeof (DataAccessFault))]
        bool AddPermissionToRole(int permissionId, int roleId);

        [OperationContract]
        [FaultContract(typeof (SecurityFault))]
        [FaultContract(typeof (ArgumentFault))]
        [FaultContract(typeof (DataAccessFault))]
        bool RemovePermissionFromRole(int permissionId, int roleId);

        /// <summary>
        /// Restricted-field permissions are a set of their own beside Permission, with add, delete
        /// by id or by field type id, single get and list-all operations.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        RestrictedFieldPermission AddRestrictedFieldPermission(RestrictedFieldPermission permission);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteRestrictedFieldPermission(int id);


        /// <summary>
        /// Keyed by a string field type id rather than the int id taken by
        /// DeleteRestrictedFieldPermission.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteRestrictedFieldPermissionByFieldTypeId(string fieldTypeId);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        RestrictedFieldPermission GetRestrictedFieldPermission(int id);

        /// <summary>
        /// Returns every restricted-field permission in one list; this contract offers no paging.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<RestrictedFieldPermission> GetAllRestrictedFieldPermissions();
    }
}

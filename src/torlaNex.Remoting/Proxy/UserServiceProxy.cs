/*
 * Client-side WCF proxy for the user, role, permission and restricted-field-permission service.
 * Each method forwards its arguments unchanged to the ClientBase channel and returns the service
 * result as is. Its only added logic is turning SOAP faults into ordinary exceptions: a
 * SecurityFault becomes SecurityException, an ArgumentFault becomes ArgumentException, a
 * DataAccessFault becomes PersistanceException, and any other fault becomes a plain Exception
 * carrying just the fault message. Which typed faults are caught differs from method to method, so
 * a fault a method does not list falls through to the plain Exception branch.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;

using torlaNex.Remoting.Contract.v2;
using torlaNex.Remoting.Dto;
using torlaNex.Remoting.Exceptions;
using torlaNex.Remoting.Objects;
using torlaNex.Remoting.Security;

namespace torlaNex.Remoting.Proxy
{
	internal class UserServiceProxy : ClientBase<IUserServiceV2>, IUserServiceV2
	{
		/// <summary>
		/// Binding and address go straight to ClientBase, which builds the channel every method
		/// below uses; the proxy keeps no state of its own.
		/// </summary>
		internal UserServiceProxy(Binding binding, EndpointAddress remoteAddress)
			: base(binding, remoteAddress) { }

		/// <summary>
		/// GetUser shows the shape most methods share. The typed SecurityFault catch must come
		/// before the general FaultException catch, because FaultException&lt;T&gt; derives from
		/// FaultException and C# rejects a catch that an earlier one already covers.
		/// </summary>
		public User GetUser(Int32 id)
		{
			try
			{
				return Channel.GetUser(id);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				// Only the fault detail's Message travels on; the fault code and reason are not
				// carried into the SecurityException.
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				// The new Exception gets the fault text but no inner exception, so the original
				// FaultException and its stack do not reach callers. Transport errors and timeouts
				// are not FaultExceptions and pass out of this method uncaught.
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// Same forwarding and translation as GetUser, but the reply is the DtoUser type instead of
		/// User.
		/// </summary>
		public DtoUser GetDtoUser(Int32 id)
		{
			try
			{
				return Channel.GetDtoUser(id);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// The username string is forwarded as given, with no null or empty check in the proxy.
		/// </summary>
		public User GetUserByUsername(String username)
		{
			try
			{
				return Channel.GetUserByUsername(username);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		public DtoUser GetDtoUserByUsername(String username)
		{
			try
			{
				return Channel.GetDtoUserByUsername(username);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// Whatever list the service replies with, empty or null included, reaches the caller
		/// unchanged.
		/// </summary>
		public List<User> GetAllUsers()
		{
			try
			{
				return Channel.GetAllUsers();
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		public List<DtoUser> GetAllDtoUsers()
		{
			try
			{
				return Channel.GetAllDtoUsers();
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// Settings writes add an ArgumentFault catch, so callers get ArgumentException with the
		/// argument name the service reported instead of a plain Exception.
		/// </summary>
		public Boolean SetUserSetting(String username, String key, string value)
		{
			try
			{
				return Channel.SetUserSetting(username, key, value);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> f)
			{
				throw new SecurityException(f.Detail.Message);
			}
			catch (FaultException<torlaNex.Remoting.Faults.ArgumentFault> e)
			{
				// ArgumentException's second parameter is the parameter name, not an inner
				// exception; passing Detail.Argument there exposes it as ParamName.
				throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		public Boolean DeleteUserSetting(String username, String key)
		{
			try
			{
				return Channel.DeleteUserSetting(username, key);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> f)
			{
				throw new SecurityException(f.Detail.Message);
			}
			catch (FaultException<torlaNex.Remoting.Faults.ArgumentFault> e)
			{
				throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// The Boolean is the service's own answer, passed back without interpretation.
		/// </summary>
		public Boolean DeleteAllUserSettings(string username)
		{
			try
			{
				return Channel.DeleteAllUserSettings(username);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> f)
			{
				throw new SecurityException(f.Detail.Message);
			}
			catch (FaultException<torlaNex.Remoting.Faults.ArgumentFault> e)
			{
				throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// Unlike GetUserSetting, this read has no ArgumentFault catch, so an ArgumentFault here
		/// arrives as a plain Exception.
		/// </summary>
		public Dictionary<String, String> GetAllUserSettings(String username)
		{
			try
			{
				return Channel.GetAllUserSettings(username);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		public String GetUserSetting(String username, String key)
		{
			try
			{
				return Channel.GetUserSetting(username, key);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> f)
			{
				throw new SecurityException(f.Detail.Message);
			}
			catch (FaultException<torlaNex.Remoting.Faults.ArgumentFault> e)
			{
				throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// Roles and permissions for a user are looked up by username, while the role membership
		/// calls below take numeric ids.
		/// </summary>
		public List<Role> GetRolesForUser(String username)
		{
			try
			{
				return Channel.GetRolesForUser(username);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		public List<Permission> GetPermissionsForUser(String username)
		{
			try
			{
				return Channel.GetPermissionsForUser(username);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// The REST key and ticket methods catch only the general FaultException, so even a
		/// SecurityFault reaches the caller as a plain Exception holding the fault message.
		/// </summary>
		public string GenerateUserRestApiKey(string username)
		{
			try
			{
				// The key string is returned as the service sends it; the proxy does not keep a
				// copy.
				return Channel.GenerateUserRestApiKey(username);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		public void RemoveRestApiKeyByUsername(string username)
		{
			try
			{
				// Nothing is returned, so success shows only as the absence of an exception.
				Channel.RemoveRestApiKeyByUsername(username);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// Argument order is tenant then username, forwarded unchanged; both are strings, so
		/// swapping them still compiles.
		/// </summary>
		public AuthenticationTicket CreateAuthenticationTicketByUsername(string tenant, string username)
		{
			try
			{
				return Channel.CreateAuthenticationTicketByUsername(tenant, username);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// The only method that maps a DataAccessFault. It becomes PersistanceException built from
		/// the fault's Message and StackTrace, so the trace text from the fault detail reaches the
		/// caller.
		/// </summary>
		public void UpdateUserSegmentRoles(string username, List<SegmentRole> segmentRoles)
		{
			try
			{
				Channel.UpdateUserSegmentRoles(username, segmentRoles);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException<torlaNex.Remoting.Faults.DataAccessFault> e)
			{
				throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// The returned Role is the deserialized service reply, a separate object from the role
		/// passed in.
		/// </summary>
		public Role AddRole(Role role)
		{
			try
			{
				return Channel.AddRole(role);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> f)
			{
				throw new SecurityException(f.Detail.Message);
			}
			catch (FaultException<torlaNex.Remoting.Faults.ArgumentFault> e)
			{
				throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// Takes no arguments and maps SecurityFault only; any other fault, ArgumentFault included,
		/// becomes a plain Exception.
		/// </summary>
		public Boolean DeleteAllRoles()
		{
			try
			{
				return Channel.DeleteAllRoles();
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		public Role GetRole(Int32 id)
		{
			try
			{
				// The id is sent as given; the proxy makes no range check for zero or negative
				// values.
				return Channel.GetRole(id);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		public Role GetRoleByName(String name)
		{
			try
			{
				return Channel.GetRoleByName(name);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		public List<Role> GetAllRoles()
		{
			try
			{
				return Channel.GetAllRoles();
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// Here ArgumentFault is caught before SecurityFault. The order between these two typed
		/// catches does not matter, as neither fault type derives from the other.
		/// </summary>
		public Boolean DeleteRole(Int32 id)
		{
			try
			{
				return Channel.DeleteRole(id);
			}
			catch (FaultException<torlaNex.Remoting.Faults.ArgumentFault> e)
			{
				throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		public Role UpdateRole(Role role)
		{
			try
			{
				return Channel.UpdateRole(role);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> f)
			{
				throw new SecurityException(f.Detail.Message);
			}
			catch (FaultException<torlaNex.Remoting.Faults.ArgumentFault> e)
			{
				throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// Parameters are roleId then userId; both are Int32, so swapped ids compile and are
		/// forwarded as given.
		/// </summary>
		public Boolean AddUserToRole(Int32 roleId, Int32 userId)
		{
			try
			{
				return Channel.AddUserToRole(roleId, userId);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> f)
			{
				throw new SecurityException(f.Detail.Message);
			}
			catch (FaultException<torlaNex.Remoting.Faults.ArgumentFault> e)
			{
				throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		public Boolean RemoveUserFromRole(Int32 roleId, Int32 userId)
		{
			try
			{
				return Channel.RemoveUserFromRole(roleId, userId);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> f)
			{
				throw new SecurityException(f.Detail.Message);
			}
			catch (FaultException<torlaNex.Remoting.Faults.ArgumentFault> e)
			{
				throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		public List<Permission> GetAllPermissions()
		{
			try
			{
				return Channel.GetAllPermissions();
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		public Permission AddPermission(Permission permission)
		{
			try
			{
				return Channel.AddPermission(permission);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> f)
			{
				throw new SecurityException(f.Detail.Message);
			}
			catch (FaultException<torlaNex.Remoting.Faults.ArgumentFault> e)
			{
				throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// DeletePermission has no ArgumentFault catch, unlike DeleteRole, so the same fault type
		/// yields ArgumentException from one and a plain Exception from the other.
		/// </summary>
		public Boolean DeletePermission(Int32 id)
		{
			try
			{
				return Channel.DeletePermission(id);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		public Boolean DeleteAllPermissions()
		{
			try
			{
				return Channel.DeleteAllPermissions();
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		public Permission GetPermission(Int32 id)
		{
			try
			{
				return Channel.GetPermission(id);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// The name is forwarded as given; what comes back for an unknown name is decided by the
		/// service.
		/// </summary>
		public Permission GetPermissionByName(String name)
		{
			try
			{
				return Channel.GetPermissionByName(name);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// Unlike UpdateRole, UpdatePermission maps only SecurityFault.
		/// </summary>
		public Permission UpdatePermission(Permission permission)
		{
			try
			{
				return Channel.UpdatePermission(permission);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// Order here is permissionId then roleId, so roleId is the second argument, not the first
		/// as in AddUserToRole.
		/// </summary>
		public Boolean AddPermissionToRole(Int32 permissionId, Int32 roleId)
		{
			try
			{
				return Channel.AddPermissionToRole(permissionId, roleId);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> f)
			{
				throw new SecurityException(f.Detail.Message);
			}
			catch (FaultException<torlaNex.Remoting.Faults.ArgumentFault> e)
			{
				throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		public Boolean RemovePermissionFromRole(Int32 permissionId, Int32 roleId)
		{
			try
			{
				return Channel.RemovePermissionFromRole(permissionId, roleId);
			}
			catch (FaultException<torlaNex.Remoting.Faults.ArgumentFault> e)
			{
				throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// Restricted field permissions follow the permission pattern: adding also maps
		/// ArgumentFault, while the delete and read calls below map only SecurityFault.
		/// </summary>
		public RestrictedFieldPermission AddRestrictedFieldPermission(RestrictedFieldPermission permission)
		{
			try
			{
				return Channel.AddRestrictedFieldPermission(permission);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> f)
			{
				throw new SecurityException(f.Detail.Message);
			}
			catch (FaultException<torlaNex.Remoting.Faults.ArgumentFault> e)
			{
				throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		public Boolean DeleteRestrictedFieldPermission(Int32 id)
		{
			try
			{
				return Channel.DeleteRestrictedFieldPermission(id);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// Deletes by a string field type id rather than the numeric id
		/// DeleteRestrictedFieldPermission takes; the string is forwarded without checks.
		/// </summary>
		public Boolean DeleteRestrictedFieldPermissionByFieldTypeId(string fieldTypeId)
		{
			try
			{
				return Channel.DeleteRestrictedFieldPermissionByFieldTypeId(fieldTypeId);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		public RestrictedFieldPermission GetRestrictedFieldPermission(Int32 id)
		{
			try
			{
				return Channel.GetRestrictedFieldPermission(id);
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}

		public List<RestrictedFieldPermission> GetAllRestrictedFieldPermissions()
		{
			try
			{
				return Channel.GetAllRestrictedFieldPermissions();
			}
			catch (FaultException<torlaNex.Remoting.Faults.SecurityFault> e)
			{
				throw new SecurityException(e.Detail.Message);
			}
			catch (FaultException e)
			{
				throw new Exception(e.Message);
			}
		}
	}
}

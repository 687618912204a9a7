using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Dto
{
	/// <summary>
	/// Data Transfer Type that holds information about a User or Service Account 
	/// in torlaNex PIM.
	/// </summary>
	[DataContract]
	[Serializable]
	public class DtoUser
	{
		/// <summary>
		/// Gets or sets the unque Id for this User.
		/// </summary>
		[DataMember]
		public int Id { get; set; }

		/// <summary>
		/// Gets or sets the username for this User.
		/// </summary>
		[DataMember]
		public string Username { get; set; }

		/// <summary>
		/// Gets or Sets the first name of this User.
		/// </summary>
		[DataMember]
		public string FirstName { get; set; }

		/// <summary>
		/// Gets or Sets the last name for this User.
		/// </summary>
		[DataMember]
		public string LastName { get; set; }

		/// <summary>
		/// Gets or Sets the email desired for this User.
		/// </summary>
		[DataMember]
		public string Email { get; set; }

		/// <summary>
		/// Gets or Sets the AuthenticationType for this User, Ex mixed, ldap etc.
		/// </summary>
		[DataMember]
		public string AuthenticationType { get; set; }

		/// <summary>
		/// Gets or Sets a list of all Misc Settings belonging to the User.
		/// </summary>
		[DataMember]
		public Dictionary<string, string> Settings { get; set; }

		/// <summary>
		/// Gets or Sets a list of all Permissions for this User.
		/// </summary>
		[DataMember]
		public IEnumerable<DtoPermission> Permissions { get; set; }

		/// <summary>
		/// Gets or Sets a list of all Restricted Field Permissions for this User.
		/// </summary>
		[DataMember]
		public IEnumerable<DtoRestrictedFieldPermission> RestrictedFieldPermissions { get; set; }

		/// <summary>
		/// Gets or Sets a list of all Role for this User.
		/// </summary>
		[DataMember]
		public IEnumerable<DtoRole> Roles { get; set; }

		/// <summary>
		/// Gets or Sets the Locale that this user's client will be shown in.
		/// </summary>
		[DataMember]
		public string CultureInfo { get; set; }

		/// <summary>
		/// Gets or Sets the unique ID for this users Rest API.
		/// </summary>
		[DataMember]
		public string RestApiKey { get; set; }

		/// <summary>
		/// Gets or Sets the Global ID for this User.
		/// </summary>
		[DataMember]
		public Guid GlobalId { get; set; }

		/// <summary>
		/// Gets or Sets a list of Segment Roles.
		/// </summary>
		[DataMember]
		public IEnumerable<DtoSegmentRole> SegmentRoles { get; set; }
	}

	/// <summary>
	/// Extension class for Mapping between User and DtoUser
	/// </summary>
	public static class DtoUserExtensions
	{
		/// <summary>
		/// Map a Remoting DtoUser to a User object.
		/// </summary>
		public static Objects.User MapToUser(this DtoUser dtoUser)
		{
			if (dtoUser == null)
			{
				return null;
			}

			// A blank or whitespace culture maps to null; any other name is handed to the
			// CultureInfo constructor, which throws on a name it does not know.
			var ci = string.IsNullOrWhiteSpace(dtoUser.CultureInfo) ? null : new System.Globalization.CultureInfo(dtoUser.CultureInfo);
			// Settings is passed by reference, not copied, so both objects share the same
			// dictionary.
			return new Objects.User
			{
				Id = dtoUser.Id,
				Username = dtoUser.Username,
				FirstName = dtoUser.FirstName,
				LastName = dtoUser.LastName,
				Email = dtoUser.Email,
				AuthenticationType = dtoUser.AuthenticationType,
				Settings = dtoUser.Settings,
				Permissions = dtoUser.Permissions?.Select(p => p.MapToPermission()).ToList(),
				RestrictedFieldPermissions = dtoUser.RestrictedFieldPermissions?.Select(rfp => rfp.MapToRestrictedFieldPermission()).ToList(),
				Roles = dtoUser.Roles?.Select(r => r.MapToRole()).ToList(),
				CultureInfo = ci,
				RestAPIkey = dtoUser.RestApiKey,
				GlobalId = dtoUser.GlobalId,
				SegmentRoles = dtoUser.SegmentRoles?.Select(sr => sr.MapToSegmentRole()).ToList()
			};
		}

		/// <summary>
		/// Map a User object to a Remoting DtoUser
		/// </summary>
		public static DtoUser MapToDtoUser(this Objects.User user)
		{
			if (user != null)
			{
				// CultureInfo travels as its Name, so mapping back with MapToUser rebuilds it from
				// that name; a culture with an empty name comes back as null.
				return new DtoUser
				{
					Id = user.Id,
					Username = user.Username,
					FirstName = user.FirstName,
					LastName = user.LastName,
					Email = user.Email,
					AuthenticationType = user.AuthenticationType,
					Settings = user.Settings,
					Permissions = user.Permissions?.Select(p => p.MapToDtoPermission()).ToList(),
					RestrictedFieldPermissions = user.RestrictedFieldPermissions?.Select(rfp => rfp.MapToDtoRestrictedFieldPermission()).ToList(),
					Roles = user.Roles?.Select(r => r.MapToDtoRole()).ToList(),
					CultureInfo = user.CultureInfo?.Name,
					RestApiKey = user.RestAPIkey,
					GlobalId = user.GlobalId,
					SegmentRoles = user.SegmentRoles?.Select(sr => sr.MapToDtoSegmentRole()).ToList()
				};
			}

			return null;
		}

		/// <summary>
		/// Map a Remoting DtoRole to a Role object.
		/// </summary>
		public static Objects.Role MapToRole(this DtoRole dtoRole)
		{
			if (dtoRole != null)
			{
				// A null Permissions list stays null, although a new DtoRole would start with an
				// empty list.
				return new Objects.Role
				{
					Id = dtoRole.Id,
					Name = dtoRole.Name,
					Description = dtoRole.Description,
					Permissions = dtoRole.Permissions?.Select(p=>p.MapToPermission()).ToList()
				};	
			}

			return null;
		}

		/// <summary>
		/// Map a Role object to a Remoting DtoRole
		/// </summary>
		/// <param name="role"></param>
		/// <returns></returns>
		public static DtoRole MapToDtoRole(this Objects.Role role)
		{
			if (role != null)
			{
				return new DtoRole
				{
					Id = role.Id,
					Name = role.Name,
					Description = role.Description,
					Permissions = role.Permissions?.Select(p => p.MapToDtoPermission()).ToList()
				};	
			}

			return null;
		}

		/// <summary>
		/// Map a Remoting DtoSegmentRole to a SegmentRole object.
		/// </summary>
		/// <param name="dtoSegmentRole"></param>
		/// <returns></returns>
		public static Objects.SegmentRole MapToSegmentRole(this DtoSegmentRole dtoSegmentRole)
		{
			if (dtoSegmentRole != null)
			{
				// The role is built inline here rather than through MapToRole, so it has to be
				// kept in step with that method by hand. A null Role or Segment maps to null.
				return new Objects.SegmentRole
				{
					Role = dtoSegmentRole.Role == null ? null : new Objects.Role
					{
						Id = dtoSegmentRole.Role.Id,
						Name = dtoSegmentRole.Role.Name,
						Description = dtoSegmentRole.Role.Description,
						Permissions = dtoSegmentRole.Role.Permissions?.Select(p => p.MapToPermission()).ToList()
					},
					Segment = dtoSegmentRole.Segment == null ? null : new Objects.Segment
					{
						Id = dtoSegmentRole.Segment.Id,
						Name = dtoSegmentRole.Segment.Name,
						Description = dtoSegmentRole.Segment.Description,
					},
				};
			}

			return null;
		}

		/// <summary>
		/// Map a SegmentRole object to a Remoting DtoSegmentRole
		/// </summary>
		/// <param name="segmentRole"></param>
		/// <returns></returns>
		public static DtoSegmentRole MapToDtoSegmentRole(this Objects.SegmentRole segmentRole)
		{
			if (segmentRole != null)
			{
				// Like MapToSegmentRole, this copies the role inline and maps a null Role or Segment
				// to null.
				return new DtoSegmentRole
				{
					Role = segmentRole.Role == null ? null : new DtoRole
					{
						Id = segmentRole.Role.Id,
						Name = segmentRole.Role.Name,
						Description = segmentRole.Role.Description,
						Permissions = segmentRole.Role.Permissions?.Select(p => p.MapToDtoPermission()).ToList()
					},
					Segment = segmentRole.Segment == null ? null : new DtoSegment
					{
						Id = segmentRole.Segment.Id,
						Name = segmentRole.Segment.Name,
						Description = segmentRole.Segment.Description
					}
				};
			}

			return null;
		}

		/// <summary>
		/// Map a Remoting DtoPermission to a Permission object. 
		/// </summary>
		public static Objects.Permission MapToPermission(this DtoPermission dtoPermission)
		{
			if (dtoPermission != null)
			{
				return new Objects.Permission
				{
					Id = dtoPermission.Id,
					Name = dtoPermission.Name,
					Description = dtoPermission.Description
				};
			}

			return null;
		}

		/// <summary>
		/// Map a Permission object to a Remoting DtoPermission
		/// </summary>
		/// <param name="permission"></param>
		/// <returns></returns>
		public static DtoPermission MapToDtoPermission(this Objects.Permission permission)
		{
			if (permission != null)
			{
				return new DtoPermission
				{
					Id = permission.Id,
					Name = permission.Name,
					Description = permission.Description
				};
			}

			return null;
		}

		/// <summary>
		/// Map a Remoting DtoRestrictedFieldPermission to a RestrictedFieldPermission object. 
		/// </summary>
		public static Objects.RestrictedFieldPermission MapToRestrictedFieldPermission(this DtoRestrictedFieldPermission dtoRestrictedFieldPermission)
		{
			if (dtoRestrictedFieldPermission != null)
			{
				return new Objects.RestrictedFieldPermission
				{
					Id = dtoRestrictedFieldPermission.Id,
					EntityTypeId = dtoRestrictedFieldPermission.EntityTypeId,
					FieldTypeId = dtoRestrictedFieldPermission.FieldTypeId,
					CategoryId = dtoRestrictedFieldPermission.CategoryId,
					RestrictionType = dtoRestrictedFieldPermission.RestrictionType,
					RoleId = dtoRestrictedFieldPermission.RoleId
				};
			}

			return null;
		}

		/// <summary>
		/// Map a RestrictedFieldPermission object to a Remoting DtoRestrictedFieldPermission
		/// </summary>
		/// <param name="restrictedFieldPermission"></param>
		/// <returns></returns>
		public static DtoRestrictedFieldPermission MapToDtoRestrictedFieldPermission(this Objects.RestrictedFieldPermission restrictedFieldPermission)
		{
			if (restrictedFieldPermission != null)
			{
				return new DtoRestrictedFieldPermission
				{
					Id = restrictedFieldPermission.Id,
					EntityTypeId = restrictedFieldPermission.EntityTypeId,
					FieldTypeId = restrictedFieldPermission.FieldTypeId,
					CategoryId = restrictedFieldPermission.CategoryId,
					RestrictionType = restrictedFieldPermission.RestrictionType,
					RoleId = restrictedFieldPermission.RoleId
				};
			}

			return null;
		}
	}
}

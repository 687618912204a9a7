/*
 * Data-contract model of a user, holding global permissions and roles plus per-segment role
 * assignments in SegmentRoles. The segment helpers filter SegmentRoles by segment or role id and
 * remove duplicates with Distinct. The HasPermission overloads answer access checks by id or name,
 * with or without a segment. Administrator status comes only from a role named Administrator in
 * Roles.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace torlaNex.Remoting.Objects
{
    [DataContract]
    public class User
    {
        private const string ADMINISTRATOR = "Administrator";

        /// <summary>
        /// All four collections start empty, so the lookups below can call Exists and Select on
        /// them directly. RestrictedFieldPermissions is left null.
        /// </summary>
        public User()
        {
            Permissions = new List<Permission>();
            Roles = new List<Role>();
            Settings = new Dictionary<string, string>();
            SegmentRoles = new List<SegmentRole>();
        }

        [DataMember]
        public int Id { get; set; }

        private string username { get; set; }

        /// <summary>
        /// Stored and returned lower-cased with the current culture, so setting "JDoe" reads back
        /// as "jdoe"; null stays null.
        /// </summary>
        [DataMember]
        public string Username
        {
            get => username?.ToLower();
            set => username = value?.ToLower();
        }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        private string email { get; set; }

        /// <summary>
        /// Same lower-casing as Username, applied on both set and get.
        /// </summary>
        [DataMember]
        public string Email
        {
            get => email?.ToLower();
            set => email = value?.ToLower();
        }

        [DataMember]
        public string AuthenticationType { get; set; }

        [DataMember]
        public Dictionary<string, string> Settings { get; set; }

        [DataMember]
        public List<Permission> Permissions { get; set; }

        [DataMember]
        public List<RestrictedFieldPermission> RestrictedFieldPermissions { get; set; }

        [DataMember]
        public List<Role> Roles { get; set; }

        [DataMember]
        public CultureInfo CultureInfo { get; set; }

        [DataMember]
        public string RestAPIkey { get; set; }

        [DataMember]
        public Guid GlobalId { get; set; }

        [DataMember]
        public List<SegmentRole> SegmentRoles { get; set; }

        /// <summary>
        /// Distinct segments across all segment-role pairs, compared by the Segment type's own
        /// equality. The list is empty when SegmentRoles is null.
        /// </summary>
        public List<Segment> GetSegments()
        {
            List<Segment> result = new List<Segment>();
            if (this.SegmentRoles != null)
            {
                result.AddRange(this.SegmentRoles.Select(s => s.Segment).Distinct());
            }

            return result;
        }

        public List<Role> GetRolesForSegmentId(int segmentId)
        {
            List<Role> result = new List<Role>();
            if (this.SegmentRoles != null)
            {
                result.AddRange(this.SegmentRoles.Where(s => s.Segment.Id == segmentId).Select(r => r.Role).Distinct());
            }

            return result;
        }

        public List<Segment> GetSegmentsForRoleId(int roleId)
        {
            List<Segment> result = new List<Segment>();
            if (this.SegmentRoles != null)
            {
                result.AddRange(this.SegmentRoles.Where(s => s.Role.Id == roleId).Select(s => s.Segment).Distinct());
            }

            return result;
        }

        /// <summary>
        /// Gathers the permissions of every role the user holds in that segment and removes
        /// duplicates. A segment with no roles gives an empty list. Global Permissions are not
        /// consulted.
        /// </summary>
        public List<Permission> GetPermissionsForSegmentId(int segmentId)
        {
            List<Permission> result = new List<Permission>();
            List<Role> roles = this.GetRolesForSegmentId(segmentId);
            result.AddRange(roles?.SelectMany(x => x.Permissions).Distinct());
            return result;
        }

        /// <summary>
        /// Compares each role name exactly and case-sensitively with "Administrator".
        /// </summary>
        public bool IsAdministrator => this.Roles.Exists(r => r.Name == ADMINISTRATOR);

        /// <summary>
        /// A one-argument call binds to this overload rather than the one with an optional
        /// segmentId, under C# overload rules.
        /// </summary>
        public bool HasPermission(int id)
        {
            return this.IsAdministrator || this.Permissions.Exists(p => p.Id == id);
        }

        /// <summary>
        /// With a segment, only roles held in that segment are searched and administrator status is
        /// not checked. Without one, it behaves like HasPermission(int).
        /// </summary>
        public bool HasPermission(int id, int? segmentId = null)
        {
            if (segmentId.HasValue)
            {
                return this.SegmentRoles.Exists(s => s.Segment.Id == segmentId &&
                                               s.Role.Permissions.Exists(p => p.Id == id));

            }
            else
            {
                return this.IsAdministrator || this.Permissions.Exists(p => p.Id == id);
            }
        }

        public bool HasPermission(string permissionName)
        {
            // A blank name is denied here, as in the two-argument overload.
            if (string.IsNullOrWhiteSpace(permissionName))
            {
                return false;
            }

            // Like the overloads, this one lets administrators pass.
            return this.IsAdministrator || this.Permissions.Exists(p => p.Name == permissionName);
        }

        /// <summary>
        /// Administrators pass before the segment is looked at. Otherwise a segment limits the
        /// search to roles held there, and with no segment the global Permissions are searched by
        /// exact name.
        /// </summary>
        public bool HasPermission(string permissionName, int? segmentId = null)
        {
            if (string.IsNullOrWhiteSpace(permissionName))
            {
                return false;
            }

            if (this.IsAdministrator)
            {
                return true;
            }

            if (segmentId.HasValue)
            {
                return this.SegmentRoles.Exists(s => s.Segment.Id == segmentId && s.Role.Permissions.Exists(p => p.Name == permissionName));
            }
            else
            {
                return this.Permissions.Exists(p => p.Name == permissionName);
            }
        }

        /// <summary>
        /// Returns the lower-cased username, or the type name when it is blank.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrWhiteSpace(this.Username))
            {
                return base.ToString();
            }

            return this.Username;
        }
    }
}

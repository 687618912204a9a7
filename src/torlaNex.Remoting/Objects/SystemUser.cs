/*
 * Builds a User that carries the given REST key and an Administrator role, so IsAdministrator is
 * true for it.
 */
namespace torlaNex.Remoting.Objects
{
    public class SystemUser : User
    {
        public SystemUser(string restAPIkey)
        {
            this.RestAPIkey = restAPIkey;
            FirstName = "torlaNexSystem";
            var role = new Role(){ Id = 1, Description = "Has full access to the system", Name = "Administrator" };
            this.Roles.Add(role);
        }
    }
}

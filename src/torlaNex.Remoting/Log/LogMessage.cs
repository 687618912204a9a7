/*
 * Holds the fields of one log entry as settable strings. ToString returns Message when it is
 * neither null nor empty.
 */
namespace torlaNex.Remoting.Log
{
    public class LogMessage
    {
        public string Message { get; set; }
        public string LogLevel { get; set; }
        public string Username { get; set; }
        public string Tenant { get; set; }
        public string ErrorMessage { get; set; }
        public string ServerName { get; set; }
        public string Module { get; set; }


        public override string ToString()
        {
            if (!string.IsNullOrEmpty(this.Message))
                return this.Message;


            // Falls back to object.ToString, which yields the type name.
            return base.ToString();
        }
    }
}

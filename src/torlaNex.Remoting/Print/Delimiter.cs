using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{
    /// <summary>
    /// Delimiter of an attribute mapping; its members are not used here.
    /// </summary>
    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class Delimiter
    {
    }
}

using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{
    /// <summary>
    /// Field value mapping of an attribute set implementation; its members are not used here.
    /// </summary>
    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class FieldValueMapping
    {
    }
}

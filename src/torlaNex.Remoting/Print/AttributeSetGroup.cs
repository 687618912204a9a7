using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{
    /// <summary>
    /// Group that an attribute set chain belongs to; its members are not used here.
    /// </summary>
    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class AttributeSetGroup
    {
    }
}

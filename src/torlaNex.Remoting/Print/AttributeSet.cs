using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{
    /// <summary>
    /// Attribute set that print attributes are read through; its members are not used here.
    /// </summary>
    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class AttributeSet
    {
    }
}

using System.Runtime.Serialization;

namespace torlaNex.Remoting.Print
{
    /// <summary>
    /// Text variable that translations belong to; its members are not used here.
    /// </summary>
    [DataContract(Namespace = "torlaNex.ServiceModel.CCR")]
    public class TextVariable
    {
    }
}

/*
 * Wrapped request for getAttributeSetImpl whose body carries an AttributeSet, an Edition and an
 * Article at Orders 0, 1 and 2. The three-argument constructor takes them in that order, and the
 * parameterless one leaves all three null.
 */
using System.ServiceModel;
using torlaNex.Remoting.Print;

namespace torlaNex.Remoting.Contract.v2
{
  [MessageContract(WrapperName = "getAttributeSetImpl", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
  public class getAttributeSetImplRequest
  {
    [MessageBodyMember(Order = 0, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public AttributeSet attributeSet;
    [MessageBodyMember(Order = 1, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public Edition edition;
    [MessageBodyMember(Order = 2, Namespace = "torlaNex.ServiceModel.CCRV2")]
    public Article article;

    public getAttributeSetImplRequest()
    {
    }

    public getAttributeSetImplRequest(
      AttributeSet attributeSet,
      Edition edition,
      Article article)
    {
      this.attributeSet = attributeSet;
      this.edition = edition;
      this.article = article;
    }
  }
}

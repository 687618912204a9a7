/*
 * Provides a second version of the getAttributes and getAttribute message shapes, with the first
 * contract's pattern but the torlaNex.ServiceModel.CCRV2 namespace on both wrappers and members.
 * Because the namespace differs, a V2 message and a first-version message with the same wrapper
 * name are different XML elements and cannot stand in for each other. The batch request sends many
 * articles at once and receives an Article array back in getAttributesResponse.
 */
using torlaNex.Remoting.Print;
using System.ServiceModel;

namespace torlaNex.Remoting.Contract.v2
{
    /// <summary>
    /// Batch form: one edition, one attribute set and one set of flags apply to an array of
    /// articles, written as eight members at Order 0 to 7.
    /// </summary>
    [MessageContract(WrapperName = "getAttributes", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
    public class getAttributesRequest
    {
        public getAttributesRequest()
        {
        }

        /// <summary>
        /// Sets five of the eight members; isHighRes, articleIdAndResourceFileId and
        /// onlyAttributeData stay null, null and false until assigned.
        /// </summary>
        public getAttributesRequest(Article[] articles, long editionId, AttributeSet attrSet, bool preview, bool applyFormatters)
        {
            this.articles = articles;
            this.editionId = editionId;
            this.attrSet = attrSet;
            this.preview = preview;
            this.applyFormatters = applyFormatters;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCRV2", Order = 0)]
        public Article[] articles;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCRV2", Order = 1)]
        public long editionId;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCRV2", Order = 2)]
        public AttributeSet attrSet;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCRV2", Order = 3)]
        public bool preview;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCRV2", Order = 4)]
        public bool applyFormatters;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCRV2", Order = 5)]
        public bool? isHighRes;

        /// <summary>
        /// The initializer matches the default. No constructor sets the field, so a request carries
        /// entries only when it is assigned after construction.
        /// </summary>
        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCRV2", Order = 6)]
        public ArticleIdResourceFileId[] articleIdAndResourceFileId = null;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCRV2", Order = 7)]
        public bool onlyAttributeData = false;
    }

    [MessageContract(WrapperName = "getAttributesResponse", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
    public class getAttributesResponse
    {
        public getAttributesResponse()
        {
        }

        /// <summary>
        /// Stores the caller's Article array reference as the single body member.
        /// </summary>
        public getAttributesResponse(Article[] getAttributesReturn)
        {
            this.getAttributesReturn = getAttributesReturn;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCRV2", Order = 0)]
        public Article[] getAttributesReturn;
    }

    /// <summary>
    /// Has the same eleven members, order and constructor as the first-version getAttributeRequest,
    /// differing only in namespace, so a change to one class must be mirrored in the other for the
    /// two versions to stay equivalent.
    /// </summary>
    [MessageContract(WrapperName = "getAttribute", WrapperNamespace = "torlaNex.ServiceModel.CCRV2", IsWrapped = true)]
    public class getAttributeRequest
    {
        public getAttributeRequest()
        {
        }

        /// <summary>
        /// Like the first version, leaves isHighRes, resourceType and onlyAttributeData at null,
        /// null and false, and writes resourceFileId at Order 9 even though it is the last
        /// argument.
        /// </summary>
        public getAttributeRequest(Article article, long editionId, AttributeSet attrSet, string attributeIdentifier, string attributeValueIdentifier, bool preview, bool applyFormatters, int resourceFileId)
        {
            this.article = article;
            this.editionId = editionId;
            this.attrSet = attrSet;
            this.attributeIdentifier = attributeIdentifier;
            this.attributeValueIdentifier = attributeValueIdentifier;
            this.preview = preview;
            this.applyFormatters = applyFormatters;
            this.resourceFileId = resourceFileId;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCRV2", Order = 0)]
        public Article article;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCRV2", Order = 1)]
        public long editionId;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCRV2", Order = 2)]
        public AttributeSet attrSet;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCRV2", Order = 3)]
        public string attributeIdentifier;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCRV2", Order = 4)]
        public string attributeValueIdentifier;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCRV2", Order = 5)]
        public bool preview;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCRV2", Order = 6)]
        public bool applyFormatters;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCRV2", Order = 7)]
        public bool? isHighRes;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCRV2", Order = 8)]
        public string resourceType;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCRV2", Order = 9)]
        public int resourceFileId;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCRV2", Order = 10)]
        public bool onlyAttributeData = false;
    }
}

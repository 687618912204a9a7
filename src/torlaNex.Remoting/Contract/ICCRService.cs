/*
 * Declares a WCF service contract in which each operation is bound to a fixed SOAP action string
 * and serialized with XmlSerializer. Every operation but one takes a single request object and
 * returns a single response object. A channel built from this interface sends the Action as the
 * SOAP action header and expects the reply to carry the matching ReplyAction. Both strings must
 * therefore equal what the remote endpoint uses, character for character.
 */
using System.ServiceModel;

namespace torlaNex.Remoting.Contract
{
    /// <summary>
    /// ConfigurationName is the name a client endpoint's contract setting in configuration must use
    /// to bind to this interface, here "torlanex" rather than the interface name; Namespace sets
    /// the XML namespace used for the contract's metadata and messages.
    /// </summary>
    [ServiceContractAttribute(ConfigurationName = "torlanex", Namespace = "torlaNex.ServiceModel.CCR")]
    public interface ICCRService
    {
        /// <summary>
        /// XmlSerializerFormat makes WCF use XmlSerializer instead of DataContractSerializer for
        /// this operation, so the public members and Xml attributes of the request and response
        /// classes set the shape of the XML body.
        /// </summary>
        [OperationContractAttribute(Action = "getArticle", ReplyAction = "getArticleResponse")]
        [XmlSerializerFormatAttribute]
        getArticleResponse getArticle(getArticleRequest request);

        [OperationContractAttribute(Action = "getAttribute", ReplyAction = "getAttributeResponse")]
        [XmlSerializerFormatAttribute]
        getAttributeResponse getAttribute(getAttributeRequest request);

        [OperationContractAttribute(Action = "getAttributes", ReplyAction = "getAttributesResponse")]
        [XmlSerializerFormatAttribute]
        getAttributesResponse getAttributes(getAttributesRequest request);

        [OperationContractAttribute(Action = "getAttributeSetImpl", ReplyAction = "getAttributeSetImplResponse")]
        [XmlSerializerFormatAttribute]
        getAttributeSetImplResponse getAttributeSetImpl(getAttributeSetImplRequest request);

        [OperationContractAttribute(Action = "getAllEditions", ReplyAction = "getAllEditionsResponse")]
        [XmlSerializerFormatAttribute]
        getAllEditionsResponse getAllEditions(getAllEditionsRequest request);

        [OperationContractAttribute(Action = "getArticles", ReplyAction = "getArticlesResponse")]
        [XmlSerializerFormatAttribute]
        getArticlesResponse getArticles(getArticlesRequest request);

        /// <summary>
        /// The Action starts with an uppercase "S" while the method name and ReplyAction start
        /// lowercase; action matching is an exact string comparison, so changing either casing
        /// breaks dispatch against the server.
        /// </summary>
        [OperationContractAttribute(Action = "SearchSection", ReplyAction = "searchSectionResponse")]
        [XmlSerializerFormatAttribute]
        searchSectionResponse searchSection(searchSectionRequest request);

        /// <summary>
        /// The Action "GetSections" is uppercase, unlike getSections and "getSectionsResponse", and
        /// it must stay exactly as the endpoint expects.
        /// </summary>
        [OperationContractAttribute(Action = "GetSections", ReplyAction = "getSectionsResponse")]
        [XmlSerializerFormatAttribute]
        getSectionsResponse getSections(getSectionsRequest request);

        [OperationContractAttribute(Action = "getDocumentEditions", ReplyAction = "getDocumentEditionsResponse")]
        [XmlSerializerFormatAttribute]
        getDocumentEditionsResponse getDocumentEditions(getDocumentEditionsRequest request);

        [OperationContractAttribute(Action = "updateLocalEditions", ReplyAction = "updateLocalEditionsResponse")]
        [XmlSerializerFormatAttribute]
        updateLocalEditionsResponse updateLocalEditions(updateLocalEditionsRequest request);

        [OperationContractAttribute(Action = "getAllAttributeSets", ReplyAction = "getAllAttributeSetsResponse")]
        [XmlSerializerFormatAttribute]
        getAllAttributeSetsResponse getAllAttributeSets(getAllAttributeSetsRequest request);

        [OperationContractAttribute(Action = "searchArticles", ReplyAction = "searchArticlesResponse")]
        [XmlSerializerFormatAttribute]
        searchArticlesResponse searchArticles(searchArticlesRequest request);

        [OperationContractAttribute(Action = "getAllObjectTemplates", ReplyAction = "getAllObjectTemplatesResponse")]
        [XmlSerializerFormatAttribute]
        getAllObjectTemplatesResponse getAllObjectTemplates(getAllObjectTemplatesRequest request);

        [OperationContractAttribute(Action = "getObjectTemplate", ReplyAction = "getObjectTemplateResponse")]
        [XmlSerializerFormatAttribute]
        getObjectTemplateResponse getObjectTemplate(getObjectTemplateRequest request);

        [OperationContractAttribute(Action = "getPublicationStructure", ReplyAction = "getPublicationStructureResponse")]
        [XmlSerializerFormatAttribute]
        getPublicationStructureResponse getPublicationStructure(getPublicationStructureRequest request);

        [OperationContractAttribute(Action = "getResourceFromFileId", ReplyAction = "getResourceFromFileIdResponse")]
        [XmlSerializerFormatAttribute]
        getResourceFromFileIdResponse getResourceFromFileId(getResourceFromFileIdRequest request);

        [OperationContractAttribute(Action = "addObjectTemplate", ReplyAction = "addObjectTemplateResponse")]
        [XmlSerializerFormatAttribute]
        addObjectTemplateResponse addObjectTemplate(addObjectTemplateRequest request);

        [OperationContractAttribute(Action = "updateObjectTemplate", ReplyAction = "updateObjectTemplateResponse")]
        [XmlSerializerFormatAttribute]
        updateObjectTemplateResponse updateObjectTemplate(updateObjectTemplateRequest request);

        /// <summary>
        /// This is the only operation in this contract without an argument, so callers invoke it
        /// directly without building a request object; only the Action string, not the C# method's
        /// casing, goes into the header.
        /// </summary>
        [OperationContractAttribute(Action = "getAuthenticationEnabledStatus",
                    ReplyAction = "getAuthenticationEnabledStatusResponse")]
        [XmlSerializerFormatAttribute]
        getAuthenticationEnabledStatusResponse GetAuthenticationEnabledStatus();

        [OperationContractAttribute(Action = "getAuthenticationTicket", ReplyAction = "getAuthenticationTicketResponse")]
        [XmlSerializerFormatAttribute]
        getAuthenticationTicketResponse GetAuthenticationTicket(getAuthenticationTicketRequest request);

        /// <summary>
        /// The request and response type names drop the "get" prefix that the Action and
        /// ReplyAction keep, so callers use the updatedArticleAttributeTimestamps types with this
        /// operation.
        /// </summary>
        [OperationContractAttribute(Action = "getUpdatedArticleAttributeTimestamps",
                    ReplyAction = "getUpdatedArticleAttributeTimestampsResponse")]
        [XmlSerializerFormatAttribute]
        updatedArticleAttributeTimestampsResponse getUpdatedArticleAttributeTimestamps(
                    updatedArticleAttributeTimestampsRequest request);
    }
}

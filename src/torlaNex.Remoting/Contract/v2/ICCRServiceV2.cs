#pragma warning disable 1591

namespace torlaNex.Remoting.Contract.v2
{
    using System;
    using System.ServiceModel;

    /// <summary>
    /// Old service for CCR version 2
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace = "torlaNex.ServiceModel.CCRV2", ConfigurationName = "torlanex2")]
    public interface ICCRServiceV2
    {
        /// <summary>
        /// WCF dispatches on the Action and ReplyAction strings, not on the C# method name.
        /// Renaming getArticle in code keeps the wire contract intact, but editing either string
        /// changes what existing clients must send and expect back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "getArticle", ReplyAction = "getArticleResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        getArticleResponse getArticle(getArticleRequest request);
        
        /// <summary>
        /// getAttribute and getAttributes (below) are separate operations with their own actions
        /// and message types, so a change to one request class does not affect the other.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "getAttribute", ReplyAction = "getAttributeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        getAttributeResponse getAttribute(getAttributeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "getAttributes", ReplyAction = "getAttributesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        getAttributesResponse getAttributes(getAttributesRequest request);
        
        /// <summary>
        /// The action name and the request and response types all share the getAttributeSetImpl
        /// stem. Renaming any one of them means updating the matching attribute string by hand.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "getAttributeSetImpl", ReplyAction = "getAttributeSetImplResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        getAttributeSetImplResponse getAttributeSetImpl(getAttributeSetImplRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "getAllEditions", ReplyAction = "getAllEditionsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        getAllEditionsResponse getAllEditions(getAllEditionsRequest request);
        
        /// <summary>
        /// Adding a parameter here means adding a member to getArticlesRequest, since the contract
        /// carries no loose arguments.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "getArticles", ReplyAction = "getArticlesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        getArticlesResponse getArticles(getArticlesRequest request);
        
        /// <summary>
        /// The incoming action is "SearchSection" with a capital S, while the reply action and the
        /// method start in lower case. A client must send exactly "SearchSection" to reach this
        /// operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "SearchSection", ReplyAction = "searchSectionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        searchSectionResponse searchSection(searchSectionRequest request);

        /// <summary>
        /// This follows the same split as searchSection: the request action "GetSections" is
        /// capitalised, while the reply action "getSectionsResponse" is not.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "GetSections", ReplyAction = "getSectionsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        getSectionsResponse getSections(getSectionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "getDocumentEditions", ReplyAction = "getDocumentEditionsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        getDocumentEditionsResponse getDocumentEditions(getDocumentEditionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "updateLocalEditions", ReplyAction = "updateLocalEditionsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        updateLocalEditionsResponse updateLocalEditions(updateLocalEditionsRequest request);

        /// <summary>
        /// XmlSerializerFormat is applied per operation, not on the interface, so it governs only
        /// the operation it sits on. A new operation added without it would fall back to
        /// DataContractSerializer and produce differently shaped XML.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "getAllAttributeSets", ReplyAction = "getAllAttributeSetsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        getAllAttributeSetsResponse getAllAttributeSets(getAllAttributeSetsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "searchArticles", ReplyAction = "searchArticlesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        searchArticlesResponse searchArticles(searchArticlesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "getAllObjectTemplates", ReplyAction = "getAllObjectTemplatesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        getAllObjectTemplatesResponse getAllObjectTemplates(getAllObjectTemplatesRequest request);

        /// <summary>
        /// getObjectTemplate and getAllObjectTemplates use separate request types, so any
        /// single-template lookup key lives only in getObjectTemplateRequest.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "getObjectTemplate", ReplyAction = "getObjectTemplateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        getObjectTemplateResponse getObjectTemplate(getObjectTemplateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "getPublicationStructure", ReplyAction = "getPublicationStructureResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        getPublicationStructureResponse getPublicationStructure(getPublicationStructureRequest request);

        /// <summary>
        /// The file id that identifies the resource travels inside getResourceFromFileIdRequest,
        /// not as a separate argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "getResourceFromFileId", ReplyAction = "getResourceFromFileIdResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        getResourceFromFileIdResponse getResourceFromFileId(getResourceFromFileIdRequest request);

        /// <summary>
        /// addObjectTemplate and updateObjectTemplate (below) are two distinct actions, so a client
        /// picks insert or update by the action it sends.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "addObjectTemplate", ReplyAction = "addObjectTemplateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        addObjectTemplateResponse addObjectTemplate(addObjectTemplateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "updateObjectTemplate", ReplyAction = "updateObjectTemplateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        updateObjectTemplateResponse updateObjectTemplate(updateObjectTemplateRequest request);

        /// <summary>
        /// This operation has no request parameter, so its incoming message carries no request body
        /// element. The PascalCase method name matters only to C# callers, since the lowercase
        /// action string is what appears on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "getAuthenticationEnabledStatus", ReplyAction = "getAuthenticationEnabledStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        getAuthenticationEnabledStatusResponse GetAuthenticationEnabledStatus();

        /// <summary>
        /// Like GetAuthenticationEnabledStatus, the method name is PascalCase while its action
        /// strings stay lowercase.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "getAuthenticationTicket", ReplyAction = "getAuthenticationTicketResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        getAuthenticationTicketResponse GetAuthenticationTicket(getAuthenticationTicketRequest request);
        
        /// <summary>
        /// The request and response types drop the "get" prefix that both the action and the method
        /// keep. When tracing this operation, look for the updatedArticleAttributeTimestamps
        /// message classes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "getUpdatedArticleAttributeTimestamps", ReplyAction = "getUpdatedArticleAttributeTimestampsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style = System.ServiceModel.OperationFormatStyle.Document, Use = System.ServiceModel.OperationFormatUse.Literal)]
        updatedArticleAttributeTimestampsResponse getUpdatedArticleAttributeTimestamps(updatedArticleAttributeTimestampsRequest request);
    }
}

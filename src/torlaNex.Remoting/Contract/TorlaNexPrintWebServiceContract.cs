/*
 * Defines the request and response message shapes for the print web service operations, each class
 * mapped by MessageContract onto one wrapped SOAP body. With IsWrapped set, every public body
 * field is written inside a single element named by WrapperName in the torlaNex.ServiceModel.CCR
 * namespace. The Order values fix the sequence of those elements inside the wrapper. Each request
 * class here has a response whose wrapper name adds a Response suffix, and the payloads are Print
 * types such as Article, Edition, AttributeSet and ObjectTemplate. The Attribute alias keeps the
 * Print type from clashing with System.Attribute, which the System import would otherwise make
 * ambiguous.
 */
using torlaNex.Remoting.Print;
using System;
using System.ServiceModel;
using Attribute = torlaNex.Remoting.Print.Attribute;


namespace torlaNex.Remoting.Contract
{
    /// <summary>
    /// Carries an Article array as the body of getAttributesResponse, inside a wrapper in the CCR
    /// namespace.
    /// </summary>
    [MessageContract(WrapperName = "getAttributesResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getAttributesResponse
    {
        /// <summary>
        /// Leaves getAttributesReturn null, so a response built this way sends no articles until
        /// the field is assigned.
        /// </summary>
        public getAttributesResponse()
        {
        }

        public getAttributesResponse(Article[] getAttributesReturn)
        {
            // Stores the caller's array reference rather than a copy, so changes made to that
            // array before serialization appear in the message.
            this.getAttributesReturn = getAttributesReturn;
        }

        /// <summary>
        /// Order 0 makes this the first element inside the wrapper. With no Name given, the element
        /// takes the field name as its local name, so renaming a body field in any class here
        /// changes the wire format.
        /// </summary>
        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public Article[] getAttributesReturn;
    }

    /// <summary>
    /// Requests one attribute of one article within an edition and attribute set. Its eleven body
    /// members are written at Order 0 through 10.
    /// </summary>
    [MessageContract(WrapperName = "getAttribute", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getAttributeRequest
    {
        public getAttributeRequest()
        {
        }

        /// <summary>
        /// Sets eight of the eleven members; isHighRes, resourceType and onlyAttributeData are not
        /// parameters and stay null, null and false unless assigned afterwards. Parameter order
        /// differs from wire order at the end: resourceFileId is the last argument but is written
        /// at Order 9, ahead of onlyAttributeData at Order 10.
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

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public Article article;

        /// <summary>
        /// A long here, while searchArticlesRequest carries its editionId as a string, so a value
        /// passed between the two needs converting.
        /// </summary>
        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 1)]
        public long editionId;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 2)]
        public AttributeSet attrSet;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 3)]
        public string attributeIdentifier;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 4)]
        public string attributeValueIdentifier;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 5)]
        public bool preview;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 6)]
        public bool applyFormatters;

        /// <summary>
        /// Nullable, so the request can leave the choice unset. No constructor assigns it, so it
        /// stays null, which is a different value from an explicit false.
        /// </summary>
        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 7)]
        public bool? isHighRes;

        /// <summary>
        /// Set by neither constructor, so it is sent as null unless assigned after construction.
        /// </summary>
        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 8)]
        public string resourceType;

        /// <summary>
        /// Typed int here, while getResourceFromFileIdRequest carries its resourceFileId as a
        /// string.
        /// </summary>
        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 9)]
        public int resourceFileId;

        /// <summary>
        /// The initializer gives the value the field would have by default anyway. It runs for both
        /// constructors, so sending true needs an assignment after construction.
        /// </summary>
        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 10)]
        public bool onlyAttributeData = false;
    }

    /// <summary>
    /// Response half of the getAttribute exchange, carrying a single Attribute at Order 0 rather
    /// than an array.
    /// </summary>
    [MessageContract(WrapperName = "getAttributeResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getAttributeResponse
    {
        public getAttributeResponse()
        {
        }

        /// <summary>
        /// Stores the given Attribute reference as the only body member.
        /// </summary>
        public getAttributeResponse(Attribute getAttributeReturn)
        {
            this.getAttributeReturn = getAttributeReturn;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public Attribute getAttributeReturn;
    }

    /// <summary>
    /// Looks up one article by a string identifier; its response carries a single Article rather
    /// than an array.
    /// </summary>
    [MessageContract(WrapperName = "getArticle", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getArticleRequest
    {
        public getArticleRequest()
        {
        }

        public getArticleRequest(string articleIdentifier)
        {
            this.articleIdentifier = articleIdentifier;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public string articleIdentifier;
    }

    [MessageContract(WrapperName = "getArticleResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getArticleResponse
    {
        public getArticleResponse()
        {
        }

        public getArticleResponse(Article getArticleReturn)
        {
            this.getArticleReturn = getArticleReturn;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public Article getArticleReturn;
    }

    /// <summary>
    /// Sends whole AttributeSet, Edition and Article objects rather than their ids, in that order,
    /// and the response carries an AttributeSetImpl.
    /// </summary>
    [MessageContract(WrapperName = "getAttributeSetImpl", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getAttributeSetImplRequest
    {
        public getAttributeSetImplRequest()
        {
        }

        /// <summary>
        /// Arguments map one to one onto Order 0, 1 and 2.
        /// </summary>
        public getAttributeSetImplRequest(AttributeSet attributeSet, Edition edition, Article article)
        {
            this.attributeSet = attributeSet;
            this.edition = edition;
            this.article = article;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public AttributeSet attributeSet;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 1)]
        public Edition edition;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 2)]
        public Article article;
    }

    [MessageContract(WrapperName = "getAttributeSetImplResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getAttributeSetImplResponse
    {
        public getAttributeSetImplResponse()
        {
        }

        public getAttributeSetImplResponse(AttributeSetImpl getAttributeSetImplReturn)
        {
            this.getAttributeSetImplReturn = getAttributeSetImplReturn;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public AttributeSetImpl getAttributeSetImplReturn;
    }

    /// <summary>
    /// Has no body members, so the body is an empty getAllEditions wrapper element. The other
    /// member-less requests below are sent the same way.
    /// </summary>
    [MessageContract(WrapperName = "getAllEditions", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getAllEditionsRequest
    {
        public getAllEditionsRequest()
        {
        }
    }

    /// <summary>
    /// Returns Edition objects, while getDocumentEditionsResponse returns DocumentEdition objects
    /// for a single document.
    /// </summary>
    [MessageContract(WrapperName = "getAllEditionsResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getAllEditionsResponse
    {
        public getAllEditionsResponse()
        {
        }

        public getAllEditionsResponse(Edition[] getAllEditionsReturn)
        {
            this.getAllEditionsReturn = getAllEditionsReturn;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public Edition[] getAllEditionsReturn;
    }

    [MessageContract(WrapperName = "getArticles", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getArticlesRequest
    {
        public getArticlesRequest()
        {
        }

        /// <summary>
        /// documentId goes to Order 0 and parentArticleIdentifier to Order 1, the same order as the
        /// parameters.
        /// </summary>
        public getArticlesRequest(string documentId, string parentArticleIdentifier)
        {
            this.documentId = documentId;
            this.parentArticleIdentifier = parentArticleIdentifier;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public string documentId;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 1)]
        public string parentArticleIdentifier;
    }

    [MessageContract(WrapperName = "getArticlesResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getArticlesResponse
    {
        public getArticlesResponse()
        {
        }

        public getArticlesResponse(Article[] getArticlesReturn)
        {
            this.getArticlesReturn = getArticlesReturn;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public Article[] getArticlesReturn;
    }

    /// <summary>
    /// Takes a document id as a string and receives DocumentEdition entries instead of the Edition
    /// entries from getAllEditions.
    /// </summary>
    [MessageContract(WrapperName = "getDocumentEditions", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getDocumentEditionsRequest
    {
        public getDocumentEditionsRequest()
        {
        }

        public getDocumentEditionsRequest(string documentId)
        {
            this.documentId = documentId;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public string documentId;
    }

    [MessageContract(WrapperName = "getDocumentEditionsResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getDocumentEditionsResponse
    {
        public getDocumentEditionsResponse()
        {
        }

        public getDocumentEditionsResponse(DocumentEdition[] getDocumentEditionsReturn)
        {
            this.getDocumentEditionsReturn = getDocumentEditionsReturn;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public DocumentEdition[] getDocumentEditionsReturn;
    }

    /// <summary>
    /// Neither this request nor its response has body members, so the exchange carries only the two
    /// empty wrapper elements.
    /// </summary>
    [MessageContract(WrapperName = "updateLocalEditions", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class updateLocalEditionsRequest
    {
        public updateLocalEditionsRequest()
        {
        }
    }

    [MessageContract(WrapperName = "updateLocalEditionsResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class updateLocalEditionsResponse
    {
        public updateLocalEditionsResponse()
        {
        }
    }

    /// <summary>
    /// Only a parameterless constructor exists, so searchString must be assigned after construction
    /// or it is sent as null.
    /// </summary>
    [MessageContract(WrapperName = "searchSection", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class searchSectionRequest
    {
        public searchSectionRequest()
        {
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public string searchString;
    }

    /// <summary>
    /// Same single structureObjects array as getSectionsResponse; on the wire the two differ only
    /// in wrapper name.
    /// </summary>
    [MessageContract(WrapperName = "searchSectionResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class searchSectionResponse
    {
        public searchSectionResponse()
        {

        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public StructureObject[] structureObjects;
    }

    /// <summary>
    /// No constructor takes entityId, so it is sent as 0 unless assigned after construction.
    /// </summary>
    [MessageContract(WrapperName = "getSections", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getSectionsRequest
    {
        public getSectionsRequest()
        {
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public int entityId;
    }

    /// <summary>
    /// Shares its shape with searchSectionResponse: one StructureObject array at Order 0, null
    /// unless assigned.
    /// </summary>
    [MessageContract(WrapperName = "getSectionsResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getSectionsResponse
    {
        public getSectionsResponse()
        {

        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public StructureObject[] structureObjects;
    }

    /// <summary>
    /// Takes no input; the response carries an AttributeSet array that can feed the attrSet members
    /// of other requests.
    /// </summary>
    [MessageContract(WrapperName = "getAllAttributeSets", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getAllAttributeSetsRequest
    {
        public getAllAttributeSetsRequest()
        {
        }
    }

    [MessageContract(WrapperName = "getAllAttributeSetsResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getAllAttributeSetsResponse
    {
        public getAllAttributeSetsResponse()
        {
        }

        public getAllAttributeSetsResponse(AttributeSet[] getAllAttributeSetsReturn)
        {
            this.getAllAttributeSetsReturn = getAllAttributeSetsReturn;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public AttributeSet[] getAllAttributeSetsReturn;
    }

    /// <summary>
    /// All four search criteria are strings, editionId included, and the constructor assigns them
    /// in their wire order, 0 to 3.
    /// </summary>
    [MessageContract(WrapperName = "searchArticles", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class searchArticlesRequest
    {
        public searchArticlesRequest()
        {
        }

        public searchArticlesRequest(string articleName, string articleId, string articleType, string editionId)
        {
            this.articleName = articleName;
            this.articleId = articleId;
            this.articleType = articleType;
            this.editionId = editionId;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public string articleName;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 1)]
        public string articleId;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 2)]
        public string articleType;

        /// <summary>
        /// This member's namespace is "torlaNex.ServiceModel.CCR2", unlike its siblings. The
        /// element is matched by that namespace, so it must stay in step with the service.
        /// </summary>
        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR2", Order = 3)]
        public string editionId;
    }

    /// <summary>
    /// Returns one ArticleSearchResult object at Order 0, not an array of articles.
    /// </summary>
    [MessageContract(WrapperName = "searchArticlesResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class searchArticlesResponse
    {
        public searchArticlesResponse()
        {
        }

        public searchArticlesResponse(ArticleSearchResult searchArticlesReturn)
        {
            this.searchArticlesReturn = searchArticlesReturn;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public ArticleSearchResult searchArticlesReturn;
    }

    /// <summary>
    /// Takes no input and receives ObjectTemplateLight entries. A full ObjectTemplate is fetched
    /// one at a time through getObjectTemplateRequest with a long id.
    /// </summary>
    [MessageContract(WrapperName = "getAllObjectTemplates", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getAllObjectTemplatesRequest
    {
        public getAllObjectTemplatesRequest()
        {
        }
    }

    [MessageContract(WrapperName = "getAllObjectTemplatesResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getAllObjectTemplatesResponse
    {
        public getAllObjectTemplatesResponse()
        {
        }

        public getAllObjectTemplatesResponse(ObjectTemplateLight[] getAllObjectTemplatesReturn)
        {
            this.getAllObjectTemplatesReturn = getAllObjectTemplatesReturn;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public ObjectTemplateLight[] getAllObjectTemplatesReturn;
    }

    [MessageContract(WrapperName = "getObjectTemplate", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getObjectTemplateRequest
    {
        public getObjectTemplateRequest()
        {
        }

        /// <summary>
        /// The long templateId is the only body member, written at Order 0.
        /// </summary>
        public getObjectTemplateRequest(long templateId)
        {
            this.templateId = templateId;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public long templateId;
    }

    [MessageContract(WrapperName = "getObjectTemplateResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getObjectTemplateResponse
    {
        public getObjectTemplateResponse()
        {
        }

        public getObjectTemplateResponse(ObjectTemplate getObjectTemplateReturn)
        {
            this.getObjectTemplateReturn = getObjectTemplateReturn;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public ObjectTemplate getObjectTemplateReturn;
    }

    [MessageContract(WrapperName = "getPublicationStructure", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getPublicationStructureRequest
    {
        public getPublicationStructureRequest()
        {
        }
    }

    /// <summary>
    /// The publication structure comes back as one string member named xml rather than as typed
    /// objects.
    /// </summary>
    [MessageContract(WrapperName = "getPublicationStructureResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getPublicationStructureResponse
    {
        public getPublicationStructureResponse()
        {
        }

        public getPublicationStructureResponse(string xml)
        {
            this.xml = xml;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public string xml;
    }

    /// <summary>
    /// Fetches a resource by file id, which this request types as a string.
    /// </summary>
    [MessageContract(WrapperName = "getResourceFromFileId", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getResourceFromFileIdRequest
    {
        public getResourceFromFileIdRequest()
        {
        }

        /// <summary>
        /// Sets resourceFileId and preview; isHighRes is not a parameter and stays null unless
        /// assigned afterwards.
        /// </summary>
        public getResourceFromFileIdRequest(string resourceFileId, bool preview)
        {
            this.resourceFileId = resourceFileId;
            this.preview = preview;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public string resourceFileId;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 1)]
        public bool preview;

        /// <summary>
        /// Nullable, like the isHighRes member of getAttributeRequest, so an unset value is sent as
        /// null rather than false.
        /// </summary>
        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 2)]
        public bool? isHighRes;
    }

    [MessageContract(WrapperName = "getResourceFromFileIdResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getResourceFromFileIdResponse
    {
        public getResourceFromFileIdResponse()
        {
        }

        /// <summary>
        /// The response carries the resource as an Attribute, the same type that
        /// getAttributeResponse returns.
        /// </summary>
        public getResourceFromFileIdResponse(Attribute attribute)
        {
            this.attribute = attribute;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public Attribute attribute;
    }

    [MessageContract(WrapperName = "addObjectTemplate", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class addObjectTemplateRequest
    {
        public addObjectTemplateRequest()
        {
        }

        /// <summary>
        /// data is a byte array, which the data contract serializer writes as base64 text in the
        /// XML body. The array reference is stored, not copied.
        /// </summary>
        public addObjectTemplateRequest(string name, byte[] data)
        {
            this.name = name;
            this.data = data;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public string name;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 1)]
        public byte[] data;
    }

    [MessageContract(WrapperName = "addObjectTemplateResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class addObjectTemplateResponse
    {
        public addObjectTemplateResponse()
        {

        }

        /// <summary>
        /// Parameter order is name then id, but the wire order is id at Order 0 and name at Order
        /// 1, so callers must not match arguments to elements by position.
        /// </summary>
        public addObjectTemplateResponse(string name, long id)
        {
            this.id = id;
            this.name = name;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public long id;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 1)]
        public string name;
    }

    [MessageContract(WrapperName = "updateObjectTemplate", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class updateObjectTemplateRequest
    {
        public updateObjectTemplateRequest()
        {
        }

        /// <summary>
        /// Identifies the template by the long id that addObjectTemplateResponse returns and sends
        /// replacement content as a byte array.
        /// </summary>
        public updateObjectTemplateRequest(long id, byte[] data)
        {
            this.id = id;
            this.data = data;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public long id;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 1)]
        public byte[] data;
    }

    [MessageContract(WrapperName = "updateObjectTemplateResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class updateObjectTemplateResponse
    {
        public updateObjectTemplateResponse()
        {
        }

        /// <summary>
        /// The single bool result is false when the response is built with the parameterless
        /// constructor.
        /// </summary>
        public updateObjectTemplateResponse(bool result)
        {
            this.result = result;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public bool result;
    }

    [MessageContract(WrapperName = "getAuthenticationTicket", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getAuthenticationTicketRequest
    {
        public getAuthenticationTicketRequest()
        {
        }

        /// <summary>
        /// username, password and environment map in that order to Order 0, 1 and 2, all as plain
        /// strings in the body.
        /// </summary>
        public getAuthenticationTicketRequest(string username, string password, string environment)
        {
            this.username = username;
            this.password = password;
            this.environment = environment;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public string username;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 1)]
        public string password;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 2)]
        public string environment;
    }

    [MessageContract(WrapperName = "getAuthenticationTicketResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getAuthenticationTicketResponse
    {
        public getAuthenticationTicketResponse()
        {
        }

        /// <summary>
        /// Parameters follow wire order: two signature strings interleaved with a numeric
        /// environment id, then the expiry at Order 3.
        /// </summary>
        public getAuthenticationTicketResponse(string ticketSignature, int environmentId, string ticketSignature2, DateTime validTo)
        {
            this.ticketSignature = ticketSignature;
            this.environmentId = environmentId;
            this.ticketSignature2 = ticketSignature2;
            this.validTo = validTo;
        }


        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public string ticketSignature;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 1)]
        public int environmentId;

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 2)]
        public string ticketSignature2;

        /// <summary>
        /// A non-nullable DateTime, so a response built with the parameterless constructor sends
        /// DateTime.MinValue rather than omitting the element.
        /// </summary>
        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 3)]
        public DateTime validTo;
    }

    /// <summary>
    /// Carries one bool, which is false when the response is built with the parameterless
    /// constructor.
    /// </summary>
    [MessageContract(WrapperName = "getAuthenticationEnabledStatusResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class getAuthenticationEnabledStatusResponse
    {
        public getAuthenticationEnabledStatusResponse()
        {

        }

        public getAuthenticationEnabledStatusResponse(bool isEnabled)
        {
            this.isEnabled = isEnabled;
        }

        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public bool isEnabled;
    }

    /// <summary>
    /// The class name drops the get prefix, but the wire element comes from WrapperName, so the
    /// class can be renamed without effect while the wrapper name cannot.
    /// </summary>
    [MessageContract(WrapperName = "getUpdatedArticleAttributeTimestamps", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class updatedArticleAttributeTimestampsRequest
    {
        public updatedArticleAttributeTimestampsRequest()
        {
        }

        public updatedArticleAttributeTimestampsRequest(string atricleId, string[] attributeIds)
        {
            this.atricleId = atricleId;
            this.attributeIds = attributeIds;
        }

        /// <summary>
        /// The element is written under this field name as spelled, so the name has to keep
        /// matching what the service expects.
        /// </summary>
        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public string atricleId;

        /// <summary>
        /// A string array of attribute identifiers for the article given at Order 0; the reference
        /// is stored as passed.
        /// </summary>
        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 1)]
        public string[] attributeIds;
    }

    [MessageContract(WrapperName = "getUpdatedArticleAttributeTimestampsResponse", WrapperNamespace = "torlaNex.ServiceModel.CCR", IsWrapped = true)]
    public class updatedArticleAttributeTimestampsResponse
    {
        public updatedArticleAttributeTimestampsResponse()
        {
        }

        public updatedArticleAttributeTimestampsResponse(long[] timestamps)
        {
            this.timestamps = timestamps;
        }

        /// <summary>
        /// Timestamps travel as longs; the contract itself does not say how they line up with the
        /// attributeIds sent in the request.
        /// </summary>
        [MessageBodyMember(Namespace = "torlaNex.ServiceModel.CCR", Order = 0)]
        public long[] timestamps;
    }
}

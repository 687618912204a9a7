/*
 * Declares the WCF service contract through which clients call channel operations remotely; it
 * holds no logic, only operation signatures and the typed faults each may return. Each
 * FaultContract attribute names a fault type the service may send as FaultException<T>, so the
 * client can catch it typed. The first four operations also list OperationCancelledFault, the
 * structure queries in the region omit DataAccessFault, and the closing group omits ArgumentFault.
 * The implementing service and the client proxy must agree on these signatures and the namespace,
 * since both shape the messages on the wire.
 */
using torlaNex.Remoting.Connect;
using torlaNex.Remoting.Dto;
using torlaNex.Remoting.Faults;
using torlaNex.Remoting.Objects;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ServiceModel;

namespace torlaNex.Remoting.Contract
{
    /// <summary>
    /// The Namespace forms part of each operation's default SOAP action, together with the contract
    /// name and the operation name. Changing it, or renaming the interface or a method, stops
    /// existing clients from matching operations until they regenerate their proxies.
    /// </summary>
    [ServiceContract(Namespace = "http://torlaNex.ServiceModel.Channel")]
    public interface IChannelService
    {
        /// <summary>
        /// Only the four operations before the region declare OperationCancelledFault.
        /// </summary>
        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(OperationCancelledFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        DtoEntity PublishChannel(int channelId);

        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(OperationCancelledFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        DtoEntity UnPublishChannel(int channelId);

        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(OperationCancelledFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        string GetChannelStructure(int channelId);

        /// <summary>
        /// This operation is void but not one-way, so the caller still waits for a reply and can
        /// receive any of the four declared faults. WCF rejects FaultContract attributes on a
        /// one-way operation.
        /// </summary>
        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(OperationCancelledFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        void AssortmentCopiedInChannel(int channelId, int assortmentId, int targetId, string targetType);

        #region ChannelQueries

        /// <summary>
        /// If the service sends a fault whose type is not in an operation's list, the client gets a
        /// plain FaultException instead of the typed one.
        /// </summary>
        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<DtoEntity> GetEntitiesForNode(int channelId, int nodeEntityId);

        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<ChannelStructure> GetChannelStructuresForEntity(int entityId);


        /// <summary>
        /// This operation and the six after it, up to the one taking a type in a path, declare no
        /// DataAccessFault.
        /// </summary>
        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<StructureEntity> GetAllChannelStructureEntitiesForType(int channelId, string type);

        /// <summary>
        /// WCF needs each operation name in a contract to be unique, so the paged form is a
        /// separately named method rather than an overload. pageNumber and pageSize travel as plain
        /// ints, and the contract sets no range on them.
        /// </summary>
        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<StructureEntity> GetAllChannelStructureEntitiesForTypePaged(int channelId, string type, int pageNumber, int pageSize);

        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<StructureEntity> GetAllChannelStructureEntitiesForTypeAndLanguage(int channelId, string type, CultureInfo dataLanguage);

        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<StructureEntity> GetAllStructureEntitiesForEntityInChannel(int channelId, int entityId);

        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<StructureEntity> GetAllStructureEntitiesForEntityWithParentInChannel(int channelId, int entityId, int parentId);

        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<StructureEntity> GetAllChannelStructureEntitiesForTypeFromPath(string path, string type);

        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<StructureEntity> GetAllChannelStructureEntitiesForTypeInPath(string path, string type);

        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        bool EntityExistsInAnyChannel(int entityId);
        
        /// <summary>
        /// A caller may send null for fromDate, toDate or connectorEventType. The contract itself
        /// does not define how the service treats a null.
        /// </summary>
        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<ConnectorEventSession> GetConnectorEventSessionsForChannel(int channelId, DateTime? fromDate, DateTime? toDate, ConnectorEventType? connectorEventType);
        
        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<ConnectorEventSession> GetOngoingConnectorEventSessions(int? channelId, string connectorId);
        
        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        ConnectorEventSession GetLatestSessionOfType(int? channelId, string connectorId, ConnectorEventType eventType);
        
        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<ConnectorEventSession> GetConnectorEventErrorSessions(int? channelId, string connectorId, DateTime? fromDate, DateTime? toDate);
        
        /// <summary>
        /// This is the widest session query, with seven parameters. All of them except connectorId
        /// are nullable value types, and connectorId, being a string, can also be sent as null.
        /// </summary>
        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<ConnectorEventSession> GetConnectorEventSessions(int? channelId, string connectorId, Guid? sessionId, bool? isError, DateTime? fromDate, DateTime? toDate, ConnectorEventType? connectorEventType);
        
        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<int> GetChannelsForEntity(int entityId);

        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<DtoEntity> GetEntitiesForChannelAndEntityType(int channelId, string entityTypeId);

        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<int> GetEntityIdsForChannelAndEntityType(int channelId, string entityTypeId);

        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<DtoEntity> GetEntitiesForChannelAndLinkEntityType(int channelId, string linkEntityTypeId);

        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<int> GetEntityIdsForChannelAndLinkEntityType(int channelId, string linkEntityTypeId);

        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<DtoLink> GetInboundLinksForEntityAndLinkType(int channelId, int entityId, string linkTypeId);

        /// <summary>
        /// Parameter names such as channelnode become element names in the message body, so
        /// renaming one changes the wire format existing clients send.
        /// </summary>
        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        StructureEntity GetClosestNodeInPath(string path, int channelnode);

        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        bool EntityExistsInChannel(int channelId, int entityId);

        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<DtoLink> GetInboundLinksForEntity(int channelId, int entityId);

        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<DtoLink> GetOutboundLinksForEntityAndLinkType(int channelId, int entityId, string linkTypeId);

        [FaultContract(typeof(ArgumentFault)), FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<DtoLink> GetOutboundLinksForEntity(int channelId, int entityId);

        /// <summary>
        /// From here to the end the operations declare only DataAccessFault and SecurityFault, so
        /// an ArgumentFault sent by the service reaches these callers as an untyped FaultException.
        /// </summary>
        [FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<string> GetAllEntityTypesForChannel(int channelId);

        /// <summary>
        /// Entries of channelIds may each be sent as null. Each result is a Tuple&lt;int,
        /// string&gt; pair, read through Item1 and Item2.
        /// </summary>
        [FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<Tuple<int, string>> GetAllEntityTypesForChannels(List<int?> channelIds);

        [FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<string> GetAllLinkEntityTypesForChannel(int channelId);

        [FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<StructureEntity> GetAllChannelStructureEntitiesFromPath(string path);

        [FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<StructureEntity> GetChannelStructureChildrenFromPath(int entityId, string path);

        [FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<StructureEntity> GetStructureEntitiesForStandardOutputUpdate(int channelId, int entityId);

        [FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        List<DtoSpecificationField> GetAllSpecificationFieldsForChannel(int channelId);

        /// <summary>
        /// SynchronizeChannel and RebuildChannel are void request-reply operations, so a
        /// synchronous caller waits until the service replies or sends one of the two declared
        /// faults.
        /// </summary>
        [FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        void SynchronizeChannel(int channelId);

        [FaultContract(typeof(DataAccessFault)), FaultContract(typeof(SecurityFault)), OperationContract]
        void RebuildChannel(int channelId);

        #endregion
    }
}

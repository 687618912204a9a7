using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;

using torlaNex.Remoting.Contract.v2;
using torlaNex.Remoting.Contract;
using torlaNex.Remoting.Exceptions;
using torlaNex.Remoting.Faults;

namespace torlaNex.Remoting.Proxy {
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	internal class ChannelServiceProxy : System.ServiceModel.ClientBase<IChannelServiceV2>, IChannelServiceV2 {

		internal ChannelServiceProxy(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
				base(binding, remoteAddress) {
		}

		public global::torlaNex.Remoting.Dto.DtoEntity PublishChannel(int channelId) {
			try {
				return base.Channel.PublishChannel(channelId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.OperationCancelledFault> e) {
				throw new torlaNex.Remoting.Exceptions.CancelledOperationException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public global::torlaNex.Remoting.Dto.DtoEntity UnPublishChannel(int channelId) {
			try {
				return base.Channel.UnPublishChannel(channelId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.OperationCancelledFault> e) {
				throw new torlaNex.Remoting.Exceptions.CancelledOperationException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public string GetChannelStructure(int channelId) {
			try {
				return base.Channel.GetChannelStructure(channelId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.OperationCancelledFault> e) {
				throw new torlaNex.Remoting.Exceptions.CancelledOperationException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public void AssortmentCopiedInChannel(int channelId, int assortmentId, int targetId, string targetType) {
			try {
				base.Channel.AssortmentCopiedInChannel(channelId, assortmentId, targetId, targetType);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.OperationCancelledFault> e) {
				throw new torlaNex.Remoting.Exceptions.CancelledOperationException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}


		public List<global::torlaNex.Remoting.Dto.DtoEntity> GetEntitiesForNode(int channelId, int nodeEntityId) {
			try {
				return base.Channel.GetEntitiesForNode(channelId, nodeEntityId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Objects.ChannelStructure> GetChannelStructuresForEntity(int entityId) {
			try {
				return base.Channel.GetChannelStructuresForEntity(entityId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Objects.StructureEntity> GetAllChannelStructureEntitiesForType(int channelId, string type) {
			try {
				return base.Channel.GetAllChannelStructureEntitiesForType(channelId, type);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Objects.StructureEntity> GetAllChannelStructureEntitiesForTypePaged(int channelId, string type, int pageNumber, int pageSize) {
			try {
				return base.Channel.GetAllChannelStructureEntitiesForTypePaged(channelId, type, pageNumber, pageSize);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Objects.StructureEntity> GetAllChannelStructureEntitiesForTypeAndLanguage(int channelId, string type, string dataLanguage) {
			try {
				return base.Channel.GetAllChannelStructureEntitiesForTypeAndLanguage(channelId, type, dataLanguage);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Objects.StructureEntity> GetAllStructureEntitiesForEntityInChannel(int channelId, int entityId) {
			try {
				return base.Channel.GetAllStructureEntitiesForEntityInChannel(channelId, entityId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Objects.StructureEntity> GetAllStructureEntitiesForEntityWithParentInChannel(int channelId, int entityId, int parentId) {
			try {
				return base.Channel.GetAllStructureEntitiesForEntityWithParentInChannel(channelId, entityId, parentId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Objects.StructureEntity> GetAllChannelStructureEntitiesForTypeFromPath(string path, string type) {
			try {
				return base.Channel.GetAllChannelStructureEntitiesForTypeFromPath(path, type);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Objects.StructureEntity> GetAllChannelStructureEntitiesForTypeInPath(string path, string type) {
			try {
				return base.Channel.GetAllChannelStructureEntitiesForTypeInPath(path, type);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public global::torlaNex.Remoting.Objects.StructureEntity GetClosestNodeInPath(string path, int channelId) {
			try {
				return base.Channel.GetClosestNodeInPath(path, channelId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public bool EntityExistsInAnyChannel(int entityId) {
			try {
				return base.Channel.EntityExistsInAnyChannel(entityId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Connect.ConnectorEventSession> GetConnectorEventSessionsForChannel(int channelId, DateTime? fromDate, DateTime? toDate, global::torlaNex.Remoting.Connect.ConnectorEventType? connectorEventType) {
			try {
				return base.Channel.GetConnectorEventSessionsForChannel(channelId, fromDate, toDate, connectorEventType);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Connect.ConnectorEventSession> GetOngoingConnectorEventSessions(int? channelId, string connectorId) {
			try {
				return base.Channel.GetOngoingConnectorEventSessions(channelId, connectorId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public global::torlaNex.Remoting.Connect.ConnectorEventSession GetLatestSessionOfType(int? channelId, string connectorId, global::torlaNex.Remoting.Connect.ConnectorEventType eventType) {
			try {
				return base.Channel.GetLatestSessionOfType(channelId, connectorId, eventType);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Connect.ConnectorEventSession> GetConnectorEventErrorSessions(int? channelId, string connectorId, DateTime? fromDate, DateTime? toDate) {
			try {
				return base.Channel.GetConnectorEventErrorSessions(channelId, connectorId, fromDate, toDate);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}
		public List<global::torlaNex.Remoting.Connect.ConnectorEventSession> GetConnectorEventSessions(
			int? channelId, string connectorId, Guid? sessionId, bool? isError, DateTime? fromDate, DateTime? toDate, global::torlaNex.Remoting.Connect.ConnectorEventType? connectorEventType) {
			try {
				return base.Channel.GetConnectorEventSessions(channelId, connectorId, sessionId, isError, fromDate, toDate, connectorEventType);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<int> GetChannelsForEntity(int entityId) {
			try {
				return base.Channel.GetChannelsForEntity(entityId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Dto.DtoEntity> GetEntitiesForChannelAndEntityType(int channelId, string entityTypeId) {
			try {
				return base.Channel.GetEntitiesForChannelAndEntityType(channelId, entityTypeId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<int> GetEntityIdsForChannelAndEntityType(int channelId, string entityTypeId) {
			try {
				return base.Channel.GetEntityIdsForChannelAndEntityType(channelId, entityTypeId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Dto.DtoEntity> GetEntitiesForChannelAndLinkEntityType(int channelId, string linkEntityTypeId) {
			try {
				return base.Channel.GetEntitiesForChannelAndLinkEntityType(channelId, linkEntityTypeId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<int> GetEntityIdsForChannelAndLinkEntityType(int channelId, string linkEntityTypeId) {
			try {
				return base.Channel.GetEntityIdsForChannelAndLinkEntityType(channelId, linkEntityTypeId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Dto.DtoLink> GetInboundLinksForEntityAndLinkType(int channelId, int entityId, string linkTypeId) {
			try {
				return base.Channel.GetInboundLinksForEntityAndLinkType(channelId, entityId, linkTypeId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public bool EntityExistsInChannel(int channelId, int entityId) {
			try {
				return base.Channel.EntityExistsInChannel(channelId, entityId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Dto.DtoLink> GetInboundLinksForEntity(int channelId, int entityId) {
			try {
				return base.Channel.GetInboundLinksForEntity(channelId, entityId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Dto.DtoLink> GetOutboundLinksForEntityAndLinkType(int channelId, int entityId, string linkTypeId) {
			try {
				return base.Channel.GetOutboundLinksForEntityAndLinkType(channelId, entityId, linkTypeId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Dto.DtoLink> GetOutboundLinksForEntity(int channelId, int entityId) {
			try {
				return base.Channel.GetOutboundLinksForEntity(channelId, entityId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.ArgumentFault> e) {
				throw new System.ArgumentException(e.Detail.Message, e.Detail.Argument);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<string> GetAllEntityTypesForChannel(int channelId) {
			try {
				return base.Channel.GetAllEntityTypesForChannel(channelId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<Tuple<int, string>> GetAllEntityTypesForChannels(List<int?> channelIds) {
			try {
				return base.Channel.GetAllEntityTypesForChannels(channelIds);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<string> GetAllLinkEntityTypesForChannel(int channelId) {
			try {
				return base.Channel.GetAllLinkEntityTypesForChannel(channelId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Objects.StructureEntity> GetAllChannelStructureEntitiesFromPath(string path) {
			try {
				return base.Channel.GetAllChannelStructureEntitiesFromPath(path);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Objects.StructureEntity> GetChannelStructureChildrenFromPath(int entityId, string path) {
			try {
				return base.Channel.GetChannelStructureChildrenFromPath(entityId, path);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Objects.StructureEntity> GetStructureEntitiesForStandardOutputUpdate(int channelId, int entityId) {
			try {
				return base.Channel.GetStructureEntitiesForStandardOutputUpdate(channelId, entityId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public List<global::torlaNex.Remoting.Dto.DtoSpecificationField> GetAllSpecificationFieldsForChannel(int channelId) {
			try {
				return base.Channel.GetAllSpecificationFieldsForChannel(channelId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public void SynchronizeChannel(int channelId) {
			try {
				base.Channel.SynchronizeChannel(channelId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public void RebuildChannel(int channelId) {
			try {
				base.Channel.RebuildChannel(channelId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}

		public global::torlaNex.Remoting.Objects.ChannelJob GetRebuildChannelState(int channelId) {
			try {
				return base.Channel.GetRebuildChannelState(channelId);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.SecurityFault> e) {
				throw new torlaNex.Remoting.Exceptions.SecurityException(e.Detail.Message);
			} catch (System.ServiceModel.FaultException<global::torlaNex.Remoting.Faults.DataAccessFault> e) {
				throw new torlaNex.Remoting.Exceptions.PersistanceException(e.Detail.Message, e.Detail.StackTrace);
			} catch (System.ServiceModel.FaultException e) {
				throw new System.Exception(e.Message);
			}
		}
	}
}

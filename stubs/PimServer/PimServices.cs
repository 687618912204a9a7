// Stand-in for the PIM server: the SOAP operations that the jobs call, answered from the model.
namespace PimServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using torlaNex.Remoting.Contract.v2;
    using torlaNex.Remoting.Dto;
    using torlaNex.Remoting.Faults;
    using torlaNex.Remoting.Objects;
    using torlaNex.Remoting.Security;

    /// <summary>
    /// Answers a contract's operations from a table of handlers by operation name; any other
    /// operation is refused. Every call but sign-in needs a ticket that this server issued.
    /// </summary>
    public class ServiceDispatch : DispatchProxy
    {
        public const string TicketItem = "ticket";

        private PimServer server;

        private Dictionary<string, Func<object[], object>> handlers;

        private bool needsTicket;

        public static T Create<T>(PimServer server, bool needsTicket, Dictionary<string, Func<object[], object>> handlers)
        {
            var proxy = DispatchProxy.Create<T, ServiceDispatch>();
            var dispatch = (ServiceDispatch)(object)proxy;
            dispatch.server = server;
            dispatch.handlers = handlers;
            dispatch.needsTicket = needsTicket;
            return proxy;
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            if (this.needsTicket && !this.server.Tickets.ContainsKey(this.server.HttpContext.HttpContext?.Items[TicketItem] as string ?? string.Empty))
            {
                throw new FaultException<SecurityFault>(new SecurityFault { Message = "No valid authentication ticket" }, "No valid authentication ticket");
            }

            if (!this.handlers.TryGetValue(targetMethod.Name, out var handler))
            {
                throw new FaultException<DataAccessFault>(new DataAccessFault { Message = $"{targetMethod.Name} is not served by the PIM stand-in" }, "Not served");
            }

            lock (this.server.Model)
            {
                return handler(args);
            }
        }
    }

    /// <summary>
    /// The handler tables, one per contract.
    /// </summary>
    public static class PimServices
    {
        private static object Ok(Action action)
        {
            action();
            return null;
        }

        public static IUnAuthenticatedServiceV2 UnAuthenticated(PimServer server)
        {
            var model = server.Model;
            string Issue(ModelUser user)
            {
                if (user == null)
                {
                    return null;
                }

                var id = Guid.NewGuid().ToString();
                server.Tickets[id] = user;
                return id;
            }

            AuthenticationTicket Ticket(string id) => id == null ? null : new AuthenticationTicket { Id = id };

            return ServiceDispatch.Create<IUnAuthenticatedServiceV2>(server, false, new Dictionary<string, Func<object[], object>>
            {
                ["GetAuthenticationTicket_v2"] = a =>
                {
                    var identity = (Identity)a[0];
                    return Ticket(Issue(model.Users.FirstOrDefault(u => u.Username == identity.Username && u.Password == identity.Password
                        && identity.AuthenticationType == "Custom" && (string.IsNullOrEmpty(identity.Environment) || u.Environments.ContainsKey(identity.Environment)))));
                },
                ["GetAuthenticationTicketUsingApiKey_v2"] = a => Ticket(Issue(model.Users.FirstOrDefault(u => u.ApiKey != null && u.ApiKey == (string)a[0]))),
                ["ValidateStackForTicket"] = a => Ok(() =>
                {
                    if (!server.Tickets.ContainsKey(((AuthenticationTicket)a[0])?.Id ?? string.Empty))
                    {
                        throw new FaultException("Unknown ticket");
                    }
                }),
                ["GetEnvironmentsForEmail"] = a => model.Users.FirstOrDefault(u => u.Email == (string)a[0])?.Environments ?? new Dictionary<string, string>(),
                ["ServerStatus"] = a => $"PIM stand-in running: {model.Entities.Count} entities in {model.Channels.Count} channels",
            });
        }

        public static IDataServiceV2 Data(PimServer server)
        {
            var model = server.Model;
            return ServiceDispatch.Create<IDataServiceV2>(server, true, new Dictionary<string, Func<object[], object>>
            {
                ["GetEntity"] = a => model.ToDto(model.Entity((int)a[0]), (LoadLevel)a[1]),
                ["GetEntities"] = a => ((List<int>)a[0]).Select(model.Entity).Where(e => e != null).Select(e => model.ToDto(e, (LoadLevel)a[1])).ToList(),
                ["GetEntityByUniqueValue"] = a => model.ToDto(model.Entities.FirstOrDefault(e => e.Fields.TryGetValue((string)a[0], out var v) && PimModel.Text(v) == (string)a[1]), (LoadLevel)a[2]),
                ["GetLinksForLinkEntity"] = a => model.Links.Where(l => l.LinkEntityId == (int)a[0]).Select(model.ToDto).ToList(),
                ["GetAllFieldsByFieldType"] = a =>
                {
                    var fieldType = model.FieldTypes.First(f => f.Id == (string)a[0]);
                    return model.Entities.Where(e => e.EntityTypeId == fieldType.EntityTypeId).Select(e => model.Field(e, fieldType)).ToList();
                },
                ["UpdateFieldsForEntityV2"] = a =>
                {
                    var fields = (List<DtoField>)a[0];
                    var entity = model.Entity(fields[0].EntityId);
                    fields.ForEach(f => entity.Fields[f.FieldTypeId] = f.Data);
                    server.EntityUpdated(entity.Id, string.Join(",", fields.Select(f => f.FieldTypeId)));
                    return model.ToDto(entity, LoadLevel.DataOnly);
                },
                ["GetSpecificationFieldsForEntity"] = a => model.SpecificationFieldsFor((int)a[0]),
                ["GetSpecificationFieldTypesForEntity"] = a => model.SpecificationFieldTypesFor((int)a[0]),
            });
        }

        public static IChannelServiceV2 Channel(PimServer server)
        {
            var model = server.Model;
            return ServiceDispatch.Create<IChannelServiceV2>(server, true, new Dictionary<string, Func<object[], object>>
            {
                ["GetAllEntityTypesForChannel"] = a => model.Structure((int)a[0]).Select(s => model.Entity(s.EntityId).EntityTypeId).Distinct().ToList(),
                ["GetEntityIdsForChannelAndEntityType"] = a => model.Structure((int)a[0]).Select(s => s.EntityId).Distinct().Where(id => model.Entity(id).EntityTypeId == (string)a[1]).ToList(),
                ["GetAllStructureEntitiesForEntityInChannel"] = a => model.Structure((int)a[0]).Where(s => s.EntityId == (int)a[1]).ToList(),
                ["GetAllChannelStructureEntitiesFromPath"] = a => model.Structure(int.Parse(((string)a[0]).Split('/')[0])).Where(s => (s.Path + "/").StartsWith((string)a[0])).ToList(),
                ["EntityExistsInChannel"] = a => model.InChannel((int)a[0], (int)a[1]),
                ["GetInboundLinksForEntity"] = a => model.ChannelLinks((int)a[0], l => l.TargetId == (int)a[1]),
                ["GetOutboundLinksForEntity"] = a => model.ChannelLinks((int)a[0], l => l.SourceId == (int)a[1]),
                ["GetOutboundLinksForEntityAndLinkType"] = a => model.ChannelLinks((int)a[0], l => l.SourceId == (int)a[1] && l.LinkTypeId == (string)a[2]),
            });
        }

        public static IModelServiceV2 ModelService(PimServer server)
        {
            var model = server.Model;
            return ServiceDispatch.Create<IModelServiceV2>(server, true, new Dictionary<string, Func<object[], object>>
            {
                ["GetAllEntityTypes"] = a => model.EntityTypes,
                ["GetEntityType"] = a => model.EntityTypes.FirstOrDefault(t => t.Id == (string)a[0]),
                ["GetAllLinkTypes"] = a => model.LinkTypes,
                ["GetLinkType"] = a => model.LinkTypes.FirstOrDefault(l => l.Id == (string)a[0]),
                ["GetAllFieldTypes"] = a => model.FieldTypes,
                ["GetFieldType"] = a => model.FieldTypes.FirstOrDefault(f => f.Id == (string)a[0]),
                ["GetDtoCVLValuesForCVL"] = a => model.Cvls.First(c => c.Id == (string)a[0]).Values.Select(v => model.ToDto((string)a[0], v)).ToList(),
            });
        }

        public static IUtilityServiceV2 Utility(PimServer server)
        {
            var states = server.Model.ConnectorStates;
            return ServiceDispatch.Create<IUtilityServiceV2>(server, true, new Dictionary<string, Func<object[], object>>
            {
                ["GetAllConnectorStates"] = a => states,
                ["GetAllConnectorStatesForConnector"] = a => states.Where(s => s.ConnectorId == (string)a[0]).ToList(),
                ["AddConnectorState"] = a =>
                {
                    var state = (ConnectorState)a[0];
                    state.Id = states.Select(s => s.Id).DefaultIfEmpty().Max() + 1;
                    states.Add(state);
                    return state;
                },
                ["UpdateConnectorState"] = a =>
                {
                    var state = (ConnectorState)a[0];
                    states[states.FindIndex(s => s.Id == state.Id)] = state;
                    return state;
                },
                ["DeleteConnectorState"] = a => states.RemoveAll(s => s.Id == (int)a[0]) > 0,
            });
        }

        public static IUserServiceV2 User(PimServer server)
        {
            var model = server.Model;
            return ServiceDispatch.Create<IUserServiceV2>(server, true, new Dictionary<string, Func<object[], object>>
            {
                ["GetDtoUserByUsername"] = a => model.Users.Where(u => u.Username == (string)a[0])
                    .Select(u => new DtoUser { Id = u.Id, Username = u.Username, Email = u.Email, AuthenticationType = "Custom", Settings = new Dictionary<string, string>() })
                    .FirstOrDefault(),
            });
        }

        public static IPrintServiceV2 Print(PimServer server)
        {
            var model = server.Model;
            return ServiceDispatch.Create<IPrintServiceV2>(server, true, new Dictionary<string, Func<object[], object>>
            {
                ["GetAllEditions"] = a => model.Editions,
            });
        }
    }
}

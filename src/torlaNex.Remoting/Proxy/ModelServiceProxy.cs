/*
 * Client-side gateway to the remote model service. Each public method passes its arguments
 * unchanged to the WCF channel inherited from ClientBase and returns the service's reply, keeping
 * no cache, validation or state of its own; ReCalculateCompletenessForDefinition is the one call
 * that returns nothing. The only logic is fault translation. Typed SOAP faults with SecurityFault,
 * ArgumentFault or DataAccessFault details are rethrown as SecurityException, ArgumentException or
 * PersistanceException, and any other FaultException becomes a plain Exception holding only its
 * message. Exceptions that are not FaultExceptions are not caught, and ClientBase opens the
 * channel on the first call.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using torlaNex.Remoting.Contract.v2;
using torlaNex.Remoting.Dto;
using torlaNex.Remoting.Exceptions;
using torlaNex.Remoting.Faults;
using torlaNex.Remoting.Objects;

#pragma warning disable 1591

namespace torlaNex.Remoting.Proxy
{
    /// <summary>
    /// The proxy class for ModelService
    /// </summary>
    internal class ModelServiceProxy : ClientBase<IModelServiceV2>, IModelServiceV2
    {
        /// <summary>
        /// Initializes a new instance of ModelServiceProxy.cs
        /// </summary>
        internal ModelServiceProxy(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Adds a new Entity Type to torlaNex.
        /// </summary>
        /// <param name="entityType">The Entity Type to add.</param>
        /// <returns>The added Entity Type.</returns>
        public DtoEntityType AddEntityType(DtoEntityType entityType)
        {
            // The catch clauses below depend on their order. FaultException<SecurityFault>,
            // FaultException<ArgumentFault> and FaultException<DataAccessFault> all derive from
            // FaultException, so they must come before the non-generic clause. Otherwise that
            // clause would take every fault, and the compiler would reject the typed clauses after
            // it as unreachable. The order among the three typed clauses does not matter, because
            // a fault instance carries exactly one detail type and matches only one of them.
            try
            {
                // Channel is the typed channel that ClientBase builds from the binding and address
                // given to the constructor. The call blocks until the service replies or the
                // binding's send timeout runs out. The entityType argument is serialized at call
                // time and is never updated in place, so anything the service fills in is visible
                // only on the returned DtoEntityType.
                return Channel.AddEntityType(entityType);
            }
            catch (FaultException<SecurityFault> ex)
            {
                // Only Detail.Message is carried over. The FaultException is not attached as an
                // inner exception, so its fault code and reason are not available to callers.
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                // Detail.Argument becomes the ParamName of the System.ArgumentException, and
                // ArgumentException appends that name to its Message. Callers can therefore read
                // ParamName to see which input the service rejected, for example "entityType",
                // instead of parsing the text.
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                // The server-side stack trace from the fault detail is passed to
                // PersistanceException as its second argument, next to the message. The local
                // stack trace of the new exception starts in this method, not in the service.
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                // Any remaining fault ends up here and is flattened to System.Exception with the
                // fault's reason text as its message. This includes an undeclared fault and one
                // whose detail type has no clause above. Callers cannot tell these apart by type,
                // and the original exception is not kept as InnerException.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Deletes an Entity Type.
        /// </summary>
        /// <param name="id">The id of the Entity Type to delete.</param>
        /// <returns>True if deleted.</returns>
        public bool DeleteEntityType(string id)
        {
            // Deletion by id handles only security and data-access faults as typed. There is no
            // ArgumentFault clause, so an ArgumentFault sent for this call falls through to the
            // generic clause and reaches the caller as a plain Exception carrying the fault
            // reason, not as ArgumentException.
            try
            {
                // The boolean is the service's answer and is returned untouched. A false result
                // raises nothing here, so a caller that needs to know whether anything was deleted
                // must check the return value itself.
                return Channel.DeleteEntityType(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Gets all the defined Entity Types.
        /// </summary>
        /// <returns>A <See cref="T:List{DtoEntityType}"/>.</returns>
        public List<DtoEntityType> GetAllEntityTypes()
        {
            // This read has the same three-clause shape as the other single-purpose reads.
            // Security and data-access faults are typed, and every other fault, ArgumentFault
            // included, becomes Exception.
            try
            {
                // Each call is a separate request, and the list is newly deserialized from the
                // reply. The proxy keeps no copy, so callers may sort or edit the returned list
                // without affecting what a later call returns.
                return Channel.GetAllEntityTypes();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Deletes all Entity Types.
        /// </summary>
        /// <returns>True if deleted.</returns>
        public bool DeleteAllEntityTypes()
        {
            // No argument travels with this request. The whole bulk removal is carried out by the
            // service in a single call, and only its boolean comes back to the caller.
            try
            {
                return Channel.DeleteAllEntityTypes();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                // Because only ex.Message survives, a caller catching this Exception has no fault
                // code or detail object to tell a bulk-delete failure apart from any other
                // unexpected fault.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Get an Entity Type by its id.
        /// </summary>
        /// <param name="id">The id of the Entity Type to get.</param>
        /// <returns>An <see cref="T:DtoEntityType"/>.</returns>
        public DtoEntityType GetEntityType(string id)
        {
            // The id is sent as given, null or empty included, since the proxy does not check it.
            // How an unknown id is answered, whether by a null result or by a fault, is decided by
            // the service and passed through unchanged.
            try
            {
                return Channel.GetEntityType(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Updates an existing Entity Type.</summary>
        /// <param name="entityType"></param>
        /// <returns>The updated Entity Type.</returns>
        public DtoEntityType UpdateEntityType(DtoEntityType entityType)
        {
            // Update also handles ArgumentFault, unlike the single-item get and delete above. A
            // rejected entityType therefore reaches callers as ArgumentException, with ParamName
            // taken from the fault's Argument.
            try
            {
                // The DtoEntityType sent is a snapshot taken at call time. The service's result
                // arrives as a separate instance, and the caller's entityType object keeps its old
                // values.
                return Channel.UpdateEntityType(entityType);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Gets statistics for all defined Entity Types.
        /// </summary>
        /// <returns>A <See cref="T:List{EntityTypeStatistics}"/>.</returns>
        public List<EntityTypeStatistics> GetAllEntityTypeStatistics()
        {
            // Only security and data-access faults are typed for this statistics read. An
            // argument-type fault would surface as plain Exception.
            try
            {
                // The statistics come back as EntityTypeStatistics objects rather than a Dto type.
                // The proxy returns the deserialized list as it is, without summing or reshaping
                // anything.
                return Channel.GetAllEntityTypeStatistics();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Adds a new Link Type to torlaNex.
        /// </summary>
        /// <param name="linkType">The Link Type to add.</param>
        /// <returns>The added Link Type.</returns>
        public DtoLinkType AddLinkType(DtoLinkType linkType)
        {
            // Link Type creation follows the same four-clause form as AddEntityType, with
            // ArgumentFault mapped to ArgumentException whose ParamName is the fault's Argument.
            try
            {
                // The linkType argument is not updated in place. Identifiers or defaults the
                // service assigns are visible only on the returned DtoLinkType, so callers should
                // continue with the result rather than the instance they passed in.
                return Channel.AddLinkType(linkType);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Get a Link Type by its id.
        /// </summary>
        /// <param name="id">The id of the Link Type to get.</param>
        /// <returns>An <see cref="T:DtoLinkType"/>.</returns>
        public DtoLinkType GetLinkType(string id)
        {
            // This is a read by string id with the two-typed-clause set. A fault of any other
            // detail type surfaces as plain Exception with only the reason text.
            try
            {
                return Channel.GetLinkType(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Gets all the defined Link Types.
        /// </summary>
        /// <returns>A <See cref="T:List{DtoLinkType}"/>.</returns>
        public List<DtoLinkType> GetAllLinkTypes()
        {
            // The whole list travels in a single reply, so its size counts against the receive
            // limits of the Binding passed to the constructor. Going over them raises a
            // communication error that is not a FaultException, so none of the clauses here catch
            // it.
            try
            {
                return Channel.GetAllLinkTypes();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Gets all the defined Link Types for a specific Entity Type.
        /// </summary>
        /// <returns>A <See cref="T:List{DtoLinkType}".</returns>
        /// <param name="entityTypeId">The id of the Entity Type we want to get the Link Types for.</param>
        public List<DtoLinkType> GetLinkTypesForEntityType(string entityTypeId)
        {
            // The entityTypeId is used by the service to filter. This method has no ArgumentFault
            // clause while GetCategoriesForEntityType has one, so the two sibling lookups report a
            // rejected id with different exception types: plain Exception here, ArgumentException
            // there.
            try
            {
                return Channel.GetLinkTypesForEntityType(entityTypeId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Deletes all Link Types.
        /// </summary>
        /// <returns>True if deleted.</returns>
        public bool DeleteAllLinkTypes()
        {
            // The parameterless bulk delete of Link Types is one request. Its boolean result is
            // forwarded as is, and faults map with the two typed clauses only.
            try
            {
                return Channel.DeleteAllLinkTypes();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Deletes a Link Type.
        /// </summary>
        /// <param name="id">The id of the Link Type to delete.</param>
        /// <returns>True if deleted.</returns>
        public bool DeleteLinkType(string id)
        {
            // This delete by id has the same catch set as DeleteEntityType: security and
            // data-access faults are typed, and an ArgumentFault becomes plain Exception.
            try
            {
                return Channel.DeleteLinkType(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Updates a Link Type.
        /// </summary>
        /// <param name="linkType"></param>
        /// <returns>The updated Link Type</returns>
        public DtoLinkType UpdateLinkType(DtoLinkType linkType)
        {
            // Link Type updates include the ArgumentFault clause, matching AddLinkType, so both
            // write paths report rejected input as ArgumentException.
            try
            {
                // The updated DtoLinkType is returned as a new deserialized instance, separate
                // from the linkType argument.
                return Channel.UpdateLinkType(linkType);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Adds a new Category to torlaNex.
        /// </summary>
        /// <param name="category">The Category to add.</param>
        /// <returns>The added Category.</returns>
        public DtoCategory AddCategory(DtoCategory category)
        {
            // Category creation uses all four clauses. The typed faults become SecurityException,
            // ArgumentException or PersistanceException, and the rest become Exception.
            try
            {
                // The category object is serialized as it stands when the call is made. Later
                // changes to the caller's instance are not seen by the service, and the returned
                // DtoCategory is a different object.
                return Channel.AddCategory(category);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Get a Category by its id.
        /// </summary>
        /// <param name="id">The id of the Category to get.</param>
        /// <returns>A <See cref="T:DtoCategory"/>.</returns>
        public DtoCategory GetCategory(string id)
        {
            // This read by id has no argument clause, the same as GetEntityType and GetLinkType.
            try
            {
                return Channel.GetCategory(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Gets all the defined Categories.
        /// </summary>
        /// <returns>A <See cref="T:List{DtoCategory}"/>.</returns>
        public List<DtoCategory> GetAllCategories()
        {
            // All Categories come back in one reply. As with the other list reads, a reply larger
            // than the binding allows fails with a non-fault communication error that propagates
            // uncaught.
            try
            {
                return Channel.GetAllCategories();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Deletes a Category.
        /// </summary>
        /// <param name="id">The id of the Category to delete.</param>
        /// <returns>True if deleted.</returns>
        public bool DeleteCategory(string id)
        {
            // The single Category delete forwards the string id untouched and returns the
            // service's boolean. Security and data-access faults are typed, and anything else
            // becomes Exception.
            try
            {
                return Channel.DeleteCategory(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Deletes all Category.
        /// </summary>
        /// <returns>True if deleted.</returns>
        public bool DeleteAllCategories()
        {
            // The bulk delete of Categories takes no arguments and maps faults with the two typed
            // clauses.
            try
            {
                return Channel.DeleteAllCategories();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Updates an existing Category.
        /// </summary>
        /// <param name="category"></param>
        /// <returns>The updated Category.</returns>
        public DtoCategory UpdateCategory(DtoCategory category)
        {
            // The Category update follows the four-clause form used by every update method in this
            // class, except UpdateCVL's parameter list, which differs but catches the same faults.
            try
            {
                return Channel.UpdateCategory(category);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }
        
        /// <summary>
        /// Gets all the defined Categories for a specific Entity Type.
        /// </summary>
        /// <returns>A <See cref="T:List{DtoCategory}.</returns>
        /// <param name="entityTypeId">The id of the Entity Type we want to get the Categories for.</param>
        public List<DtoCategory> GetCategoriesForEntityType(string entityTypeId)
        {
            // This entity-scoped Category lookup is the one ...ForEntityType read that also
            // catches ArgumentFault. A rejected entityTypeId therefore arrives as
            // ArgumentException with ParamName set, instead of the plain Exception that
            // GetLinkTypesForEntityType or GetFieldViewsForEntityType would raise.
            try
            {
                return Channel.GetCategoriesForEntityType(entityTypeId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Adds a new CVL to torlaNex.
        /// </summary>
        /// <param name="cvl">The CVL to add.</param>
        /// <returns>The added CVL.</returns>
        public CVL AddCVL(CVL cvl)
        {
            // CVLs are exchanged as CVL objects from the Objects namespace, not as a Dto type. The
            // same type is sent and received, and the returned instance is separate from the
            // argument.
            try
            {
                return Channel.AddCVL(cvl);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Get a CVL by its id.
        /// </summary>
        /// <param name="id">The id of the CVL to get.</param>
        /// <returns>The CVL.</returns>
        public CVL GetCVL(string id)
        {
            // A CVL is fetched by string id. Only security and data-access faults are typed for
            // this read.
            try
            {
                return Channel.GetCVL(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Get all CVLs defined.
        /// </summary>
        /// <returns>A <see cref="T:List{CVL}"/> with all CVLs.</returns>
        public List<CVL> GetAllCVLs()
        {
            // Every CVL arrives in one list, which counts against the binding's receive quota like
            // the other bulk reads.
            try
            {
                return Channel.GetAllCVLs();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>Gets the defined CVLs count.</summary>
        /// <returns>Defined CVLs count.</returns>
        public int GetCVLCount()
        {
            // The count is computed by the service and returned as an int, so only a number
            // crosses the wire instead of the whole list that GetAllCVLs().Count would need. A
            // result of 0 is a normal return, not a fault.
            try
            {
                return Channel.GetCVLCount();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Deletes a CVL.
        /// </summary>
        /// <param name="id">The id of the CVL to delete.</param>
        /// <returns>True if deleted.</returns>
        public bool DeleteCVL(string id)
        {
            // This is the one CVL-group delete with an ArgumentFault clause. It is listed first
            // here, but since each typed clause matches a distinct detail type, the order among
            // them does not change which clause fires.
            try
            {
                return Channel.DeleteCVL(id);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Deletes all CVLs.
        /// </summary>
        /// <returns>True if deleted.</returns>
        public bool DeleteAllCVLs()
        {
            // The bulk CVL delete is parameterless and handles only security and data-access
            // faults as typed.
            try
            {
                return Channel.DeleteAllCVLs();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Updates an existing CVL.
        /// </summary>
        /// <param name="cvl">The CVL-object to use for the update</param>
        /// <param name="clearParrent">If it should clear the parent, for level 2 CVLs</param>
        /// <returns>The updated CVL-object</returns>
        public CVL UpdateCVL(CVL cvl, bool clearParrent = false)
        {
            // The default of false for clearParrent applies only when the method is called through
            // a ModelServiceProxy reference. C# takes optional values from the static type at the
            // call site, so a call through IModelServiceV2 uses the interface's own declaration.
            try
            {
                // Both the CVL and the flag are forwarded as received; the proxy neither reads
                // clearParrent nor changes the cvl before sending.
                return Channel.UpdateCVL(cvl, clearParrent);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Adds a new CVL value to torlaNex.
        /// </summary>
        /// <param name="cvlValue">The CVL value to add.</param>
        /// <returns>The added CVL value.</returns>
        public CVLValue AddCVLValue(CVLValue cvlValue)
        {
            // Creating a CVL value uses the full four-clause mapping. The cvlValue argument is not
            // changed by the call, and the service's version comes back as the result.
            try
            {
                return Channel.AddCVLValue(cvlValue);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Deletes a CVL value.
        /// </summary>
        /// <param name="id">The id of the CVL value to delete.</param>
        /// <returns>True if deleted.</returns>
        public bool DeleteCVLValue(int id)
        {
            // CVL values are addressed by an int id, while CVLs use string ids. The same int key
            // is taken by GetCVLValue and GetDtoCVLValue.
            try
            {
                return Channel.DeleteCVLValue(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The parameterless DeleteAllCVLValues request is forwarded as is. Unlike
        /// DeleteAllCVLValuesForCVL it takes no cvlId, so no scope is sent with the request.
        /// </summary>
        public bool DeleteAllCVLValues()
        {
            try
            {
                return Channel.DeleteAllCVLValues();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Deletes all CVL Values for a CVL.
        /// </summary>
        /// <param name="cvlId">The id of the CVL to delete CVL values for.</param>
        /// <returns>True if deleted.</returns>
        public bool DeleteAllCVLValuesForCVL(string cvlId)
        {
            // This delete is scoped by cvlId and forwards the string unchanged. Security and
            // data-access faults are typed, and an ArgumentFault would arrive as plain Exception.
            try
            {
                return Channel.DeleteAllCVLValuesForCVL(cvlId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Get a CVL value by its id.
        /// </summary>
        /// <param name="id">The id of the CVL value to get.</param>
        /// <returns>The CVL value.</returns>
        public CVLValue GetCVLValue(int id)
        {
            // This read by int id uses two typed clauses. A DataAccessFault yields
            // PersistanceException carrying the server stack trace from the detail.
            try
            {
                return Channel.GetCVLValue(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Get a CVL value by its key.
        /// </summary>
        /// <param name="key">The key of the CVL value to get.</param>
        /// <param name="cvlId">The id of the CVL</param>
        /// <returns>The CVL value.</returns>
        public CVLValue GetCVLValueByKey(string key, string cvlId)
        {
            // The key comes first and the cvlId second. Both are strings, so swapping them still
            // compiles and just sends a different lookup to the service.
            try
            {
                return Channel.GetCVLValueByKey(key, cvlId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Get all the CVL values for a CVL.
        /// </summary>
        /// <param name="cvlId">The id of the CVL to get CVL values for.</param>
        /// <param name="forceGet">Force get values from DB, or from cache. This parameter should probably always be set to false, unless you have a unusual use.</param>
        /// <returns>A <see cref="T:List{CVLValue}" /> with all the CVL values for a specific CVL.</returns>
        public List<CVLValue> GetCVLValuesForCVL(string cvlId, bool forceGet = false)
        {
            // The forceGet parameter defaults to false only for calls made through this class's
            // type. The proxy forwards the flag untouched, so whether values come from a cache or
            // a fresh read is decided entirely on the service side.
            try
            {
                return Channel.GetCVLValuesForCVL(cvlId, forceGet);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Updates an existing CVL value.
        /// </summary>
        /// <param name="cvlValue">The CVL value to update</param>
        /// <returns>The updated CVL value</returns>
        public CVLValue UpdateCVLValue(CVLValue cvlValue)
        {
            // The CVL value update has all four clauses, so a rejected cvlValue becomes
            // ArgumentException with the fault's Argument as ParamName.
            try
            {
                return Channel.UpdateCVLValue(cvlValue);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Get all CVLValues.
        /// </summary>
        /// <returns>List of all CVLs in it's original Json-string format</returns>
        public string GetAllCVLValues()
        {
            // The result is one string, not a list. The proxy does not parse it, so decoding the
            // content is left to the caller. ArgumentFault is still caught even though no argument
            // is sent.
            try
            {
                return Channel.GetAllCVLValues();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        #region DTOs
        /// <summary>
        /// Adds a new CVL value to torlaNex (Dto version).
        /// </summary>
        /// <param name="cvlValue">The CVL value to add.</param>
        /// <returns>The added CVL value.</returns>
        public DtoCVLValue AddDtoCVLValue(DtoCVLValue cvlValue)
        {
            // This is the Dto counterpart of AddCVLValue and a separate service operation, not a
            // local conversion. Switching a caller between the two changes the contract type that
            // crosses the wire.
            try
            {
                // The returned DtoCVLValue is a fresh instance, separate from the cvlValue
                // argument, which is not modified by the call.
                return Channel.AddDtoCVLValue(cvlValue);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Get a CVL value by its id (Dto version).
        /// </summary>
        /// <param name="id">The id of the CVL value to get.</param>
        /// <returns>The CVL value.</returns>
        public DtoCVLValue GetDtoCVLValue(int id)
        {
            // This is the Dto form of GetCVLValue, with the same int id and the same two typed
            // fault clauses.
            try
            {
                return Channel.GetDtoCVLValue(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Get a CVL value by its key (Dto version).
        /// </summary>
        /// <param name="key">The key of the CVL value to get.</param>
        /// <param name="cvlId">The id of the CVL</param>
        /// <returns>The CVL value.</returns>
        public DtoCVLValue GetDtoCVLValueByKey(string key, string cvlId)
        {
            // The Dto lookup by key uses the same argument order as GetCVLValueByKey, key first
            // and then cvlId. Both are strings, so a swap is not caught at compile time.
            try
            {
                return Channel.GetDtoCVLValueByKey(key, cvlId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Get all the CVL values for a CVL (Dto version).
        /// </summary>
        /// <param name="cvlId">The id of the CVL to get CVL values for.</param>
        /// <param name="forceGet">Force get values from DB, or from cache. This parameter should probably always be set to false, unless you have a unusual use.</param>
        /// <returns>A <see cref="T:List{DtoCVLValue}" /> with all the CVL values for a specific CVL.</returns>
        public List<DtoCVLValue> GetDtoCVLValuesForCVL(string cvlId, bool forceGet = false)
        {
            // The forceGet default here also binds from the static type at the call site, so
            // callers using the interface get that declaration's default, not this one.
            try
            {
                // The cvlId and flag are forwarded unchanged, and the list of DtoCVLValue is
                // returned exactly as deserialized from the reply.
                return Channel.GetDtoCVLValuesForCVL(cvlId, forceGet);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Updates an existing CVL value (Dto version).
        /// </summary>
        /// <param name="cvlValue">The CVL value to update</param>
        /// <returns>The updated CVL value</returns>
        public DtoCVLValue UpdateDtoCVLValue(DtoCVLValue cvlValue)
        {
            // The Dto update uses the four-clause form, matching UpdateCVLValue, so both variants
            // report invalid input as ArgumentException.
            try
            {
                return Channel.UpdateDtoCVLValue(cvlValue);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region FieldViews
        /// <summary>
        /// Adds a new FieldView to torlaNex.
        /// </summary>
        /// <param name="fieldview">The FieldView to add.</param>
        /// <returns>The added FieldView.</returns>
        public DtoFieldView AddFieldView(DtoFieldView fieldview)
        {
            // FieldView creation has all four clauses. The fieldview argument is serialized as it
            // is at call time, and the result is a separate DtoFieldView.
            try
            {
                return Channel.AddFieldView(fieldview);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Get a FieldView by its id.
        /// </summary>
        /// <param name="id">The id of the FieldView to get.</param>
        /// <returns>The FieldView.</returns>
        public DtoFieldView GetFieldView(string id)
        {
            // A FieldView is fetched by string id. As with the other single reads, an
            // argument-type fault turns into a plain Exception.
            try
            {
                return Channel.GetFieldView(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Get all FieldViews defined.
        /// </summary>
        /// <returns>A <see cref="T:List{DtoFieldView}"/> with all FieldViews.</returns>
        public List<DtoFieldView> GetAllFieldViews()
        {
            // All FieldViews come back in one reply, subject to the binding's message size limits
            // like the other list reads.
            try
            {
                return Channel.GetAllFieldViews();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Update an existing torlaNex FieldView with updated values.</summary>
        /// <param name="fieldView">The updated FieldView.</param>
        /// <returns>The Updated FieldView.</returns>
        public DtoFieldView UpdateFieldView(DtoFieldView fieldView)
        {
            // The FieldView update includes the ArgumentFault clause, the same as the other update
            // operations.
            try
            {
                return Channel.UpdateFieldView(fieldView);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Deletes a FieldView.
        /// </summary>
        /// <param name="id">The id of the FieldView to delete.</param>
        /// <returns>True if deleted.</returns>
        public bool DeleteFieldView(string id)
        {
            // This delete by id uses only the security and data-access clauses. Its boolean comes
            // straight from the service and is not checked here.
            try
            {
                return Channel.DeleteFieldView(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Deletes all FieldView.
        /// </summary>
        /// <returns>True if deleted.</returns>
        public bool DeleteAllFieldViews()
        {
            // The bulk FieldView removal is parameterless and forwards the service's boolean
            // unchanged.
            try
            {
                return Channel.DeleteAllFieldViews();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Removes a FieldType from a FieldView.</summary>
        /// <param name="fieldViewId">The id of the FieldView.</param>
        /// <param name="fieldTypeId">The id of the FieldType.</param>
        /// <returns>True if deleted.</returns>
        public bool DeleteFieldTypeFromFieldView(string fieldViewId, string fieldTypeId)
        {
            // Removing a FieldType from a FieldView handles ArgumentFault. The two string ids go
            // in the order fieldViewId, then fieldTypeId, and swapping them still compiles.
            try
            {
                return Channel.DeleteFieldTypeFromFieldView(fieldViewId, fieldTypeId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Adds a FieldType to a FieldView, simulates Add/DeleteFieldTypeToEntityType.</summary>
        /// <param name="fieldViewId">The id of the FieldView.</param>
        /// <param name="fieldTypeId">The id of the FieldType.</param>
        /// <returns>True if adeed.</returns>
        public bool AddFieldTypeToFieldView(string fieldViewId, string fieldTypeId)
        {
            // AddFieldTypeToFieldView has no ArgumentFault clause, unlike its counterpart
            // DeleteFieldTypeFromFieldView. The same invalid-id fault therefore surfaces as
            // ArgumentException when removing but as plain Exception when adding.
            try
            {
                // The ids keep the same order as in DeleteFieldTypeFromFieldView: fieldViewId
                // first, then fieldTypeId.
                return Channel.AddFieldTypeToFieldView(fieldViewId, fieldTypeId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Get all FieldViews that are attached to a EntityType of specified type.</summary>
        /// <param name="entityTypeId">The EntityTypeId to search FieldViews for.</param>
        /// <returns>A <See cref="T:List{DtoFieldView}"/></returns>
        public List<DtoFieldView> GetFieldViewsForEntityType(string entityTypeId)
        {
            // This is a lookup scoped by entityTypeId with only two typed clauses. Its list of
            // DtoFieldView is returned as deserialized.
            try
            {
                return Channel.GetFieldViewsForEntityType(entityTypeId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Gets all FieldTypes that are attached to a FieldView.
        /// </summary>
        /// <param name="fieldViewId">The id of the FieldView.</param>
        /// <returns>A <See cref="T:List{System.String{"/> of fieldtype ids.</returns>
        public List<string> GetFieldTypesForFieldView(string fieldViewId)
        {
            // Only FieldType ids come back, as strings. Getting the DtoFieldType objects takes one
            // GetFieldType call per id, each a separate request.
            try
            {
                return Channel.GetFieldTypesForFieldView(fieldViewId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Gets all FieldViews that a FieldTypeId is connected to
        /// </summary>
        /// <param name="fieldTypeId">The id of the FieldType.</param>
        /// <returns>A <See cref="T:List{System.String{"/> of fieldview ids.</returns>
        public List<string> GetFieldViewsForFieldType(string fieldTypeId)
        {
            // Only SecurityFault gets a typed clause here. A DataAccessFault falls to the generic
            // clause and becomes a plain Exception, so its server stack trace is not kept, unlike
            // GetFieldTypesForFieldView.
            try
            {
                // The result is a list of FieldView ids as strings. The full DtoFieldView objects
                // need separate GetFieldView calls.
                return Channel.GetFieldViewsForFieldType(fieldTypeId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region FieldSets
        /// <summary>
        /// Adds a new FieldSet to torlaNex.
        /// </summary>
        /// <param name="fieldSet">The FieldSet to add.</param>
        /// <returns>The added FieldSet.</returns>
        public DtoFieldSet AddFieldSet(DtoFieldSet fieldSet)
        {
            // FieldSet creation uses all four fault clauses. The returned DtoFieldSet is a new
            // instance, independent of the fieldSet argument.
            try
            {
                return Channel.AddFieldSet(fieldSet);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Gets an torlaNex FieldSet by its id.
        /// </summary>
        /// <param name="id">The id of the FieldSet to get.</param>
        /// <returns>An torlaNex.Remoting.Dto.DtoFieldSet object.</returns>
        public DtoFieldSet GetFieldSet(string id)
        {
            // A FieldSet is read by string id with the two typed clauses used by the other
            // single-item reads.
            try
            {
                return Channel.GetFieldSet(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Gets all defined FieldSets.
        /// </summary>
        /// <returns>A <see cref="T:List{DtoFieldSet}"/> with all FieldSets.</returns>
        public List<DtoFieldSet> GetAllFieldSets()
        {
            // All FieldSets are returned in one reply. There is no paging in this proxy, so the
            // whole set is deserialized at once.
            try
            {
                return Channel.GetAllFieldSets();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Update an existing torlaNex FieldSet with updated values.
        /// </summary>
        /// <param name="fieldSet">The updated FieldSet.</param>
        /// <returns>The Updated FieldSet.</returns>
        public DtoFieldSet UpdateFieldSet(DtoFieldSet fieldSet)
        {
            // The FieldSet update maps ArgumentFault to ArgumentException, the same as
            // UpdateFieldView and UpdateFieldType.
            try
            {
                return Channel.UpdateFieldSet(fieldSet);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Removes an torlaNex FieldSet.
        /// </summary>
        /// <param name="id">The id of the FieldSet to remove.</param>
        /// <returns>True if deleted.</returns>
        public bool DeleteFieldSet(string id)
        {
            // This delete by id forwards the string unchanged. Security and data-access faults are
            // typed, and all others become Exception.
            try
            {
                return Channel.DeleteFieldSet(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Removes all torlaNex FieldSets.
        /// </summary>
        /// <returns>True if deleted.</returns>
        public bool DeleteAllFieldSets()
        {
            // The bulk FieldSet removal takes no arguments and handles the same two typed faults
            // as the other bulk deletes.
            try
            {
                return Channel.DeleteAllFieldSets();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Removes a FieldType from a FieldSet.
        /// </summary>
        /// <param name="fieldSetId">The id of the FieldSet.</param>
        /// <param name="fieldTypeId">The id of the FieldType.</param>
        /// <returns>True if deleted.</returns>
        public bool DeleteFieldTypeFromFieldSet(string fieldSetId, string fieldTypeId)
        {
            // Removing a FieldType from a FieldSet catches ArgumentFault. The arguments are
            // fieldSetId first, then fieldTypeId.
            try
            {
                return Channel.DeleteFieldTypeFromFieldSet(fieldSetId, fieldTypeId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Assigns a FieldType to a FieldSet.
        /// </summary>
        /// <param name="fieldSetId">The id of the FieldSet.</param>
        /// <param name="fieldTypeId">The id of the FieldType to assign.</param>
        /// <returns>True if assigned.</returns>
        public bool AddFieldTypeToFieldSet(string fieldSetId, string fieldTypeId)
        {
            // Unlike AddFieldTypeToFieldView, this add does catch ArgumentFault, placed after the
            // data-access clause. Each clause matches a distinct detail type, so this order does
            // not change which one fires.
            try
            {
                return Channel.AddFieldTypeToFieldSet(fieldSetId, fieldTypeId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Get all FieldSets that are attached to a EntityType of specified type.</summary>
        /// <param name="entityTypeId">The EntityTypeId to search FieldSets for.</param>
        /// <returns>A <See cref="T:List{DtoFieldSet}"/></returns>
        public List<DtoFieldSet> GetFieldSetsForEntityType(string entityTypeId)
        {
            // This lookup is scoped by entityTypeId with only two typed clauses, mirroring
            // GetFieldViewsForEntityType.
            try
            {
                return Channel.GetFieldSetsForEntityType(entityTypeId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Gets all FieldTypes that are attached to a FieldSet.
        /// </summary>
        /// <param name="fieldSetId">The id of the FieldSet.</param>
        /// <returns>A <See cref="T:List{System.String{"/> of fieldtype ids.</returns>
        public List<string> GetFieldTypesForFieldSet(string fieldSetId)
        {
            // FieldType ids are returned as strings. Resolving them to objects takes one
            // GetFieldType request per id.
            try
            {
                return Channel.GetFieldTypesForFieldSet(fieldSetId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Gets all FieldSets that a FieldTypeId is connected to
        /// </summary>
        /// <param name="fieldTypeId">The id of the FieldType.</param>
        /// <returns>A <See cref="T:List{System.String{"/> of fieldset ids.</returns>
        public List<string> GetFieldSetsForFieldType(string fieldTypeId)
        {
            // As in GetFieldViewsForFieldType, only SecurityFault is typed. A DataAccessFault
            // becomes plain Exception and its server stack trace is lost.
            try
            {
                return Channel.GetFieldSetsForFieldType(fieldTypeId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region FieldTypes
        /// <summary>
        /// Adds a new FieldType to torlaNex.
        /// </summary>
        /// <param name="fieldType">The FieldType to add.</param>
        /// <returns>The added FieldType.</returns>
        public DtoFieldType AddFieldType(DtoFieldType fieldType)
        {
            // FieldType creation follows the four-clause form. Anything the service assigns is
            // visible only on the returned DtoFieldType.
            try
            {
                return Channel.AddFieldType(fieldType);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Deletes a FieldType.
        /// </summary>
        /// <param name="id">The id of the FieldType to delete.</param>
        /// <returns>True if deleted.</returns>
        public bool DeleteFieldType(string id)
        {
            // This delete by id uses the two-typed-clause set. An ArgumentFault would reach
            // callers as plain Exception.
            try
            {
                return Channel.DeleteFieldType(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Gets all the defined FieldTypes.
        /// </summary>
        /// <returns>A <See cref="T:List{DtoFieldType}"/> of all defined FieldTypes.</returns>
        public List<DtoFieldType> GetAllFieldTypes()
        {
            // All FieldTypes come back in one list, which counts against the binding's receive
            // limits.
            try
            {
                return Channel.GetAllFieldTypes();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Deletes all FieldTypes.
        /// </summary>
        /// <returns>True if deleted.</returns>
        public bool DeleteAllFieldTypes()
        {
            // The bulk FieldType removal is parameterless, and the service's boolean is passed
            // back unchanged.
            try
            {
                return Channel.DeleteAllFieldTypes();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Gets an torlaNex FieldType by its id.
        /// </summary>
        /// <param name="id">The id of the FieldType to get.</param>
        /// <returns>An torlaNex.Remoting.Dto.DtoFieldType object.</returns>
        public DtoFieldType GetFieldType(string id)
        {
            // A FieldType is fetched by string id. This is also the call used to resolve the ids
            // returned by GetFieldTypesForFieldView and GetFieldTypesForFieldSet.
            try
            {
                return Channel.GetFieldType(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Update an existing torlaNex FieldType with updated values.</summary>
        /// <param name="fieldType">The updated FieldType.</param>
        /// <returns>The Updated FieldType.</returns>
        public DtoFieldType UpdateFieldType(DtoFieldType fieldType)
        {
            // The FieldType update catches ArgumentFault, so a rejected fieldType surfaces as
            // ArgumentException with ParamName set.
            try
            {
                return Channel.UpdateFieldType(fieldType);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Gets all StructureFieldType connected to the specified EntityTypeId and CategoryId.
        /// </summary>
        /// <param name="entityTypeId">The EntityTypeId</param>
        /// <param name="categoryId">The CategoryId, should be "None" if not in a Category</param>
        /// <returns>List of FieldType</returns>
        public List<DtoFieldType> GetFieldTypesForEntityTypeAndCategory(string entityTypeId, string categoryId)
        {
            // The categoryId is forwarded exactly as given. The proxy does not replace null or
            // empty with "None", so a caller wanting FieldTypes outside any Category must pass
            // that string itself.
            try
            {
                return Channel.GetFieldTypesForEntityTypeAndCategory(entityTypeId, categoryId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region Import & export
        /// <summary>
        /// Exports the whole model.
        /// </summary>
        /// <param name="includeCVLItems">True if you also want CVL items included.</param>
        /// <returns>The model as an xml string.</returns>
        public string ExportModelAsXmlString(bool includeCVLItems)
        {
            // The whole model comes back as one XML string in a single reply. Large models,
            // especially with includeCVLItems set to true, count fully against the binding's
            // message size limits, and going over them raises an uncaught communication error.
            try
            {
                return Channel.ExportModelAsXmlString(includeCVLItems);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Imports the model.
        /// </summary>
        /// <param name="xml">The model as an xml string to import.</param>
        /// <returns>True if successful.</returns>
        public bool ImportModelFromXmlString(string xml)
        {
            // The XML is sent as one string. The proxy neither parses nor validates it, so
            // malformed content is detected, if at all, by the service and reported through the
            // fault clauses below.
            try
            {
                // The input has the same type as the output of ExportModelAsXmlString. The result
                // is the service's success flag, and false does not raise anything here.
                return Channel.ImportModelFromXmlString(xml);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region Completenes
        /// <summary>
        /// Completeness definitions are sent as DtoCompletenessDefinition. Like most operations in
        /// this region, the call maps all three typed faults, including ArgumentFault.
        /// </summary>
        public DtoCompletenessDefinition AddCompletenessDefinition(DtoCompletenessDefinition definition)
        {
            try
            {
                return Channel.AddCompletenessDefinition(definition);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// This call catches ArgumentFault even though it sends no argument, keeping the same
        /// four-clause form as the rest of the completeness operations.
        /// </summary>
        public bool DeleteAllCompletenessDefinitions()
        {
            try
            {
                return Channel.DeleteAllCompletenessDefinitions();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The update returns a new DtoCompletenessDefinition from the service. The definition
        /// argument stays as the caller left it.
        /// </summary>
        public DtoCompletenessDefinition UpdateCompletenessDefinition(DtoCompletenessDefinition definition)
        {
            try
            {
                return Channel.UpdateCompletenessDefinition(definition);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Completeness definitions use int ids, unlike the string ids of the model types above.
        /// Faults map with all four clauses.
        /// </summary>
        public DtoCompletenessDefinition GetCompletenessDefinition(int id)
        {
            try
            {
                return Channel.GetCompletenessDefinition(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Every completeness definition comes back in one list. Nothing is cached, so each call
        /// asks the service again.
        /// </summary>
        public List<DtoCompletenessDefinition> GetAllCompletenessDefinitions()
        {
            try
            {
                return Channel.GetAllCompletenessDefinitions();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Deletion by int id here also catches ArgumentFault, unlike the string-id deletes for
        /// Entity Types, Link Types or FieldTypes.
        /// </summary>
        public bool DeleteCompletenessDefinition(int id)
        {
            try
            {
                return Channel.DeleteCompletenessDefinition(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// This is the one operation with no result. It returns once Channel returns without a
        /// fault, and any declared fault is still translated by the clauses below.
        /// </summary>
        public void ReCalculateCompletenessForDefinition(int definitionId)
        {
            try
            {
                // The definitionId is forwarded unchanged. Whatever recalculation happens is done
                // entirely by the service, and nothing about it is reported back to the caller.
                Channel.ReCalculateCompletenessForDefinition(definitionId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        #region CompletenessGroup group
        /// <summary>
        /// Completeness groups are created with the four-clause mapping. The group argument is not
        /// modified, and the result is the service's copy.
        /// </summary>
        public DtoCompletenessGroup AddCompletenessGroup(DtoCompletenessGroup group)
        {
            try
            {
                return Channel.AddCompletenessGroup(group);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The group update returns a separate DtoCompletenessGroup. Rejected input arrives as
        /// ArgumentException.
        /// </summary>
        public DtoCompletenessGroup UpdateCompletenessGroup(DtoCompletenessGroup group)
        {
            try
            {
                return Channel.UpdateCompletenessGroup(group);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// A group is read by int id. ArgumentFault is handled here, unlike the string-id single
        /// reads earlier in the class.
        /// </summary>
        public DtoCompletenessGroup GetCompletenessGroup(int id)
        {
            try
            {
                return Channel.GetCompletenessGroup(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// This returns a list of groups for one definitionId, not a single group, and passes the
        /// deserialized list back unchanged.
        /// </summary>
        public List<DtoCompletenessGroup> GetCompletenessGroupForDefinition(int definitionId)
        {
            try
            {
                return Channel.GetCompletenessGroupForDefinition(definitionId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The single group delete by int id uses all four clauses and returns the service's
        /// boolean.
        /// </summary>
        public bool DeleteCompletenessGroup(int id)
        {
            try
            {
                return Channel.DeleteCompletenessGroup(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// The parameterless removal of all groups still carries the ArgumentFault clause.
        /// </summary>
        public bool DeleteAllCompletenessGroups()
        {
            try
            {
                return Channel.DeleteAllCompletenessGroups();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// This delete is scoped to one definitionId, in contrast to DeleteAllCompletenessGroups,
        /// which sends no scope.
        /// </summary>
        public bool DeleteAllCompletenessGroupsForDefinition(int definitionId)
        {
            try
            {
                return Channel.DeleteAllCompletenessGroupsForDefinition(definitionId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// The arguments are groupId first, then ruleId. DeleteCompletenessBusinessRuleForGroup
        /// takes the same two ints the other way round, and since both are int, a mix-up compiles
        /// and silently sends a different pair.
        /// </summary>
        public DtoCompletenessBusinessRule GetCompletenessBusinessRulesByGroupAndRule(int groupId, int ruleId)
        {
            try
            {
                return Channel.GetCompletenessBusinessRulesByGroupAndRule(groupId, ruleId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// This returns the business rules for one groupId as a list, deserialized fresh on each
        /// call.
        /// </summary>
        public List<DtoCompletenessBusinessRule> GetCompletenessBusinessRulesForGroup(int groupId)
        {
            try
            {
                return Channel.GetCompletenessBusinessRulesForGroup(groupId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        #region Rules
        /// <summary>
        /// The rule is sent as a DtoCompletenessBusinessRule. The returned instance reflects the
        /// service's stored version and is separate from the argument.
        /// </summary>
        public DtoCompletenessBusinessRule AddCompletenessBusinessRule(DtoCompletenessBusinessRule rule)
        {
            try
            {
                return Channel.AddCompletenessBusinessRule(rule);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The rule comes first and the groupId second, the same order as
        /// ConnectExistingCompletenessBusinessRuleToNewGroup, which takes an identical parameter
        /// list.
        /// </summary>
        public DtoCompletenessBusinessRule UpdateCompletenessBusinessRuleForGroup(DtoCompletenessBusinessRule rule, int groupId)
        {
            try
            {
                return Channel.UpdateCompletenessBusinessRuleForGroup(rule, groupId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Every business rule comes back in one reply. Faults map with all four clauses, although
        /// no argument is sent.
        /// </summary>
        public List<DtoCompletenessBusinessRule> GetAllCompletenessBusinessRules()
        {
            try
            {
                return Channel.GetAllCompletenessBusinessRules();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The order here is ruleId, then groupId, the reverse of
        /// GetCompletenessBusinessRulesByGroupAndRule.
        /// </summary>
        public bool DeleteCompletenessBusinessRuleForGroup(int ruleId, int groupId)
        {
            try
            {
                return Channel.DeleteCompletenessBusinessRuleForGroup(ruleId, groupId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The parameterless rule removal returns the service's boolean unchanged.
        /// </summary>
        public bool DeleteAllCompletenessBusinessRule()
        {
            try
            {
                return Channel.DeleteAllCompletenessBusinessRule();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region Completeness Criteria
        /// <summary>
        /// The criteria list is fetched with all four fault clauses and returned as deserialized
        /// CompletenessCritera objects.
        /// </summary>
        public List<CompletenessCritera> GetAllCompletenessCriteras()
        {
            try
            {
                return Channel.GetAllCompletenessCriteras();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The type string is forwarded as given, with no trimming or case change done by the
        /// proxy.
        /// </summary>
        public CompletenessCritera GetCompletenessCriteraByType(string type)
        {
            try
            {
                return Channel.GetCompletenessCriteraByType(type);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region Completeness Criteria Settings
        /// <summary>
        /// The settings for one businessRuleId come back as CompletenessRuleSetting objects, not a
        /// Dto type.
        /// </summary>
        public List<CompletenessRuleSetting> GetAllCompletenessRuleSettingsForBusinessRule(int businessRuleId)
        {
            try
            {
                return Channel.GetAllCompletenessRuleSettingsForBusinessRule(businessRuleId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The whole settings list is serialized and sent together with ruleId in one request.
        /// Changes the caller makes to the list after the call are not sent.
        /// </summary>
        public bool SetCompletenessBusinessRuleSettings(int ruleId, List<CompletenessRuleSetting> settings)
        {
            try
            {
                return Channel.SetCompletenessBusinessRuleSettings(ruleId, settings);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);     
            }
        }

        /// <summary>
        /// A single setting is changed by passing its int id and the new value as a string. The
        /// proxy does no conversion of value before sending it.
        /// </summary>
        public CompletenessRuleSetting UpdatedCompletenessRuleSetting(int settingId, string value)
        {
            try
            {
                return Channel.UpdatedCompletenessRuleSetting(settingId, value);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region Completeness Actions
        /// <summary>
        /// The actions are sent as a complete list, together with definitionId, ruleId and the
        /// trigger string. The list the service returns is a new instance, not the one passed in.
        /// </summary>
        public List<CompletenessAction> UpdateCompletenessActions(int definitionId, int ruleId, string trigger, List<CompletenessAction> actions)
        {
            try
            {
                return Channel.UpdateCompletenessActions(definitionId, ruleId, trigger, actions);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// The parameter list has the same types as UpdateCompletenessBusinessRuleForGroup, so
        /// choosing between the two is done only by method name.
        /// </summary>
        public DtoCompletenessBusinessRule ConnectExistingCompletenessBusinessRuleToNewGroup(DtoCompletenessBusinessRule rule, int groupId)
        {
            try
            {
                return Channel.ConnectExistingCompletenessBusinessRuleToNewGroup(rule, groupId);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The parameters are definitionid, ruleid and actiontrigger.
        /// GetCompletenessActionsByDefinitionIdGroupIdAndTrigger has an identical int, int, string
        /// signature, so calling the wrong one compiles and sends a group id where a rule id is
        /// meant.
        /// </summary>
        public List<CompletenessAction> GetCompletenessActionsByDefinitionIdRuleIdAndTrigger(int definitionid, int ruleid, string actiontrigger)
        {
            try
            {
                return Channel.GetCompletenessActionsByDefinitionIdRuleIdAndTrigger(definitionid, ruleid, actiontrigger);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The second int is a group id here. Apart from the operation called, this forwards
        /// exactly like the rule-based lookup above.
        /// </summary>
        public List<CompletenessAction> GetCompletenessActionsByDefinitionIdGroupIdAndTrigger(int definitionid, int groupId, string actiontrigger)
        {
            try
            {
                return Channel.GetCompletenessActionsByDefinitionIdGroupIdAndTrigger(definitionid, groupId, actiontrigger);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// This delete has no ArgumentFault clause, unlike most completeness operations, so an
        /// ArgumentFault reaches callers as plain Exception.
        /// </summary>
        public bool DeleteCompletenessAction(int id)
        {
            try
            {
                return Channel.DeleteCompletenessAction(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// As with DeleteCompletenessAction, only security and data-access faults are typed for
        /// this read by int id.
        /// </summary>
        public CompletenessAction GetCompletenessAction(int id)
        {
            try
            {
                return Channel.GetCompletenessAction(id);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Creating an action uses all four clauses. The returned CompletenessAction is separate
        /// from the action argument.
        /// </summary>
        public CompletenessAction AddCompletenessAction(CompletenessAction action)
        {
            try
            {
                return Channel.AddCompletenessAction(action);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The action update maps ArgumentFault to ArgumentException, matching
        /// AddCompletenessAction.
        /// </summary>
        public CompletenessAction UpdateCompletenessAction(CompletenessAction action)
        {
            try
            {
                return Channel.UpdateCompletenessAction(action);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Get all environment segments
        /// </summary>
        /// <returns>A List of Segment objects</returns>
        public List<Segment> GetAllSegments()
        {
            // Segments are read in one request with the two-typed-clause set. The list is returned
            // as deserialized.
            try
            {
                return Channel.GetAllSegments();
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Gets latest created and updated model entities since specified date
        /// </summary>
        /// <param name="sinceUtcDt">Sinced date of changes</param>
        /// <returns>Entity type/Link types/Fieldsets and Fieldtypes created and updated since date and latest date</returns>
        public EnvironmentLatestChangesSince GetEnvironmentLatestChanges(DateTime sinceUtcDt)
        {
            // The sinceUtcDt value is sent as the caller supplied it, with no conversion to UTC in
            // the proxy, so its Kind is whatever the caller set.
            try
            {
                // The result bundles the model changes the service reports since the given time
                // into one EnvironmentLatestChangesSince object. A caller polling repeatedly must
                // choose each next sinceUtcDt itself, because the proxy keeps no record of earlier
                // calls.
                return Channel.GetEnvironmentLatestChanges(sinceUtcDt);
            }
            catch (FaultException<SecurityFault> ex)
            {
                throw new SecurityException(ex.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ex)
            {
                throw new ArgumentException(ex.Detail.Message, ex.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> ex)
            {
                throw new PersistanceException(ex.Detail.Message, ex.Detail.StackTrace);
            }
            catch (FaultException ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}

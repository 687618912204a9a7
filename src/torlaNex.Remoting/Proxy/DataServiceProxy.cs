using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;

using torlaNex.Remoting.Contract.v2;
using torlaNex.Remoting.Dto;
using torlaNex.Remoting.Exceptions;
using torlaNex.Remoting.Faults;
using torlaNex.Remoting.Objects;
using torlaNex.Remoting.Query;


namespace torlaNex.Remoting.Proxy
{

    /// <summary>
    /// This is the implementation of a proxy for the IDataService interface.
    /// </summary>
    /// <remarks>
    /// <para>Ths proxy class is used by <see cref="TorlaNexConnector" />.</para>
    /// <para>Handling of <see cref="FaultException" />'s is performed against the typesafe fault exceptions raised
    /// in the web servlice connection.</para>
    /// </remarks>
    internal class DataServiceProxy : ClientBase<IDataServiceV2>, IDataServiceV2
    {

        #region Constructor

        /// <summary>
        /// Constructor used to create a proxy using a specific <see cref="Binding" /> and 
        /// a specific <see cref="EndpointAddress" />.
        /// </summary>
        /// <param name="binding">The binding that will be used for the connection.</param>
        /// <param name="remoteAddress">The endpoint address of the web service.</param>
        internal DataServiceProxy(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        { }

        #endregion /* Constructor */



        #region Methods

        /// <summary>
        /// Adds an entity to the remote service.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entity">The entity that should be added.</param>
        /// <returns>The updated version of the entity that was added.</returns>
        public DtoEntity AddEntity(Entity entity)
        {
            // Every method in this proxy has the same shape: it forwards the call through Channel
            // and translates the service's declared faults into local exceptions. ClientBase opens
            // the channel on the first call if Open was not called, so the first operation also
            // bears the cost of connecting. Each method catches only the fault types listed for
            // it. A typed fault that a given method does not list falls through to the last catch.
            try
            {
                // The result is passed back unchanged, and the proxy adds no null checks, so a
                // null from the service reaches the caller as null. Non-fault errors from the
                // channel, such as CommunicationException or TimeoutException, are caught nowhere
                // in this class. A declared fault does not fault the channel, so the proxy stays
                // usable after any mapped exception. A CommunicationException or TimeoutException
                // can leave it Faulted, and then further calls fail until a new proxy is created.
                // Dispose on a Faulted ClientBase throws, so owners close it with Abort in that
                // state.
                return this.Channel.AddEntity(entity);
            }
            catch (FaultException<SecurityFault> se)
            {
                // A SecurityFault becomes SecurityException, built from the detail message alone.
                // System.Security is not imported, so this is not
                // System.Security.SecurityException. The constructor receives only a string, so
                // the fault code and reason are not available to the caller.
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                // The second argument of ArgumentException is the parameter name. The fault's
                // Argument therefore lands in ParamName, and ArgumentException appends it to its
                // Message. When Argument is null, ParamName is null and Message is the detail
                // message alone.
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                // A DataAccessFault becomes PersistanceException, which carries the detail message
                // and the stack trace text from the fault detail. That trace describes the service
                // side, not this process.
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                // An OperationCancelledFault becomes CancelledOperationException, built from the
                // detail message only.
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                // This catch must stay last. FaultException<T> derives from FaultException, and C#
                // rejects a catch clause placed after a catch of its base type. It turns every
                // remaining fault, undeclared or simply not listed above, into a plain Exception
                // holding only the fault reason text. Callers cannot tell these faults apart by
                // type.
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This is the DtoEntity counterpart of AddEntity, with the same five catches. A catch
        /// added to or removed from one should be mirrored in the other so both paths raise the
        /// same exception types.
        /// </summary>
        public DtoEntity AddEntityV2(DtoEntity entity)
        {
            try
            {
                return this.Channel.AddEntityV2(entity);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Sets a segment for an entity.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityId">The id of the entity that should have its segment set.</param>
        /// <param name="segmentId">The id of the segment to be set.</param>
        /// <returns>The Entity that had its segment set.</returns>
        public Entity SetEntitySegment(int entityId, int segmentId)
        {
            // Security, argument, data access and cancellation faults are mapped here. The result
            // is an Entity rather than the DtoEntity that most entity methods here return.
            try
            {
                return this.Channel.SetEntitySegment(entityId, segmentId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Sets a segment for a list of entities.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityIds">The ids of the entities that should have their segment set.</param>
        /// <param name="segmentId">The id of the segment to be set.</param>
        public bool SetSegmentForEntities(List<int> entityIds, int segmentId)
        {
            // The whole id list travels in one request and the proxy does not split it, so a large
            // list is subject to the binding's message size limits. The boolean result is passed
            // through, and the proxy gives false no meaning of its own.
            try
            {
                return this.Channel.SetSegmentForEntities(entityIds, segmentId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Adds a collection of entities to the remote service.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entities">The entities that should be added.</param>
        /// <param name="performValidate">If true the entities are validated against the defined validation rules before the save is performed.</param>
        /// <param name="performCompleteness">If true the entities are validated against the defined completeness before the save is performed.</param>
        /// <returns>A List of the updated versions of the added entities.</returns>
        public List<DtoEntity> AddEntities(List<Entity> entities, bool performValidate, bool performCompleteness)
        {
            // Both flags are sent as given, so validation, completeness checks and any
            // ArgumentFault they cause happen remotely. A fault fails the whole call with a single
            // exception, and no partial list is returned.
            try
            {
                return this.Channel.AddEntities(entities, performValidate, performCompleteness);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This is the DtoEntity form of AddEntities, with the same flags and the same four mapped
        /// fault types.
        /// </summary>
        public List<DtoEntity> AddEntitiesV2(List<DtoEntity> entities, bool performValidate, bool performCompleteness)
        {
            try
            {
                return this.Channel.AddEntitiesV2(entities, performValidate, performCompleteness);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Imports a file into the database.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="fileImportConfigurationModel">Defines what and how to import.</param>
        /// <param name="file">A byte array with the file to be imported.</param>
        /// <returns>A string with a token to be used for checking import progress.</returns>
        public string ImportEntityFile(FileImportConfigModel fileImportConfigurationModel, byte[] file)
        {
            // The file travels whole as a byte array inside the request message, so its size
            // counts against the binding's message size limits. The returned string is the value
            // later passed as batchId to GetImportFileResults and GetBatchStatuses.
            try
            {
                return this.Channel.ImportEntityFile(fileImportConfigurationModel, file);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets the result for a file import.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="batchId">The id that was generated when the file was imported.</param>
        /// <param name="errorsOnly">If errors only or all rows.</param>
        /// <returns>A byte array containing the import state as an CSV file.</returns>
        public byte[] GetImportFileResults(string batchId, bool errorsOnly)
        {
            // The CSV arrives as one byte array in the reply. Its size is therefore bounded by the
            // binding's maximum received message size, not by anything in this proxy. An oversize
            // reply surfaces as a CommunicationException that is not caught here.
            try
            {
                return this.Channel.GetImportFileResults(batchId, errorsOnly);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets the result for a file import.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="batchId">The id that was generated when the file was imported.</param>
        /// <returns>A Dictionary where the Key is the status name and the value is number of the status
        /// that exists for the given batch.</returns>
        public Dictionary<string, string> GetBatchStatuses(string batchId)
        {
            // The counts arrive as strings in the dictionary values and the proxy does no
            // conversion, so callers parse them themselves.
            try
            {
                return this.Channel.GetBatchStatuses(batchId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets all file import batches as a zip.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <returns>A string with a zip-serialized list of all file import batches.</returns>
        public string GetImportFileBatches()
        {
            // The zip-serialized batch list arrives as a string and is passed through unopened.
            // Decoding it is left to the caller.
            try
            {
                return this.Channel.GetImportFileBatches();
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets the entity that matches the id.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="id">The id of the entity.</param>
        /// <param name="level">The load level of the loaded entity. Determines how much data should be loaded.</param>
        /// <returns>The entity that matches the given criteria. Null if no match was found.</returns>
        public DtoEntity GetEntity(int id, LoadLevel level)
        {
            // Only SecurityFault and DataAccessFault are mapped here. An ArgumentFault or
            // OperationCancelledFault from this call does not become ArgumentException or
            // CancelledOperationException; it reaches the last catch as a plain Exception.
            try
            {
                return this.Channel.GetEntity(id, level);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Deletes the entity with the given id.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="id">The id of the entity that should be deleted.</param>
        /// <returns>True if something was deleted. False if no entity with the given id was found.</returns>
        public bool DeleteEntity(int id)
        {
            // Cancellation is mapped here but ArgumentFault is not, so an argument fault from this
            // call surfaces as a plain Exception.
            try
            {
                return this.Channel.DeleteEntity(id);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Deletes all entities.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <returns>True upon successful delete.</returns>
        public bool DeleteAllEntities()
        {
            // Only security and data access faults are mapped. Any other fault, cancellation
            // included, becomes a plain Exception. The delete is one request with no paging, so a
            // slow service runs into the binding's send timeout. That surfaces as a
            // TimeoutException, uncaught here, which does not tell whether the delete went
            // through.
            try
            {
                return this.Channel.DeleteAllEntities();
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Updated an entity.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entity">The entity to be updated.</param>
        /// <returns>The updated version of the entity.</returns>
        public DtoEntity UpdateEntity(Entity entity)
        {
            // This method and the other three update methods map the widest set of faults in the
            // class. RevisionFault and EntityLockedFault are mapped only in UpdateEntity,
            // UpdateEntityV2, UpdateFieldsForEntity and UpdateFieldsForEntityV2. Elsewhere they
            // surface as a plain Exception.
            try
            {
                return this.Channel.UpdateEntity(entity);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<RevisionFault> fe)
            {
                // A RevisionFault, the service's stale-revision signal, becomes
                // FieldHasBeenUpdatedException built from its message. Reloading the entity before
                // retrying is the only way this proxy offers to get past it.
                throw new FieldHasBeenUpdatedException(fe.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException<EntityLockedFault> le)
            {
                // Only the locking user's name goes into EntityIsLockedException. The fault's
                // message is not carried over.
                throw new EntityIsLockedException(le.Detail.Username);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This is the DtoEntity form of UpdateEntity, with the same six typed mappings, including
        /// the revision and lock faults.
        /// </summary>
        public DtoEntity UpdateEntityV2(DtoEntity entity)
        {
            try
            {
                return this.Channel.UpdateEntityV2(entity);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<RevisionFault> fe)
            {
                throw new FieldHasBeenUpdatedException(fe.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException<EntityLockedFault> le)
            {
                throw new EntityIsLockedException(le.Detail.Username);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Updates and saves the fields on the specified entity. If a field does not exist it is ignored. 
        /// If a field already exists on the database it is updated and if not it is added.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="fields">The fields to be updated and added to the specified entity. All fields in the list
        /// spanning over the same entity. The field must have the EntityId set.</param>
        /// <returns>The updated version of the entity involved.</returns>
        public DtoEntity UpdateFieldsForEntity(List<Field> fields)
        {
            // All fields travel in one message and the service resolves the entity from their
            // EntityId. The proxy does not check that EntityId is set or that every field names
            // the same entity, so those checks happen remotely.
            try
            {
                return this.Channel.UpdateFieldsForEntity(fields);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<RevisionFault> re)
            {
                // The stale-revision mapping is the same as in UpdateEntity, so a field changed on
                // the service since it was loaded surfaces as FieldHasBeenUpdatedException.
                throw new FieldHasBeenUpdatedException(re.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException<EntityLockedFault> le)
            {
                throw new EntityIsLockedException(le.Detail.Username);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This is the DtoField form of UpdateFieldsForEntity, with an identical fault mapping,
        /// including the revision and lock faults.
        /// </summary>
        public DtoEntity UpdateFieldsForEntityV2(List<DtoField> fields)
        {
            try
            {
                return this.Channel.UpdateFieldsForEntityV2(fields);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<RevisionFault> re)
            {
                throw new FieldHasBeenUpdatedException(re.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException<EntityLockedFault> le)
            {
                throw new EntityIsLockedException(le.Detail.Username);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Get field from entity with specified id.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityId">The id of the entity whos field to retrieve.</param>
        /// <param name="fieldTypeId">The id of the field type to retrieve.</param>
        /// <returns>The field that matches the specified field type id otherwise null.</returns>
        public DtoField GetField(int entityId, string fieldTypeId)
        {
            // ArgumentFault is mapped here, unlike in GetFieldValue and GetDtoFieldValue, which
            // map only security and data access faults. An ArgumentFault from those two getters
            // surfaces as a plain Exception, while here it becomes ArgumentException.
            try
            {
                return this.Channel.GetField(entityId, fieldTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Get field value from entity with the specified id.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityId">The id of the entity whos field to retrieve.</param>
        /// <param name="fieldTypeId">The id of the field type to retrieve.</param>
        /// <returns>The field value of the specified field type id otherwise null.</returns>
        public object GetFieldValue(int entityId, string fieldTypeId)
        {
            // The value comes back typed as object, so its runtime type is whatever the service's
            // serializer produced, and the caller does the casting. Only security and data access
            // faults are mapped.
            try
            {
                return this.Channel.GetFieldValue(entityId, fieldTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This is the typed alternative to GetFieldValue, returning a DtoFieldValue instead of a
        /// bare object. The fault mapping is the same: security and data access only.
        /// </summary>
        public DtoFieldValue GetDtoFieldValue(int entityId, string fieldTypeId)
        {
            try
            {
                return this.Channel.GetDtoFieldValue(entityId, fieldTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets all the fiels where the field type is part of the supplied list of field type id's for the entity id supplied.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityId">The id of the entity containing the desired fields.</param>
        /// <param name="fieldTypeIds">List of field type id's to retrieve.</param>
        /// <returns>List of fields</returns>
        public List<DtoField> GetFields(int entityId, List<string> fieldTypeIds)
        {
            // Here the DataAccessFault and ArgumentFault catches come in the reverse of the usual
            // order. This has no effect, because the typed FaultException instantiations are
            // unrelated types and at most one of them can match. An empty fieldTypeIds list is
            // forwarded as is, and the service decides what comes back for it.
            try
            {
                return this.Channel.GetFields(entityId, fieldTypeIds);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets all fields for a specific entity
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityId">The id of the entity.</param>
        /// <returns>List of the matching fields</returns>
        public List<DtoField> GetFieldsForEntity(int entityId)
        {
            // Security, data access and argument faults are mapped. Cancellation is not, so it
            // would surface as a plain Exception.
            try
            {
                return this.Channel.GetFieldsForEntity(entityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets a list containing all versions of a field, starting with the oldest ending with the newest (i.e. current position in the list).
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityId">The id of the ntity whos field to retrieve</param>
        /// <param name="fieldTypeId">The id of the field type to retrieve</param>
        /// <returns>List containing field revisions</returns>
        public List<Field> GetFieldHistory(int entityId, string fieldTypeId)
        {
            // This returns Field objects, while GetFieldHistoryV2 returns DtoField. The proxy does
            // not sort, so the order is exactly as the service sends it.
            try
            {
                return this.Channel.GetFieldHistory(entityId, fieldTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This is the DtoField form of GetFieldHistory, with the same mapping of security, data
        /// access and argument faults.
        /// </summary>
        public List<DtoField> GetFieldHistoryV2(int entityId, string fieldTypeId)
        {
            try
            {
                return this.Channel.GetFieldHistoryV2(entityId, fieldTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets the latest versions (by given max number) of a field.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityId">The id of the entity whos field to retrieve.</param>
        /// <param name="fieldTypeId">The id of the field type to retrieve.</param>
        /// <param name="maxNumberOfRevisions">The max number of revisions to retrieve.</param>
        /// <returns>List bf the lates revisions.</returns>
        public List<FieldRevision> GetFieldRevisions(int entityId, string fieldTypeId, int maxNumberOfRevisions)
        {
            // maxNumberOfRevisions is forwarded unchecked, so zero or negative values reach the
            // service unchanged. Any ArgumentFault raised for them becomes ArgumentException here.
            try
            {
                return this.Channel.GetFieldRevisions(entityId, fieldTypeId, maxNumberOfRevisions);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets all fields of a certain field type
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="fieldTypeId">The id of the field type to retrieve</param>
        /// <returns>List containing fields</returns>
        public List<DtoField> GetAllFieldsByFieldType(string fieldTypeId)
        {
            // Every field of the type comes back in one reply with no paging. For a large data set
            // the reply size is bounded by the binding's maximum received message size.
            try
            {
                return this.Channel.GetAllFieldsByFieldType(fieldTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Creates new revision of an entity.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityId">The id of the entity to create new version of.</param>
        /// <returns>Entity containing details about the new revision</returns>
        public DtoEntity CreateNewVersion(int entityId)
        {
            // Security, argument, data access and cancellation faults are mapped. GetEntityVersion
            // maps only security and data access faults, so the two calls raise different
            // exception types for an argument fault.
            try
            {
                return this.Channel.CreateNewVersion(entityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Get the specified revision of an entity.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityId">The id of the entity to retrive version of.</param>
        /// <param name="version">The version of the entity to retrieve</param>
        /// <returns>Entity containing details of revision to retrieve</returns>
        public DtoEntity GetEntityVersion(int entityId, int version)
        {
            // Only security and data access faults are mapped. An ArgumentFault here surfaces as a
            // plain Exception rather than ArgumentException.
            try
            {
                return this.Channel.GetEntityVersion(entityId, version);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Get the entity that contains the given value for an attribute field type.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="fieldTypeId">The id of the field.</param>
        /// <param name="value">The value of the field.</param>
        /// <param name="level">The load level of the loaded entity. Determines how much data should be loaded.</param>
        /// <returns>The entity that matches the given unique value. Null if no match was found.</returns>
        public DtoEntity GetEntityByUniqueValue(string fieldTypeId, string value, LoadLevel level)
        {
            // value is sent as a string whatever the field's data type, so any formatting it needs
            // is the caller's job. ArgumentFault is not mapped and would surface as a plain
            // Exception.
            try
            {
                return this.Channel.GetEntityByUniqueValue(fieldTypeId, value, level);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets a list of entities from a list of entity id's.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="idList">List of entity id's.</param>
        /// <param name="level">The load level of the entities to load.</param>
        /// <returns>List of entities that matched.</returns>
        public List<DtoEntity> GetEntities(List<int> idList, LoadLevel level)
        {
            // Only matches come back, so the list length can differ from idList. The proxy does
            // not reorder the result, and ids that match nothing are not reported.
            try
            {
                return this.Channel.GetEntities(idList, level);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Locks an entity.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="id">The id of the entity to lock.</param>
        /// <param name="username">The name of the user performing the lock.</param>
        /// <returns>The updated entity.</returns>
        public DtoEntity LockEntity(int id, string username)
        {
            // EntityLockedFault is not mapped here; only the four update methods map it. A
            // locked-entity fault from this call therefore surfaces as a plain Exception.
            try
            {
                return this.Channel.LockEntity(id, username);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets all entities that are locked.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <returns>List of entities that are locked.</returns>
        public List<DtoEntity> GetAllLockedEntities()
        {
            // Only security and data access faults are mapped, and all locked entities come back
            // in one reply.
            try
            {
                return this.Channel.GetAllLockedEntities();
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This is the per-user form of GetAllLockedEntities. The username goes to the service
        /// unchanged, so matching rules such as case are decided remotely.
        /// </summary>
        public List<DtoEntity> GetAllLockedEntitiesForUser(string username)
        {
            try
            {
                return this.Channel.GetAllLockedEntitiesForUser(username);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Unlocks an entity.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="id">The id of the entity to unlock.</param>
        /// <returns>The updated entity.</returns>
        public DtoEntity UnLockEntity(int id)
        {
            // The same four fault types are mapped as in LockEntity: security, argument, data
            // access and cancellation.
            try
            {
                return this.Channel.UnLockEntity(id);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This is the bulk form of UnLockEntity, sent as one message. A fault fails the whole call
        /// with one exception, and the boolean result is passed through as returned.
        /// </summary>
        public bool UnLockEntities(List<int> entityIds)
        {
            try
            {
                return this.Channel.UnLockEntities(entityIds);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets resources linked to an entity.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityId">The id of the entity to retreive the resources for.</param>
        /// <param name="includeSubEntitesResources">Boolean specifying if returned resources should include resources on sub entities.</param>
        /// <returns>List of lightboard entities.</returns>
        public List<DtoEntity> GetResourcesForLightBoard(int entityId, bool includeSubEntitesResources)
        {
            // The flag is forwarded unchanged. Including sub-entity resources widens the reply,
            // which counts against the binding's maximum received message size.
            try
            {
                return this.Channel.GetResourcesForLightBoard(entityId, includeSubEntitesResources);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Get resources that are connected to specified entities.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityIds">List of entityid's to get resources for.</param>
        /// <param name="includeSubEntitesResources">Boolean specifying if returned resources should include resources on sub entities.</param>
        public List<DtoEntity> GetEntityResourcesForLightBoard(List<int> entityIds, bool includeSubEntitesResources)
        {
            // This is the list form of GetResourcesForLightBoard, with the same three mapped fault
            // types. All ids go in one request.
            try
            {
                return this.Channel.GetEntityResourcesForLightBoard(entityIds, includeSubEntitesResources);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets resources linked to an entity.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityId">The id of the entity to retreive the resources for.</param>
        /// <returns>List of resources.</returns>
        public List<DtoEntity> GetResourcesForEntity(int entityId)
        {
            // Security, argument and data access faults are mapped. Cancellation is not, so it
            // would surface as a plain Exception.
            try
            {
                return this.Channel.GetResourcesForEntity(entityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Get resources that are connected to specified entities.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityIds">List of entityid's to get resources for.</param>
        public List<DtoEntity> GetResourcesForEntities(List<int> entityIds)
        {
            // This is the list form of GetResourcesForEntity, with the same fault mapping. All ids
            // go in one request.
            try
            {
                return this.Channel.GetResourcesForEntities(entityIds);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets data on an entity.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityId">The id of the entity to perform the search on.</param>
        /// <returns>List containing data</returns>
        public List<EntityHistory> GetEntityHistory(int entityId)
        {
            // Only security and data access faults are mapped. An ArgumentFault surfaces as a
            // plain Exception.
            try
            {
                return this.Channel.GetEntityHistory(entityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Sets field set for entities.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityId">The Id of the entity to Set the fieldset for</param>
        /// <param name="fieldSetId">The id of the fieldset, or null to remove a fieldset</param>
        /// <returns>The updated entity.</returns>
        public DtoEntity SetEntityFieldSet(int entityId, string fieldSetId)
        {
            // A null fieldSetId is forwarded as null. The proxy neither turns it into an empty
            // string nor calls RemoveEntityFieldSet in its place.
            try
            {
                return this.Channel.SetEntityFieldSet(entityId, fieldSetId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Remove entity fieldset.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityId">The id of the entity to remove fieldset for.</param>
        /// <returns>The updated entity.</returns>
        public DtoEntity RemoveEntityFieldSet(int entityId)
        {
            // This is a separate remote operation from passing null to SetEntityFieldSet. Both map
            // the same three fault types.
            try
            {
                return this.Channel.RemoveEntityFieldSet(entityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets all entities with the given entity type id
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityTypeId">Entity type id.</param>
        /// <param name="level">The load level of the entities to load.</param>
        /// <returns>List of entities</returns>
        public List<DtoEntity> GetAllEntitiesForEntityType(string entityTypeId, LoadLevel level)
        {
            // There is no count limit here, unlike GetEntitiesForEntityType. With a heavy
            // LoadLevel the reply can exceed the binding's maximum received message size, which
            // surfaces as a CommunicationException not caught here.
            try
            {
                return this.Channel.GetAllEntitiesForEntityType(entityTypeId, level);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets all entities with the given entity type id, with a max count of entities to import
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="maxCount">The max count of entities to retrieve.</param>
        /// <param name="entityTypeId">Entity type id.</param>
        /// <param name="level">The load level of the entities to load.</param>
        /// <returns>List of entities</returns>
        public List<DtoEntity> GetEntitiesForEntityType(int maxCount, string entityTypeId, LoadLevel level)
        {
            // maxCount comes before entityTypeId in the parameter list. It is forwarded unchecked,
            // so the service interprets zero or negative values.
            try
            {
                return this.Channel.GetEntitiesForEntityType(maxCount, entityTypeId, level);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Sets main picture on an entity
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityId">The Id of the entity to Set the main picture for</param>
        /// <param name="resourceId">The id of the resource</param>
        /// <returns>The updated entity.</returns>
        public DtoEntity SetMainPicture(int entityId, int resourceId)
        {
            // The resource id is forwarded without any check that it belongs to the entity, so
            // such checks happen remotely.
            try
            {
                return this.Channel.SetMainPicture(entityId, resourceId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets the number of entities of a particular entity type.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityTypeId">The id of the entity type to count entities of.</param>
        /// <returns>Number of entities that match.</returns>
        public int GetEntityCountForEntityType(string entityTypeId)
        {
            // Only security and data access faults are mapped. An ArgumentFault for an unknown
            // type id surfaces as a plain Exception.
            try
            {
                return this.Channel.GetEntityCountForEntityType(entityTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets all entity id's fof a specific entity type
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityTypeId">The id of the entity type to retrieve.</param>
        /// <returns>List of entity id's.</returns>
        public List<int> GetAllEntityIdsForEntityType(string entityTypeId)
        {
            // This returns ids only. It is lighter than GetAllEntitiesForEntityType when the
            // entities are then fetched in batches through GetEntities.
            try
            {
                return this.Channel.GetAllEntityIdsForEntityType(entityTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets all field values that are present in fields of the field type.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="fieldTypeId">The field type id to perform the value retrieval on.</param>
        /// <returns>List af all values.</returns>
        public List<string> GetAllFieldValuesForField(string fieldTypeId)
        {
            // This differs from GetAllFieldValuesForFieldCaseSensitive only in the remote
            // operation called. Any case folding happens on the service, not here.
            try
            {
                return this.Channel.GetAllFieldValuesForField(fieldTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets all field values that are present in fields of the field type, respecting casing.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="fieldTypeId">The field type id to perform the value retrieval on.</param>
        /// <returns>List af all values.</returns>
        public List<string> GetAllFieldValuesForFieldCaseSensitive(string fieldTypeId)
        {
            // The fault mapping is the same as in GetAllFieldValuesForField: security and data
            // access only.
            try
            {
                return this.Channel.GetAllFieldValuesForFieldCaseSensitive(fieldTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Recalculates the display values for all entities
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        public void ReCalculateDisplayValuesForAllEntities()
        {
            // A TimeoutException from the channel is not caught here and reaches the caller
            // unchanged. A client-side timeout does not tell whether the service finished the
            // recalculation.
            try
            {
                this.Channel.ReCalculateDisplayValuesForAllEntities();
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Recalculates the main pictures for all entities
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        public void ReCalculateMainPictureForAllEntities()
        {
            // The timeout behaviour is the same as in ReCalculateDisplayValuesForAllEntities: a
            // timeout leaves the outcome unknown to the caller.
            try
            {
                this.Channel.ReCalculateMainPictureForAllEntities();
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets entity completeness details for the entity.
        /// </summary>
        /// <param name="entityId">The id of the entity.</param>
        /// <returns>List of completeness details.</returns>
        public List<DtoCompletenessDetail> GetEntityCompletenessDetails(int entityId)
        {
            // Only security and data access faults are mapped. An ArgumentFault surfaces as a
            // plain Exception.
            try
            {
                return this.Channel.GetEntityCompletenessDetails(entityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets the tasks assigned to a user
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="username">username</param>
        /// <param name="maxAmount">maxAmount</param>
        /// <returns>List of task categories</returns>
        public List<DtoTaskCategory> GetTaskAssignedToUser(string username, int maxAmount)
        {
            // maxAmount is forwarded unchecked. The limit and its handling of zero or negative
            // values are decided remotely.
            try
            {
                return this.Channel.GetTaskAssignedToUser(username, maxAmount);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets the tasks created by a user
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="username">username</param>
        /// <param name="maxAmount">maxAmount</param>
        /// <returns>List of task categories</returns>
        public List<DtoTaskCategory> GetTaskCreatedByUser(string username, int maxAmount)
        {
            // maxAmount is forwarded unchecked, as in GetTaskAssignedToUser. Only security and
            // data access faults are mapped.
            try
            {
                return this.Channel.GetTaskCreatedByUser(username, maxAmount);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets the tasks for a user and a group
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="username">username</param>
        /// <param name="groupId">groupId</param>
        /// <param name="maxAmount">maxAmount</param>
        /// <returns>List of task categories</returns>
        public List<DtoTaskCategory> GetTasksByUserAndGroup(string username, string groupId, int maxAmount)
        {
            // username, groupId and maxAmount are all forwarded unchanged. Only security and data
            // access faults are mapped.
            try
            {
                return this.Channel.GetTasksByUserAndGroup(username, groupId, maxAmount);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// No position is passed here, whereas AddLinkFirst, AddLinkLast and AddLinkAt carry one.
        /// Security, argument, data access and cancellation faults are mapped.
        /// </summary>
        public DtoLink AddLink(Link link)
        {
            try
            {
                return this.Channel.AddLink(link);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This is the DtoLink form of AddLink, with the same four mapped fault types.
        /// </summary>
        public DtoLink AddLinkV2(DtoLink link)
        {
            try
            {
                return this.Channel.AddLinkV2(link);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }
        /// <summary>
        /// The same four fault types are mapped as in AddLink.
        /// </summary>
        public bool DeleteLink(int linkId)
        {
            try
            {
                return this.Channel.DeleteLink(linkId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// A null linkEntityId is forwarded as null, not as zero. Only security and data access
        /// faults are mapped here.
        /// </summary>
        public DtoLink FindLink(int sourceEntityId, int targetEntityId, int? linkEntityId, string linkTypeId)
        {
            try
            {
                return this.Channel.FindLink(sourceEntityId, targetEntityId, linkEntityId, linkTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// All ids go in one request, and a fault fails the whole call. The boolean result is
        /// passed through unchanged.
        /// </summary>
        public bool DeleteLinks(List<int> linkIds)
        {
            try
            {
                return this.Channel.DeleteLinks(linkIds);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }
        /// <summary>
        /// Every link is removed in one request. A client-side timeout does not tell whether the
        /// service finished.
        /// </summary>
        public bool DeleteAllLinks()
        {
            try
            {
                return this.Channel.DeleteAllLinks();
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// The link type id is forwarded unchanged. The same four fault types are mapped as in
        /// DeleteLink.
        /// </summary>
        public bool DeleteAllLinksForLinkType(string linkTypeId)
        {
            try
            {
                return this.Channel.DeleteAllLinksForLinkType(linkTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// The inbound and outbound variants take identical parameters. Swapping one call for the
        /// other compiles and deletes the opposite direction, so the method name is the only guard.
        /// </summary>
        public bool DeleteAllInboundLinksForLinkType(int entityId, string linkTypeId)
        {
            try
            {
                return this.Channel.DeleteAllInboundLinksForLinkType(entityId, linkTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This mirrors DeleteAllInboundLinksForLinkType, with the same arguments and fault mapping
        /// but the opposite link direction.
        /// </summary>
        public bool DeleteAllOutboundLinksForLinkType(int entityId, string linkTypeId)
        {
            try
            {
                return this.Channel.DeleteAllOutboundLinksForLinkType(entityId, linkTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// index is forwarded unchecked. ArgumentFault is not mapped here, so an argument fault
        /// from this call surfaces as a plain Exception.
        /// </summary>
        public DtoLink UpdateLinkSortOrder(int linkId, int index)
        {
            try
            {
                return this.Channel.UpdateLinkSortOrder(linkId, index);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Only security and data access faults are mapped. An ArgumentFault surfaces as a plain
        /// Exception.
        /// </summary>
        public DtoLink GetLink(int linkId)
        {
            try
            {
                return this.Channel.GetLink(linkId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// All ids go in one request, and the proxy does not reorder the result.
        /// </summary>
        public List<DtoLink> GetLinks(List<int> linkIds)
        {
            try
            {
                return this.Channel.GetLinks(linkIds);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Only security and data access faults are mapped here, unlike GetInboundLinksForEntity
        /// and GetOutboundLinksForEntity, which also map ArgumentFault.
        /// </summary>
        public List<DtoLink> GetLinksForEntity(int entityId)
        {
            try
            {
                return this.Channel.GetLinksForEntity(entityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This takes the same arguments as FindLink but answers with a bool instead of the link.
        /// Both map only security and data access faults.
        /// </summary>
        public bool LinkAlreadyExists(int sourceEntityId, int targetEntityId, int? linkEntityId, string linkTypeId)
        {
            try
            {
                return this.Channel.LinkAlreadyExists(sourceEntityId, targetEntityId, linkEntityId, linkTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This takes Link objects, while AddLinksV2 takes DtoLink. The boolean result is forwarded
        /// without interpretation.
        /// </summary>
        public bool AddLinks(List<Link> links)
        {
            try
            {
                return this.Channel.AddLinks(links);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This is the DtoLink form of AddLinks, with the same four mapped fault types.
        /// </summary>
        public bool AddLinksV2(List<DtoLink> links)
        {
            try
            {
                return this.Channel.AddLinksV2(links);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// All links are sent in one request, and a fault fails the whole call with one exception.
        /// </summary>
        public bool UpdateLinks(List<Link> links)
        {
            try
            {
                return this.Channel.UpdateLinks(links);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This is the DtoLink form of UpdateLinks, with the same fault mapping.
        /// </summary>
        public bool UpdateLinksV2(List<DtoLink> links)
        {
            try
            {
                return this.Channel.UpdateLinksV2(links);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Security, argument and data access faults are mapped. Cancellation is not, so it would
        /// surface as a plain Exception.
        /// </summary>
        public bool Inactivate(int id)
        {
            try
            {
                return this.Channel.Inactivate(id);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This is the counterpart of Inactivate, with the same three mapped fault types.
        /// </summary>
        public bool Activate(int id)
        {
            try
            {
                return this.Channel.Activate(id);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Security, argument and data access faults are mapped, a wider set than in
        /// GetLinksForEntity.
        /// </summary>
        public List<DtoLink> GetInboundLinksForEntity(int entityId)
        {
            try
            {
                return this.Channel.GetInboundLinksForEntity(entityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }


        /// <summary>
        /// This mirrors GetInboundLinksForEntity for the opposite direction, with the same fault
        /// mapping.
        /// </summary>
        public List<DtoLink> GetOutboundLinksForEntity(int entityId)
        {
            try
            {
                return this.Channel.GetOutboundLinksForEntity(entityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This takes a Link, while AddLinkLastV2 takes a DtoLink. The same four fault types are
        /// mapped as in AddLink.
        /// </summary>
        public DtoLink AddLinkLast(Link link)
        {
            try
            {
                return this.Channel.AddLinkLast(link);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This is the DtoLink form of AddLinkLast.
        /// </summary>
        public DtoLink AddLinkLastV2(DtoLink link)
        {
            try
            {
                return this.Channel.AddLinkLastV2(link);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This takes a Link, while AddLinkFirstV2 takes a DtoLink. The same four fault types are
        /// mapped as in AddLink.
        /// </summary>
        public DtoLink AddLinkFirst(Link link)
        {
            try
            {
                return this.Channel.AddLinkFirst(link);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This is the DtoLink form of AddLinkFirst.
        /// </summary>
        public DtoLink AddLinkFirstV2(DtoLink link)
        {
            try
            {
                return this.Channel.AddLinkFirstV2(link);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// index is forwarded unchecked, so range checks happen remotely. Any ArgumentFault becomes
        /// ArgumentException.
        /// </summary>
        public DtoLink AddLinkAt(Link link, int index)
        {
            try
            {
                return this.Channel.AddLinkAt(link, index);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }
        /// <summary>
        /// This is the DtoLink form of AddLinkAt, with index forwarded unchecked in the same way.
        /// </summary>
        public DtoLink AddLinkAtV2(DtoLink link, int index)
        {
            try
            {
                return this.Channel.AddLinkAtV2(link, index);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// All links go in one message with one shared index. The proxy does not check that they
        /// share an entity or a link type.
        /// </summary>
        public bool AddLinksForEntityAndLinkTypeAt(List<Link> links, int index)
        {
            try
            {
                return this.Channel.AddLinksForEntityAndLinkTypeAt(links, index);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }
        /// <summary>
        /// This is the DtoLink form of AddLinksForEntityAndLinkTypeAt, with the same shared index.
        /// </summary>
        public bool AddLinksForEntityAndLinkTypeAtV2(List<DtoLink> links, int index)
        {
            try
            {
                return this.Channel.AddLinksForEntityAndLinkTypeAtV2(links, index);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException<OperationCancelledFault> oe)
            {
                throw new CancelledOperationException(oe.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }
        /// <summary>
        /// Security, argument and data access faults are mapped. Cancellation would surface as a
        /// plain Exception.
        /// </summary>
        public List<DtoLink> GetOutboundLinksForEntityAndLinkType(int entityId, string linkTypeId)
        {
            try
            {
                return this.Channel.GetOutboundLinksForEntityAndLinkType(entityId, linkTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// The dictionary keys are DtoEntity instances created during deserialization. A lookup
        /// with a different DtoEntity instance finds its entry only if DtoEntity defines value
        /// equality; otherwise callers enumerate the entries.
        /// </summary>
        public Dictionary<DtoEntity, List<DtoLink>> GetOutboundLinksForEntitiesAndLinkType(List<int> entityIds, string linkTypeId)
        {
            try
            {
                return this.Channel.GetOutboundLinksForEntitiesAndLinkType(entityIds, linkTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Keys are deserialized DtoEntity instances, with the same lookup caveat as in
        /// GetOutboundLinksForEntitiesAndLinkType.
        /// </summary>
        public Dictionary<DtoEntity, List<DtoLink>> GetInboundLinksForEntitiesAndLinkType(List<int> entityIds, string linkTypeId)
        {
            try
            {
                return this.Channel.GetInboundLinksForEntitiesAndLinkType(entityIds, linkTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Keys are deserialized DtoEntity instances, so a lookup by another instance matches only
        /// under value equality.
        /// </summary>
        public Dictionary<DtoEntity, List<DtoLink>> GetLinksForLinkEntities(List<int> entityIds)
        {
            try
            {
                return this.Channel.GetLinksForLinkEntities(entityIds);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This mirrors GetOutboundLinksForEntityAndLinkType for inbound links, with the same three
        /// mapped fault types.
        /// </summary>
        public List<DtoLink> GetInboundLinksForEntityAndLinkType(int entityId, string linkTypeId)
        {
            try
            {
                return this.Channel.GetInboundLinksForEntityAndLinkType(entityId, linkTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }


        /// <summary>
        /// Security, argument and data access faults are mapped. Cancellation would surface as a
        /// plain Exception.
        /// </summary>
        public List<DtoLink> GetLinksForLinkEntity(int linkEntityId)
        {
            try
            {
                return this.Channel.GetLinksForLinkEntity(linkEntityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }


        /// <summary>
        /// Only security and data access faults are mapped. An ArgumentFault for an unknown link
        /// type surfaces as a plain Exception.
        /// </summary>
        public int GetLinkCountForLinkType(string linkTypeId)
        {
            try
            {
                return this.Channel.GetLinkCountForLinkType(linkTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// The dictionary is passed through unchanged. Only security and data access faults are
        /// mapped.
        /// </summary>
        public Dictionary<int, int> GetAssortmentLinkStructureCount(int entityId)
        {
            try
            {
                return this.Channel.GetAssortmentLinkStructureCount(entityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// linkEntityId is a plain int here, not the nullable used by FindLink, so it cannot
        /// express "no link entity".
        /// </summary>
        public List<DtoLink> GetOutboundLinksForEntityAndLinkTypeAndLinkEntity(int entityId, string linkTypeId, int linkEntityId)
        {
            try
            {
                return this.Channel.GetOutboundLinksForEntityAndLinkTypeAndLinkEntity(entityId, linkTypeId, linkEntityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Every link of the type comes back in one reply, bounded by the binding's maximum
        /// received message size.
        /// </summary>
        public List<DtoLink> GetAllLinksForLinkType(string linkTypeId)
        {
            try
            {
                return this.Channel.GetAllLinksForLinkType(linkTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This returns ids only, which makes it lighter than GetAllLinksForLinkType for large link
        /// types.
        /// </summary>
        public List<int> GetAllLinkIdsForLinkType(string linkTypeId)
        {
            try
            {
                return this.Channel.GetAllLinkIdsForLinkType(linkTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This returns LinkRuleDefinition directly rather than a Dto type. Security, argument and
        /// data access faults are mapped.
        /// </summary>
        public LinkRuleDefinition GetLinkRuleDefinition(int id)
        {
            try
            {
                return this.Channel.GetLinkRuleDefinition(id);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// The fault mapping is the same as in GetLinkRuleDefinition.
        /// </summary>
        public List<LinkRuleDefinition> GetLinkRuleDefinitionsForEntity(int entityId)
        {
            try
            {
                return this.Channel.GetLinkRuleDefinitionsForEntity(entityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// The fault mapping is the same as in GetLinkRuleDefinition. A null result is passed
        /// through unchanged.
        /// </summary>
        public LinkRuleDefinition GetLinkRuleDefinitionForEntityWithLinkTypeId(int entityId, string linkTypeId)
        {
            try
            {
                return this.Channel.GetLinkRuleDefinitionForEntityWithLinkTypeId(entityId, linkTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// The stored definition is returned, and callers use it rather than the instance they
        /// sent.
        /// </summary>
        public LinkRuleDefinition AddLinkRuleDefinition(LinkRuleDefinition definition)
        {
            try
            {
                return this.Channel.AddLinkRuleDefinition(definition);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Security, argument and data access faults are mapped. Cancellation would surface as a
        /// plain Exception.
        /// </summary>
        public LinkRuleDefinition UpdateLinkRuleDefinition(LinkRuleDefinition definition)
        {
            try
            {
                return this.Channel.UpdateLinkRuleDefinition(definition);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// The boolean result is passed through unchanged, and the proxy gives false no meaning of
        /// its own.
        /// </summary>
        public bool DeleteLinkRuleDefinition(int id)
        {
            try
            {
                return this.Channel.DeleteLinkRuleDefinition(id);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// All definitions come back in one reply with no paging.
        /// </summary>
        public List<LinkRuleDefinition> GetAllLinkRuleDefinitions()
        {
            try
            {
                return this.Channel.GetAllLinkRuleDefinitions();
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// The result is the definition after its rules were removed, not a success flag.
        /// </summary>
        public LinkRuleDefinition DeleteAllRulesForLinkRuleDefinition(int definitionId)
        {
            try
            {
                return this.Channel.DeleteAllRulesForLinkRuleDefinition(definitionId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// The complete rules list is sent. The proxy does not merge it with existing rules, so the
        /// service decides what an empty list does.
        /// </summary>
        public LinkRuleDefinition SetLinkRuleDefinitionRules(int definitionId, List<LinkRule> rules)
        {
            try
            {
                return this.Channel.SetLinkRuleDefinitionRules(definitionId, rules);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }
        /// <summary>
        /// The complete queries list is sent, with the same handling as SetLinkRuleDefinitionRules.
        /// </summary>
        public LinkRuleDefinition SetLinkRuleDefinitionQueries(int definitionId, List<LinkRuleQuery> queries)
        {
            try
            {
                return this.Channel.SetLinkRuleDefinitionQueries(definitionId, queries);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// A client-side timeout here does not tell whether the service finished updating links.
        /// </summary>
        public void UpdateLinksForLinkRuleDefinitions()
        {
            try
            {
                this.Channel.UpdateLinksForLinkRuleDefinitions();
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Mass search for  a number of entities from a specified criteria object.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="critera">The critera to search for.</param>
        /// <param name="level">The load level of the resulting entity (results).</param>
        /// <returns>List of entities that match the given criteria.</returns>
        public List<DtoEntity> Search(Criteria critera, LoadLevel level)
        {
            // Security, argument and data access faults are mapped. Cancellation would surface as
            // a plain Exception.
            try
            {
                return this.Channel.Search(critera, level);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Search for  a number of entities from a specified query.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="query">The query to search for.</param>
        /// <param name="level">The load level of the resulting entity (results).</param>
        /// <returns>List of entities that match the given criteria.</returns>
        public List<DtoEntity> Search(Query.Query query, LoadLevel level)
        {
            // The type is written Query.Query because, inside torlaNex.Remoting.Proxy, the name
            // Query first resolves to the namespace torlaNex.Remoting.Query. That namespace is
            // found in an enclosing namespace before any using directive is consulted, so a bare
            // Query would not compile as a type.
            try
            {
                return this.Channel.Search(query, level);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Search for  a number of entities from a specified complex query.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="query">The complex query to search for.</param>
        /// <param name="level">The load level of the resulting entity (results).</param>
        /// <returns>List of entities that match the given criteria.</returns>
        public List<DtoEntity> Search(ComplexQuery query, LoadLevel level)
        {
            // The fault mapping is the same as in the other Search overloads.
            try
            {
                return this.Channel.Search(query, level);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Search for  a number of link assortments from a specified link query.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="linkQuery">The link query to search for.</param>
        /// <param name="level">The load level of the resulting link entities (results).</param>
        /// <returns>List of all entities that match the given criteria.</returns>
        public List<DtoEntity> LinkSearch(LinkQuery linkQuery, LoadLevel level)
        {
            // The LoadLevel applies to the returned link entities. The fault mapping is the same
            // as in Search.
            try
            {
                return this.Channel.LinkSearch(linkQuery, level);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Search for  a number of entities in the system by a specified query.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="systemQuery">The system query to search for.</param>
        /// <param name="level">The load level of the resulting entity (results).</param>
        /// <returns>List of all entities.</returns>
        public List<DtoEntity> SystemSearch(SystemQuery systemQuery, LoadLevel level)
        {
            // The fault mapping is the same as in Search.
            try
            {
                return this.Channel.SystemSearch(systemQuery, level);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Searches for completeness.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="query">The completeness query to search for.</param>
        /// <param name="level">The load level of the resulting entity (results).</param>
        /// <returns>List of entities that match the given query.</returns>
        public List<DtoEntity> SearchCompleteness(CompletenessQuery query, LoadLevel level)
        {
            // The fault mapping is the same as in Search.
            try
            {
                return this.Channel.SearchCompleteness(query, level);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// The fault mapping is the same as in Search.
        /// </summary>
        public List<DtoEntity> SearchSpecification(SpecificationQuery query, LoadLevel level)
        {
            try
            {
                return this.Channel.SearchSpecification(query, level);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Quick searches the data repository for entities containing a certain value
        /// </summary>
        /// <param name="searchString">The search value</param>
        public List<DtoEntity> QuickSearch(string searchString)
        {
            // Only SecurityFault is mapped. A DataAccessFault or ArgumentFault from this call
            // surfaces as a plain Exception, not as PersistanceException or ArgumentException. The
            // search string is sent without trimming or escaping.
            try
            {
                return this.Channel.QuickSearch(searchString);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Same as QuickSearch but requires a prefix instead of regular search string
        /// </summary>
        /// <param name="prefix">The prefix to search by</param>
        public List<SearchSuggestion> GetQuickSearchSuggestion(string prefix)
        {
            // As in QuickSearch, only SecurityFault is mapped. The prefix is sent unmodified.
            try
            {
                return this.Channel.GetQuickSearchSuggestion(prefix);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets all entity comments.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <returns>List af comments.</returns>
        public List<Comment> GetAllEntityComments()
        {
            // Only security and data access faults are mapped, and all comments come back in one
            // reply.
            try
            {
                return this.Channel.GetAllEntityComments();
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets all comments for a specific entity.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityId">The id of the entity to retreive comments for.</param>
        /// <returns>List of comments.</returns>
        public List<Comment> GetAllCommentsForEntity(int entityId)
        {
            // Only security and data access faults are mapped.
            try
            {
                return this.Channel.GetAllCommentsForEntity(entityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Adds a comment to the database.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="comment">The comment to add.</param>
        /// <returns>Boolean indicating outcome.</returns>
        public bool AddComment(Comment comment)
        {
            // This returns only a success flag. AddCommentWithResult gives back the comment with
            // the id the service assigned.
            try
            {
                return this.Channel.AddComment(comment);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Adds a comment to the database. Returns an updated version of the comment, including id
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="comment">The comment to add.</param>
        /// <returns>The added comment.</returns>
        public Comment AddCommentWithResult(Comment comment)
        {
            // Use the returned comment, not the instance that was sent, to get the assigned id.
            try
            {
                return this.Channel.AddCommentWithResult(comment);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Deletes a comment.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="id">The id of the comment to delete.</param>
        /// <returns>Boolean indicating outcome.</returns>
        public bool DeleteComment(int id)
        {
            // ArgumentFault is not mapped here, so an argument fault surfaces as a plain
            // Exception.
            try
            {
                return this.Channel.DeleteComment(id);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Determines if any comments are present related to a specific entity.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityId">The id of the entity to be checked.</param>
        /// <returns>Boolean indicating outcome.</returns>
        public bool EntityHasComment(int entityId)
        {
            // Only security and data access faults are mapped.
            try
            {
                return this.Channel.EntityHasComment(entityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Deletes all comments related to an entity.
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="entityId">The id of the entity to delete comments for.</param>
        /// <returns>Boolean indicating outcome</returns>
        public bool DeleteAllCommentsForEntity(int entityId)
        {
            // The boolean result is passed through unchanged. Only security and data access faults
            // are mapped.
            try
            {
                return this.Channel.DeleteAllCommentsForEntity(entityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Deletes all the specificationfieldtypes for all entities
        /// </summary>
        /// <remarks>
        /// This should be called in conjunction with ReCalculateDisplayValuesForAllEntities afterwards
        /// </remarks>
        public void DeleteAllSpecificationFieldTypes()
        {
            // Security, argument and data access faults are mapped. A client-side timeout does not
            // tell whether the delete finished.
            try
            {
                this.Channel.DeleteAllSpecificationFieldTypes();
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets all the specificationsfieldtypes present
        /// </summary>
        /// <returns>List of specificationfieldtypes present</returns>
        public List<DtoSpecificationFieldType> GetAllSpecificationFieldTypes()
        {
            // All field types come back in one reply.
            try
            {
                return this.Channel.GetAllSpecificationFieldTypes();
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets the SpecificationfieldTypes belonging to a specific entityId
        /// </summary>
        /// <param name="entityId">the entity object</param>
        /// <returns>List with the specificationFieldsTypes existing for the specific entity</returns>
        public List<DtoSpecificationFieldType> GetSpecificationFieldTypesForEntity(int entityId)
        {
            // Security, argument and data access faults are mapped.
            try
            {
                return this.Channel.GetSpecificationFieldTypesForEntity(entityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// The stored field is returned, and callers use it rather than the instance they sent.
        /// </summary>
        public DtoSpecificationField UpdateSpecificationField(DtoSpecificationField specificationField)
        {
            try
            {
                return this.Channel.UpdateSpecificationField(specificationField);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Adds a specificationfield
        /// </summary>
        /// <param name="field">The specificationfield to add</param>
        public void AddSpecificationField(DtoSpecificationField field)
        {
            // This method returns nothing, unlike UpdateSpecificationField, so the caller gets no
            // stored copy back.
            try
            {
                this.Channel.AddSpecificationField(field);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Security, argument and data access faults are mapped. A null result is passed through.
        /// </summary>
        public DtoSpecificationField GetSpecificationField(int entityId, string specificationFieldTypeId)
        {
            try
            {
                return this.Channel.GetSpecificationField(entityId, specificationFieldTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// The fault mapping is the same as in GetSpecificationField.
        /// </summary>
        public List<DtoSpecificationField> GetSpecificationFieldsForEntity(int entityId)
        {
            try
            {
                return this.Channel.GetSpecificationFieldsForEntity(entityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets the specificationfieldTypes belonging to the specificationTemplate of a specific Entity
        /// </summary>
        /// <param name="entityId">the entity object</param>
        /// <returns>List with the specificationFieldsTypes existing for the specificationTemplate of the specific entity</returns>
        public List<DtoSpecificationFieldType> GetSpecificationTemplateFieldTypes(int entityId)
        {
            // Security, argument and data access faults are mapped.
            try
            {
                return this.Channel.GetSpecificationTemplateFieldTypes(entityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets the specificationfieldTypes belonging to the specificationTemplate of a specific Entity where
        /// IsShownInFormatList = true
        /// </summary>
        /// <param name="entityId">the entity object</param>
        /// <returns>List with the specificationFieldsTypes existing for the specificationTemplate of the specific entity, with IsShownInFormatList = true</returns>
        public List<DtoSpecificationFieldType> GetSpecificationTemplateFieldTypesForFormatList(int entityId)
        {
            // The IsShownInFormatList filter is applied by the service, not here.
            try
            {
                return this.Channel.GetSpecificationTemplateFieldTypesForFormatList(entityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Gets the specificationFieldType by its id.
        /// </summary>
        /// <param name="specificationFieldTypeId">The id to lookup by</param>
        /// <returns>specificationFieldType</returns>
        public DtoSpecificationFieldType GetSpecificationFieldType(string specificationFieldTypeId)
        {
            // A null result is passed through unchanged.
            try
            {
                return this.Channel.GetSpecificationFieldType(specificationFieldTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }


        /// <summary>
        /// The stored field type is returned, and callers use it rather than the instance they
        /// sent.
        /// </summary>
        public DtoSpecificationFieldType AddSpecificationFieldType(DtoSpecificationFieldType specFieldType)
        {
            try
            {
                return this.Channel.AddSpecificationFieldType(specFieldType);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This method returns nothing, so success is known only by the absence of an exception.
        /// </summary>
        public void DeleteSpecificationFieldType(string specificationFieldTypeId)
        {
            try
            {
                this.Channel.DeleteSpecificationFieldType(specificationFieldTypeId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// The stored field type is returned.
        /// </summary>
        public DtoSpecificationFieldType UpdateSpecificationFieldType(DtoSpecificationFieldType specificationFieldType)
        {
            try
            {
                return this.Channel.UpdateSpecificationFieldType(specificationFieldType);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// The flag comes first, then the template id and the field id.
        /// GetIsEnabledSpecificationTemplateFieldType takes the same two ids without the flag.
        /// </summary>
        public void EnableSpecificationTemplateFieldType(bool enabled, int specificationTemplateId, string specificationFieldId)
        {
            try
            {
                this.Channel.EnableSpecificationTemplateFieldType(enabled, specificationTemplateId, specificationFieldId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// This reads back the value set by EnableSpecificationTemplateFieldType.
        /// </summary>
        public bool GetIsEnabledSpecificationTemplateFieldType(int specificationTemplateId, string specificationFieldId)
        {
            try
            {
                return this.Channel.GetIsEnabledSpecificationTemplateFieldType(specificationTemplateId, specificationFieldId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Security, argument and data access faults are mapped.
        /// </summary>
        public string GetFormattedValue(DtoSpecificationFieldType specificationFieldType, int entityId)
        {
            try
            {
                return this.Channel.GetFormattedValue(specificationFieldType, entityId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// ci is forwarded as a string unchanged, and the proxy builds no CultureInfo from it.
        /// </summary>
        public string GetFormattedValueWithCultureInfo(DtoSpecificationFieldType specificationFieldType, int entityId, string ci)
        {
            try
            {
                return this.Channel.GetFormattedValueWithCultureInfo(specificationFieldType, entityId, ci);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Unlike in GetFormattedValueWithCultureInfo, ArgumentFault is not mapped here, so an
        /// argument fault surfaces as a plain Exception.
        /// </summary>
        public string GetSpecificationAsHtml(int specificationEntityId, int entityId, string ci)
        {
            try
            {
                return this.Channel.GetSpecificationAsHtml(specificationEntityId, entityId, ci);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// All targets go in one request, and an empty target list is forwarded as is. A fault
        /// fails the whole call, and the proxy does not report whether some targets were already
        /// updated.
        /// </summary>
        public void CopySpecificationFields(int sourceEntityId, List<int> targetEntityIds)
        {
            try
            {
                this.Channel.CopySpecificationFields(sourceEntityId, targetEntityIds);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Only security and data access faults are mapped.
        /// </summary>
        public List<DtoCategory> GetAllSpecificationCategories()
        {
            try
            {
                return this.Channel.GetAllSpecificationCategories();
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Only security and data access faults are mapped. A null result is passed through.
        /// </summary>
        public DtoCategory GetSpecificationCategory(string id)
        {
            try
            {
                return this.Channel.GetSpecificationCategory(id);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// The stored category is returned.
        /// </summary>
        public DtoCategory AddSpecificationCategory(DtoCategory category)
        {
            try
            {
                return this.Channel.AddSpecificationCategory(category);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// The stored category is returned. Security, argument and data access faults are mapped.
        /// </summary>
        public DtoCategory UpdateSpecificationCategory(DtoCategory category)
        {
            try
            {
                return this.Channel.UpdateSpecificationCategory(category);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<ArgumentFault> ae)
            {
                throw new ArgumentException(ae.Detail.Message, ae.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// ArgumentFault is not mapped here, so an argument fault surfaces as a plain Exception.
        /// </summary>
        public bool DeleteSpecificationCategory(string id)
        {
            try
            {
                return this.Channel.DeleteSpecificationCategory(id);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Every category is removed in one request. The boolean result is passed through
        /// unchanged.
        /// </summary>
        public bool DeleteAllSpecificationCategories()
        {
            try
            {
                return this.Channel.DeleteAllSpecificationCategories();
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Only security and data access faults are mapped.
        /// </summary>
        public List<DtoSpecificationFieldType> GetAllSpecificationFieldTypesForCategory(string categoryId)
        {
            try
            {
                return this.Channel.GetAllSpecificationFieldTypesForCategory(categoryId);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        /// <summary>
        /// Searches for all entities containing specification field data, returns a gantt schedulerdata structure
        /// </summary>
        /// <remarks>
        /// <para>See web service documentation for further reference on how the behaviour of this method.</para>
        /// </remarks>
        /// <param name="dimensions">Fields to be shown i groupview</param>
        /// <param name="filters">Filters reducing the amount of items to be shown</param>
        /// <param name="groups">How the groups are distributed in "groupby" columns</param>
        /// <param name="barTitleFieldType">Which Specification field to show on the bars</param>
        /// <param name="fromDate">start of planned period to show</param>
        /// <param name="toDate">end of planned period to show</param>
        public List<PlannerEntity> GetPlannerGanttData(string[] dimensions, Dictionary<string, Dictionary<string, string[]>> filters, string[] groups, string barTitleFieldType, string fromDate, string toDate)
        {
            // fromDate and toDate are strings, so their format must match what the service
            // expects. The proxy neither parses them nor checks their order. The nested filters
            // dictionary is serialized whole into the request.
            try
            {
                return this.Channel.GetPlannerGanttData(dimensions, filters, groups, barTitleFieldType, fromDate, toDate);
            }
            catch (FaultException<SecurityFault> se)
            {
                throw new SecurityException(se.Detail.Message);
            }
            catch (FaultException<DataAccessFault> fe)
            {
                throw new PersistanceException(fe.Detail.Message, fe.Detail.StackTrace);
            }
            catch (FaultException fee)
            {
                throw new Exception(fee.Message);
            }
        }

        #endregion /* Methods */
    }
}

using System;
using System.Collections.Generic;
using System.ServiceModel.Channels;
using System.ServiceModel;
using torlaNex.Remoting.Contract.v2;
using torlaNex.Remoting.Exceptions;
using torlaNex.Remoting.Faults;
using torlaNex.Remoting.Print;

namespace torlaNex.Remoting.Proxy
{
    /// <summary>
    /// torlaNex PIM Suite Proxy classes.
    /// These classes comunicate with a torlaNex PIM Suite Remote Service and provides
    /// a API to access and alter data in the torlaNex PIM database. A PIM Suite Remote
    /// server must be installed and running in order to use the Proxy classes.
    /// </summary>
    public class PrintServiceProxy : ClientBase<IPrintServiceV2>, IPrintServiceV2
    {
        /// <summary>
        /// Internal, so only code inside this assembly can build a proxy, with a binding and
        /// address chosen there. Every call below goes through ClientBase.Channel, which opens the
        /// channel on first use if it is not already open.
        /// </summary>
        internal PrintServiceProxy(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Gets all Editions in torlaNex PIM.
        /// </summary>
        public List<Edition> GetAllEditions()
        {
            try
            {
                // A remote call whose result is returned exactly as the server sent it. The proxy
                // adds no caching or checks of its own.
                return Channel.GetAllEditions();
            }
            catch (FaultException<SecurityFault> f)
            {
                // Each fault is mapped to a local exception so callers never need a reference to
                // the fault contracts. The typed FaultException<T> catches must stay above the
                // plain FaultException catch: FaultException<T> derives from FaultException, so a
                // general clause placed first would make the later ones unreachable and fail to
                // compile.
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                // The server-side stack trace from the fault detail is passed along, so a storage
                // error can still be traced to where it happened on the server.
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                // Any fault not declared above ends up here as a plain Exception holding only the
                // fault message, so the fault code and detail are lost. Transport failures such as
                // CommunicationException or TimeoutException are not FaultExceptions and reach the
                // caller unchanged.
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets a specific Edition from torlaNex PIM.
        /// </summary>
        /// <param name="id">Identity of the Edition.</param>
        public Edition GetEdition(long id)
        {
            try
            {
                return Channel.GetEdition(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Adds an Edition to torlaNex PIM.
        /// </summary>
        /// <param name="edition">The Edition to be added.</param>
        public Edition AddEdition(Edition edition)
        {
            try
            {
                return Channel.AddEdition(edition);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }
        

        /// <summary>
        /// Updates an Edition in torlaNex PIM.
        /// </summary>
        /// <param name="edition">The Edition to be updated</param>
        public Edition UpdateEdition(Edition edition)
        {
            try
            {
                return Channel.UpdateEdition(edition);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes an Edition in torlaNex PIM.
        /// </summary>
        /// <param name="id">The identity of the Edition to be deleted.</param>
        public bool DeleteEdition(long id)
        {
            try
            {
                // The bool result is whatever the server reports. Faults are raised as exceptions,
                // never turned into false.
                return Channel.DeleteEdition(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes all Editions from torlaNex PIM.
        /// </summary>
        public bool DeleteAllEditions()
        {
            try
            {
                // This deletes every Edition on the server in a single call. The proxy asks for no
                // confirmation.
                return Channel.DeleteAllEditions();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets all Languages in torlaNex PIM.
        /// </summary>
        public List<Language> GetAllLanguages()
        {
            try
            {
                return Channel.GetAllLanguages();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets a specific Language from torlaNex PIM.
        /// </summary>
        /// <param name="id">Identity of the Language.</param>
        public Language GetLanguage(long id)
        {
            try
            {
                return Channel.GetLanguage(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets all AttributeSets in torlaNex PIM.
        /// </summary>
        public List<AttributeSet> GetAllAttributeSets()
        {
            try
            {
                return Channel.GetAllAttributeSets();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets a specific AttributeSet from torlaNex PIM.
        /// </summary>
        /// <param name="id">Identity of the AttributeSet.</param>
        public AttributeSet GetAttributeSet(long id)
        {
            try
            {
                return Channel.GetAttributeSet(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Adds a AttributeSet to torlaNex PIM.
        /// </summary>
        /// <param name="attributeSet">The AttributeSet to be added.</param>
        public AttributeSet AddAttributeSet(AttributeSet attributeSet)
        {
            try
            {
                return Channel.AddAttributeSet(attributeSet);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                // AddAttributeSet is the only call here that maps ArgumentFault. It becomes an
                // ArgumentException whose second argument is the parameter name taken from the
                // fault, so callers can tell which input the server rejected. This clause has to
                // come before the plain FaultException clause.
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> f)
            {
                // In this method the DataAccessFault clause comes after the ArgumentFault clause.
                // The two are siblings, so their order between themselves does not change which
                // one catches a given fault.
                throw new PersistanceException(f.Detail.Message, f.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                // Everywhere else an ArgumentFault would arrive here as a plain Exception.
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Updates an AttributeSet in torlaNex PIM.
        /// </summary>
        /// <param name="attributeSet">The AttributeSet to be updated</param>
        public AttributeSet UpdateAttributeSet(AttributeSet attributeSet)
        {
            try
            {
                return Channel.UpdateAttributeSet(attributeSet);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes a AttributeSet in torlaNex PIM.
        /// </summary>
        /// <param name="id">The identity of the AttributeSet to be deleted.</param>
        public bool DeleteAttributeSet(long id)
        {
            try
            {
                return Channel.DeleteAttributeSet(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes all AttributeSets from torlaNex PIM.
        /// </summary>
        public bool DeleteAllAttributeSets()
        {
            try
            {
                return Channel.DeleteAllAttributeSets();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets a specific ObjectTemplateValue from torlaNex PIM.
        /// </summary>
        /// <param name="id">Identity of the ObjectTemplateValue.</param>
        /// <param name="includeData">Should data be included in the template.</param>
        public ObjectTemplate GetObjectTemplate(long id, bool includeData)
        {
            try
            {
                // includeData is forwarded to the server, which decides how much template data
                // comes back. The same flag is used by GetAllObjectTemplates.
                return Channel.GetObjectTemplate(id, includeData);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets all ObjectTemplateValues in torlaNex PIM.
        /// </summary>
        /// <param name="includeData">Should data be included in the templates.</param>
        public List<ObjectTemplate> GetAllObjectTemplates(bool includeData)
        {
            try
            {
                return Channel.GetAllObjectTemplates(includeData);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Adds a ObjectTemplate to torlaNex PIM.
        /// </summary>
        /// <param name="objectTemplate">The ObjectTemplate to be added.</param>
        public ObjectTemplate AddObjectTemplate(ObjectTemplate objectTemplate)
        {
            try
            {
                return Channel.AddObjectTemplate(objectTemplate);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Updates an ObjectTemplate in torlaNex PIM.
        /// </summary>
        /// <param name="objectTemplate">The ObjectTemplate to be updated</param>
        public ObjectTemplate UpdateObjectTemplate(ObjectTemplate objectTemplate)
        {
            try
            {
                return Channel.UpdateObjectTemplate(objectTemplate);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes an ObjectTemplate in torlaNex PIM.
        /// </summary>
        /// <param name="id">The identity of the ObjectTemplate to be deleted.</param> 
        public bool DeleteObjectTemplate(long id)
        {
            try
            {
                return Channel.DeleteObjectTemplate(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes all ObjectTemplates.
        /// </summary>
        public bool DeleteAllObjectTemplates()
        {
            try
            {
                return Channel.DeleteAllObjectTemplates();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Get all AttributeSets for a specific ObjectTemplate.
        /// </summary>
        /// <param name="id">Identity of the ObjectTemplate.</param> 
        public AttributeSet[] GetAttributeSetsForObjectTemplate(long id)
        {
            try
            {
                // Returns an array, while most list calls here return a List<T>.
                return Channel.GetAttributeSetsForObjectTemplate(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Sets the AttributeSets for a specific ObjectTemplate.
        /// </summary>
        /// <param name="objectTemplateId">Identity of the ObjectTemplate.</param> 
        /// <param name="attributeSetIds">Identities of the AttributeSets.</param>
        public bool SetAttributeSetsForObjectTemplate(long objectTemplateId, long[] attributeSetIds)
        {
            try
            {
                // The attributeSetIds array is sent to the server as given. This proxy does
                // nothing about null, empty or duplicate ids; how they are handled is left to the
                // server.
                return Channel.SetAttributeSetsForObjectTemplate(objectTemplateId, attributeSetIds);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }
        
        /// <summary>
        /// Gets a specific AttributeDefinition from torlaNex PIM.
        /// </summary>
        /// <param name="id">Identity of the AttributeDefinition.</param>
        public AttributeDefinition GetAttributeDefinition(long id)
        {
            try
            {
                return Channel.GetAttributeDefinition(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets all AttributeDefinitions in torlaNex PIM.
        /// </summary>
        public List<AttributeDefinition> GetAllAttributeDefinitions()
        {
            try
            {
                return Channel.GetAllAttributeDefinitions();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Adds an AttributeDefinition to torlaNex PIM.
        /// </summary>
        /// <param name="attributeDefinition">The AttributeDefinition to be added.</param>
        public AttributeDefinition AddAttributeDefinition(AttributeDefinition attributeDefinition)
        {
            try
            {
                return Channel.AddAttributeDefinition(attributeDefinition);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Updates an AttributeDefinition in torlaNex PIM.
        /// </summary>
        /// <param name="attributeDefinition">The AttributeDefinition to be updated</param>
        public AttributeDefinition UpdateAttributeDefinition(AttributeDefinition attributeDefinition)
        {
            try
            {
                return Channel.UpdateAttributeDefinition(attributeDefinition);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes an AttributeDefinition in torlaNex PIM.
        /// </summary>
        /// <param name="id">The identity of the AttributeDefinition to be deleted.</param>
        public bool DeleteAttributeDefinition(long id)
        {
            try
            {
                return Channel.DeleteAttributeDefinition(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes all AttributeDefinitions from torlaNex PIM.
        /// </summary>
        public bool DeleteAllAttributeDefinitionts()
        {
            try
            {
                // The operation name is spelled the same way as the contract member it calls, so
                // both must be renamed together.
                return Channel.DeleteAllAttributeDefinitionts();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }
        
        /// <summary>
        /// Gets a specific TextVariable from torlaNex PIM.
        /// </summary>
        /// <param name="id">Identity of the TextVariable.</param> 
        public TextVariable GetTextVariable(long id)
        {
            try
            {
                return Channel.GetTextVariable(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets all TextVariables in torlaNex PIM.
        /// </summary>
        public List<TextVariable> GetAllTextVariables()
        {
            try
            {
                return Channel.GetAllTextVariables();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Adds a TextVariable to torlaNex PIM.
        /// </summary>
        /// <param name="textVariable">The TextVariable to be added.</param>
        public TextVariable AddTextVariable(TextVariable textVariable)
        {
            try
            {
                return Channel.AddTextVariable(textVariable);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Updates a TextVariable in torlaNex PIM.
        /// </summary>
        /// <param name="textVariable">The TextVariable to be updated.</param>
        public TextVariable UpdateTextVariable(TextVariable textVariable)
        {
            try
            {
                return Channel.UpdateTextVariable(textVariable);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes a TextVariable in torlaNex PIM.
        /// </summary>
        /// <param name="id">The identity of the TextVariable to be deleted.</param>
        public bool DeleteTextVariable(long id)
        {
            try
            {
                return Channel.DeleteTextVariable(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes all TextVariables from torlaNex PIM.
        /// </summary>
        public bool DeleteAllTextVariables()
        {
            try
            {
                return Channel.DeleteAllTextVariables();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Updates a Translation in torlaNex PIM.
        /// </summary>
        /// <param name="translation">The translation to be updated.</param>
        /// <param name="textVariableId">The identity of the TextVariable that the Translation belong to.</param>
        public Translation UpdateTranslation(Translation translation, long textVariableId)
        {
            try
            {
                // The TextVariable id is passed separately from the Translation, so the server is
                // told which TextVariable the translation belongs to.
                return Channel.UpdateTranslation(translation, textVariableId);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets a specific AttributeSetImpl from torlaNex PIM. The AttributeSetImpl contains information about which attributes that be added to
        /// which Editions and which AttributeSets be used together.
        /// </summary>
        /// <param name="id">Identity of the AttributeSetImpl.</param>
        public AttributeSetImpl GetAttributeSetImpl(long id)
        {
            try
            {
                return Channel.GetAttributeSetImpl(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets all AttributeSetImpls in torlaNex PIM.
        /// </summary>
        public List<AttributeSetImpl> GetAllAttributeSetImpls()
        {
            try
            {
                return Channel.GetAllAttributeSetImpls();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets all AttributeSetImpls for a specific AttributeSet in torlaNex PIM.
        /// </summary>
        /// <param name="attributeSetId">The identity of the AttributeSet of the AttributeSetImpl.</param>
        public List<AttributeSetImpl> GetAllAttributeSetImplForAttributeSet(long attributeSetId)
        {
            try
            {
                return Channel.GetAllAttributeSetImplForAttributeSet(attributeSetId);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Add an AttributeSetImpl to torlaNex PIM. AttributeSetImpls is used to 
        /// map AttributeDefinitions to AttributeSets.
        /// </summary>
        /// <param name="attributeSetImpl">The AttributeSetImpl to be added.</param>
        public AttributeSetImpl AddAttributeSetImpl(AttributeSetImpl attributeSetImpl)
        {
            try
            {
                return Channel.AddAttributeSetImpl(attributeSetImpl);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Updates an AttributeSetImpl in torlaNex PIM.
        /// </summary>
        /// <param name="attributeSetImpl">The AttributeSetImpl to be updated</param>
        public AttributeSetImpl UpdateAttributeSetImpl(AttributeSetImpl attributeSetImpl)
        {
            try
            {
                return Channel.UpdateAttributeSetImpl(attributeSetImpl);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes a AttributeSetImpl in torlaNex PIM.
        /// </summary>
        /// <param name="id">The identity of the AttributeSetImpl to be deleted.</param>
        public bool DeleteAttributeSetImpl(long id)
        {
            try
            {
                return Channel.DeleteAttributeSetImpl(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes all AttributeSetImpls from torlaNex PIM.
        /// </summary>
        public bool DeleteAllAttributeSetImpls()
        {
            try
            {
                return Channel.DeleteAllAttributeSetImpls();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets a specific AttributeMapping from torlaNex PIM. The AttributeMapping contains
        /// information about which AttributeDefinitions that are mapped to which TableColumns.
        /// </summary>
        /// <param name="id">Identity of the AttributeMapping.</param>
        public AttributeMapping GetAttributeMapping(long id)
        {
            try
            {
                return Channel.GetAttributeMapping(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets all AttributeMappings in torlaNex PIM.
        /// </summary>
        public List<AttributeMapping> GetAllAttributeMappings()
        {
            try
            {
                return Channel.GetAllAttributeMappings();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets all AttributeMappings for a specific AttributeSetImpls in torlaNex PIM.
        /// </summary>
        /// <param name="attributeSetImpl">The AttributeSetImpl of the AttributeMapping.</param>
        public List<AttributeMapping> GetAllAttributeMappingsForAttributeSetImpl(long attributeSetImpl)
        {
            try
            {
                return Channel.GetAllAttributeMappingsForAttributeSetImpl(attributeSetImpl);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets all AttributeMappings for a specific TableColumn in torlaNex PIM.
        /// </summary>
        /// <param name="tableColumnId">The identity of the TableColumn of the AttributeMapping.</param>
        public List<AttributeMapping> GetAllAttributeMappingsForTableColumn(long tableColumnId)
        {
            try
            {
                return Channel.GetAllAttributeMappingsForTableColumn(tableColumnId);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Add an AttributeMapping to torlaNex PIM. AttributeMappings is used to add AttributeDefinitions to Tables.
        /// </summary>
        /// <param name="attributeMapping">The AttributeMapping to be added.</param>
        public AttributeMapping AddAttributeMapping(AttributeMapping attributeMapping)
        {
            try
            {
                return Channel.AddAttributeMapping(attributeMapping);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Updates an AttributeMapping in torlaNex PIM.
        /// </summary>
        /// <param name="attributeMapping">The AttributeMapping to be updated</param>
        public AttributeMapping UpdateAttributeMapping(AttributeMapping attributeMapping)
        {
            try
            {
                return Channel.UpdateAttributeMapping(attributeMapping);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes an AttributeMapping in torlaNex PIM.
        /// </summary>
        /// <param name="id">The identity of the AttributeMapping to be deleted.</param>
        public bool DeleteAttributeMapping(long id)
        {
            try
            {
                return Channel.DeleteAttributeMapping(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes all AttributeMappings from torlaNex PIM.
        /// </summary>
        public bool DeleteAllAttributeMappings()
        {
            try
            {
                return Channel.DeleteAllAttributeMappings();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Add an AttributeSetImpl to an Edition, specifying that this AttributeSetImpl be 
        /// used in the Edition.
        /// </summary>
        /// <param name="attributeSetImplId">Identity of the AttributeSetImpl.</param>
        /// <param name="editionId">Identity of the Edition.</param>
        public AttributeSetImplMapping AddEditionAttributeSetImplMapping(long attributeSetImplId, long editionId)
        {
            try
            {
                // The AttributeSetImpl id comes first and the Edition id second. Both are long, so
                // swapping them still compiles.
                return Channel.AddEditionAttributeSetImplMapping(attributeSetImplId, editionId);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Removes a mapping between an AttributeSetImpl and an Edition.
        /// </summary>
        /// <param name="attributeSetImplId">Identity of the AttributeSetImpl.</param>
        /// <param name="editionId">Identity of the Edition.</param>
        public bool DeleteEditionAttributeSetImplMapping(long attributeSetImplId, long editionId)
        {
            try
            {
                // Same argument order as AddEditionAttributeSetImplMapping: the AttributeSetImpl
                // id first, then the Edition id.
                return Channel.DeleteEditionAttributeSetImplMapping(attributeSetImplId, editionId);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets all Edition using a specific AttributeSetImpl.
        /// </summary>
        /// <param name="attributeSetImplId">Identity of the AttributeSetImpl.</param>
        public List<Edition> GetAllEditionsForAttributeSetImpl(long attributeSetImplId)
        {
            try
            {
                return Channel.GetAllEditionsForAttributeSetImpl(attributeSetImplId);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets a specific TableDefinition from torlaNex PIM.
        /// </summary>
        /// <param name="id">Identity of the TableDefinition.</param>
        public TableDefinition GetTableDefinition(long id)
        {
            try
            {
                return Channel.GetTableDefinition(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets all TableDefinitions in torlaNex PIM.
        /// </summary>
        public List<TableDefinition> GetAllTableDefinitions()
        {
            try
            {
                return Channel.GetAllTableDefinitions();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Adds a TableDefinition to torlaNex PIM. A Table defines the structure of a Table that is 
        /// used in an Attribute. A table can contain information from many AttributeDefinitions.
        /// </summary>
        /// <param name="tableDefinition">The TableDefinition to be added.</param>
        public TableDefinition AddTableDefinition(TableDefinition tableDefinition)
        {
            try
            {
                return Channel.AddTableDefinition(tableDefinition);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Updates a TableDefinition in torlaNex PIM.
        /// </summary>
        /// <param name="tableDefinition">The TableDefinition to be updated.</param>
        public TableDefinition UpdateTableDefinition(TableDefinition tableDefinition)
        {
            try
            {
                return Channel.UpdateTableDefinition(tableDefinition);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes a TableDefinition from torlaNex PIM.
        /// </summary>
        /// <param name="id">The identity the TableDefinition to be removed.</param>
        public bool DeleteTableDefinition(long id)
        {
            try
            {
                return Channel.DeleteTableDefinition(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes all TableDefinitions from torlaNex PIM.
        /// </summary>
        public bool DeleteAllTableDefinitions()
        {
            try
            {
                return Channel.DeleteAllTableDefinitions();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets a specific TableColumn from torlaNex PIM.
        /// </summary>
        /// <param name="id">Identity of the TableColumn.</param>
        public TableColumn GetTableColumn(long id)
        {
            try
            {
                return Channel.GetTableColumn(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets all TableColumn in the TableDefinition.
        /// </summary>
        /// <param name="tableDefinitionId">The identity of the TableDefinition.</param>
        public List<TableColumn> GetAllTableColumnsForTableDefinitionId(long tableDefinitionId)
        {
            try
            {
                return Channel.GetAllTableColumnsForTableDefinitionId(tableDefinitionId);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }
               

        /// <summary>
        /// Add a TableColumn to torlaNex PIM. A TableColum is part of an TableDefinition that
        /// specifies the structure of a table that is used in a Attribute.
        /// </summary>
        /// <param name="tableColumn">The TableColumn to be added.</param>
        public TableColumn AddTableColumn(TableColumn tableColumn)
        {
            try
            {
                return Channel.AddTableColumn(tableColumn);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Updates a TableColumn in torlaNex PIM.
        /// </summary>
        /// <param name="tableColumn">The TableColumn to be updated</param>
        public TableColumn UpdateTableColumn(TableColumn tableColumn)
        {
            try
            {
                return Channel.UpdateTableColumn(tableColumn);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes all TableColumns for a specific TableDefinition.
        /// </summary>
        /// <param name="tableDefinitionId">The identity of the TableDefinition with TableColumns to delete.</param>
        public bool DeleteTableColumnForTableDefinitionId(long tableDefinitionId)
        {
            try
            {
                // Removes every TableColumn of the given TableDefinition, not a single column.
                return Channel.DeleteTableColumnForTableDefinitionId(tableDefinitionId);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes a TableColumn in torlaNex PIM.
        /// </summary>
        /// <param name="id">The identity of the TableColumn to be removed.</param>
        public bool DeleteTableColumn(long id)
        {
            try
            {
                return Channel.DeleteTableColumn(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes all TableColumns in torlaNex PIM.
        /// </summary>
        public bool DeleteAllTableColumns()
        {
            try
            {
                return Channel.DeleteAllTableColumns();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }        

        /// <summary>
        /// Gets a specific Extension from torlaNex PIM. Extensions are used to extend the
        /// functionality in Editions.
        /// </summary>
        /// <param name="id">Identity of the Extension.</param>
        public Print.Extension GetExtension(int id)
        {
            try
            {
                // Extensions are keyed by int, not long like most other entities here.
                return Channel.GetExtension(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets all Extensions in torlaNex PIM.
        /// </summary>
        public List<Print.Extension> GetAllExtensions()
        {
            try
            {
                return Channel.GetAllExtensions();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Adds an Extension to torlaNex PIM.
        /// </summary>
        /// <param name="type">The Extension to be added.</param>
        public Print.Extension AddExtension(string type)
        {
            try
            {
                // An Extension is added from a type string alone, not from an Extension object.
                return Channel.AddExtension(type);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes an Extension in torlaNex PIM.
        /// </summary>
        /// <param name="id">The identity of the Extension to be deleted.</param>
        public bool DeleteExtension(int id)
        {
            try
            {
                return Channel.DeleteExtension(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes all Extensions from torlaNex PIM.
        /// </summary>
        public bool DeleteAllExtensions()
        {
            try
            {
                return Channel.DeleteAllExtensions();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }        

        /// <summary>
        /// Adds a Formatter to torlaNex PIM.
        /// </summary>
        /// <param name="formatter">The Formatter to be added</param>
        public Formatter AddFormatter(Formatter formatter)
        {
            try
            {
                return Channel.AddFormatter(formatter);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        ///  Gets a specific Formatter from torlaNex PIM.
        /// </summary>
        /// <param name="id">The identity of the Formatter</param>
        public Formatter GetFormatterById(int id)
        {
            try
            {
                // Formatters and formatter mappings use int ids, while attributes, editions and
                // attribute sets use long.
                return Channel.GetFormatterById(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets all Formatters that be used to format a specific Attribute.
        /// </summary>
        /// <param name="attributeId">The identity of the Attribute.</param>
        public List<Formatter> GetFormattersForAttribute(long attributeId)
        {
            try
            {
                return Channel.GetFormattersForAttribute(attributeId);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets a specific Formatter from torlaNex PIM.
        /// </summary>
        /// <param name="attributeId">Identity of a Attribute.</param>
        /// <param name="editionId">Identity of a Edition.</param>
        /// <param name="attributeSetId">Identity of a AttributeSet.</param>
        public Formatter GetFormatter(long attributeId, long editionId, long attributeSetId)
        {
            try
            {
                // The Formatter is looked up by the combination of attribute, edition and
                // attribute set, in that argument order.
                return Channel.GetFormatter(attributeId, editionId, attributeSetId);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }
        
        /// <summary>
        /// Deletes a specific Formatter in torlaNex PIM.
        /// </summary>
        /// <param name="id">The identity of the Formatter to be deleted.</param>
        public bool DeleteFormatter(int id)
        {
            try
            {
                return Channel.DeleteFormatter(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets all Modes for a formatter
        /// </summary>
        /// <param name="formatterId">The identity of the formatter</param>
        public List<AttributeFormat> GetFormatterMappingForFormatter(int formatterId)
        {
            try
            {
                return Channel.GetFormatterMappingForFormatter(formatterId);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Updates a Formatter in torlaNex PIM.
        /// </summary>
        /// <param name="formatter">The Formatter to be updated.</param>
        public Formatter UpdateFormatter(Formatter formatter)
        {
            try
            {
                return Channel.UpdateFormatter(formatter);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets a specific FormatterMapping from torlaNex PIM.
        /// </summary>
        /// <param name="id">Identity of the FormatterMapping.</param>
        public AttributeFormat GetFormatterMapping(int id)
        {
            try
            {
                return Channel.GetFormatterMapping(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }
        
        /// <summary>
        /// Adds a FormatterMapping to torlaNex PIM to a Formatter.
        /// </summary>
        /// <param name="formatterId">Identity of the Formatter.</param>
        /// <param name="attributeId">Identity of the Attribute.</param>
        /// <param name="editionId">Identity of the Edition.</param>
        /// <param name="attributeSetId">Identity of the AttributeSet.</param>
        public AttributeFormat AddFormatterMapping(int formatterId, long attributeId, long? editionId, long? attributeSetId)
        {
            try
            {
                // editionId and attributeSetId are nullable here and are forwarded as given, so a
                // mapping can be added without an edition or an attribute set.
                // UpdateFormatterMapping takes non-nullable values for both.
                return Channel.AddFormatterMapping(formatterId, attributeId, editionId, attributeSetId);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Updates a FormatterMapping in torlaNex PIM.
        /// </summary>
        /// <param name="attributeFormatId">Identity of the AttributeFormat id actually the id in Formatter_Mapping:Id. </param>
        /// <param name="editionId">Identity of the Edition</param>
        /// <param name="attributeSetId">Identity of the AttributeSet</param>
        public AttributeFormat UpdateFormatterMapping(int attributeFormatId, long editionId, long attributeSetId)
        {
            try
            {
                // attributeFormatId is the id of the formatter mapping, the same id that
                // DeleteFormatterMapping takes.
                return Channel.UpdateFormatterMapping(attributeFormatId, editionId, attributeSetId);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes a FormatterMapping in torlaNex PIM.
        /// </summary>
        /// <param name="attributeFormatId">The identity of the FormatterMapping to be deleted.</param>
        public bool DeleteFormatterMapping(int attributeFormatId)
        {
            try
            {
                return Channel.DeleteFormatterMapping(attributeFormatId);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets a list of all attributes that have Formatters.
        /// </summary>
        public List<long> GetAttributeIdsWithFormatters()
        {
            try
            {
                return Channel.GetAttributeIdsWithFormatters();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }        

        /// <summary>
        /// Gets a list of possible attribute entity types.
        /// </summary>
        public List<AttributeEntityType> GetEntityTypeForAttribute()
        {
            try
            {
                return Channel.GetEntityTypeForAttribute();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes all formatters.
        /// </summary>
        public bool DeleteAllFormatters()
        {
            try
            {
                return Channel.DeleteAllFormatters();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }        
         
        /// <summary>
        /// Saves a Delimiter in torlaNex PIM.
        /// </summary>
        /// <param name="delimiter">The Delimiter to be saved.</param>
        /// <returns>The saved Delimiter.</returns>
        public Delimiter AddDelimiter(Delimiter delimiter)
        {
            try
            {
                return Channel.AddDelimiter(delimiter);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets a specific Delimiter for a Field in a Table.
        /// </summary>
        /// <param name="delimiterId">Identity of the Delimiter.</param>
        public Delimiter GetDelimiter(long delimiterId)
        {
            try
            {
                // This overload looks a Delimiter up by numeric id. The string overload below
                // looks it up by name; which one runs is chosen at compile time by the argument
                // type.
                return Channel.GetDelimiter(delimiterId);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets a specific Delimiter a Field in a Table.
        /// </summary>
        /// <param name="name">Name of the Delimiter.</param>
        public Delimiter GetDelimiter(string name)
        {
            try
            {
                // Looks the Delimiter up by name. A long argument would bind to the id overload
                // instead.
                return Channel.GetDelimiter(name);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets all Delimiters in torlaNex PIM.
        /// </summary>
        public List<Delimiter> GetAllDelimiters()
        {
            try
            {
                return Channel.GetAllDelimiters();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes a Delimiter.
        /// </summary>
        /// <param name="delimiterId"> Identity of the Delimiter.</param>
        public bool DeleteDelimiter(long delimiterId)
        {
            try
            {
                return Channel.DeleteDelimiter(delimiterId);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets all FieldValueMappings in torlaNex PIM.
        /// </summary>
        public List<FieldValueMapping> GetAllFieldValueMappings()
        {
            try
            {
                return Channel.GetAllFieldValueMappings();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets a specific FieldValueMapping in torlaNex PIM.
        /// </summary>
        /// <param name="fieldValueMappingId">Identity of the FieldValueMapping.</param>
        public FieldValueMapping GetFieldValueMapping(long fieldValueMappingId)
        {
            try
            {
                // Looks the FieldValueMapping up by id. The string overload below looks it up by
                // name.
                return Channel.GetFieldValueMapping(fieldValueMappingId);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets a specific FieldValueMapping in torlaNex PIM.
        /// </summary>
        /// <param name="fieldValueMappingName">The name of the FieldValueMapping.</param>
        public FieldValueMapping GetFieldValueMapping(string fieldValueMappingName)
        {
            try
            {
                // Looks the FieldValueMapping up by name.
                return Channel.GetFieldValueMapping(fieldValueMappingName);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Saves a FieldValueMapping in torlaNex PIM.
        /// </summary>
        /// <param name="fieldValueMapping">The FieldValueMapping to be saved.</param>
        public FieldValueMapping AddFieldValueMapping(FieldValueMapping fieldValueMapping)
        {
            try
            {
                return Channel.AddFieldValueMapping(fieldValueMapping);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes a specific FieldValueMapping in torlaNex PIM.
        /// </summary>
        /// <param name="fieldValueMappingId">Identity of the FieldValueMapping to be deleted.</param>
        public bool DeleteFieldValueMapping(long fieldValueMappingId)
        {
            try
            {
                return Channel.DeleteFieldValueMapping(fieldValueMappingId);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Get all FieldValueMappings for a specific AttributeSetImpl and Edition.
        /// </summary>
        /// <param name="attributeSetImplId">The identity of the AttributeSetImpl.</param>
        /// <param name="editionId">The identity of the Edition.</param>
        public List<FieldValueMapping> GetFieldValueMappingsForAttributeSetImplAndEdition(long attributeSetImplId, long editionId)
        {
            try
            {
                // The AttributeSetImpl id comes first and the Edition id second. Both are long, so
                // swapping them still compiles.
                return Channel.GetFieldValueMappingsForAttributeSetImplAndEdition(attributeSetImplId, editionId);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Gets all DisplayInformations in torlaNex PIM.
        /// </summary>
        public List<DisplayInformation> GetAllDisplayInformations()
        {
            try
            {
                return Channel.GetAllDisplayInformations();
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Adds an DisplayInformation to torlaNex PIM.
        /// </summary>
        /// <param name="displayInformation">The DisplayInformation to be added.</param>
        public DisplayInformation AddDisplayInformation(DisplayInformation displayInformation)
        {
            try
            {
                return Channel.AddDisplayInformation(displayInformation);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }
        
        /// <summary>
        /// Gets all DisplayInformations for a spiciffic Entity Type.
        /// </summary>
        /// <param name="entityTypeId">The identity of the EntityType.</param>
        public List<DisplayInformation> GetAllDisplayInformationForEntityType(string entityTypeId)
        {
            try
            {
                // The entity type id is a string here, unlike the numeric ids used elsewhere.
                return Channel.GetAllDisplayInformationForEntityType(entityTypeId);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Deletes a DisplayInformation in torlaNex PIM.
        /// </summary>
        /// <param name="id">The identity of the DisplayInformation.</param>
        public bool DeleteDisplayInformation(long id)
        {
            try
            {
                return Channel.DeleteDisplayInformation(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }

        /// <summary>
        /// Get all Translations for a specific TextVariable.
        /// </summary>
        /// <param name="id">Identity of the TextVariable.</param>
        public List<Translation> GetTranslationsForTextVariable(long id)
        {
            try
            {
                return Channel.GetTranslationsForTextVariable(id);
            }
            catch (FaultException<SecurityFault> f)
            {
                throw new SecurityException(f.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException f)
            {
                throw new Exception(f.Message);
            }
        }        
    }
}

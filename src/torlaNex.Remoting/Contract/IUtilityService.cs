/*
 * Declares the WCF service contract for torlaNex utility and administration calls. It covers
 * server settings, languages, resource files and image caches, connectors with their events and
 * states, UI phrases, entity icons, mail, personal and shared work area folders, notifications,
 * file import mappings, image service configurations, planner views, HTML templates and
 * syndications. Service implementations and client proxies share this interface. Each member
 * marked [OperationContract] becomes a request/reply operation, and its [FaultContract] attributes
 * list the typed faults a client proxy can catch for it. The contract itself sets no call order
 * and shares no state between operations.
 */
using torlaNex.Remoting.Connect;
using torlaNex.Remoting.Faults;
using torlaNex.Remoting.Objects;
using torlaNex.Remoting.Query;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ServiceModel;
using System.Threading.Tasks;

namespace torlaNex.Remoting.Contract
{
    /// <summary>
    /// The Namespace value qualifies every message and the published metadata. Changing it changes
    /// the wire contract, so clients built against the old value would stop matching.
    /// </summary>
    [ServiceContract(Namespace = "http://torlaNex.ServiceModel.Utility")]
    public interface IUtilityService
    {
        #region Server Settings
        /// <summary>
        /// Settings are addressed by a string name and hold string values. Only this write
        /// operation in the region declares ArgumentFault, so a rejected name or value can reach
        /// the client as a typed argument fault, while the read and delete operations cannot send
        /// one.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool SetServerSetting(string name, string value);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        string GetServerSetting(string name);

        /// <summary>
        /// Batch read: the wanted keys go in keyList and a string-to-string dictionary comes back
        /// in one round trip, instead of one GetServerSetting call per key.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Dictionary<string, string> GetServerSettings(List<string> keyList);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteServerSetting(string name);

        /// <summary>
        /// Takes no arguments and returns every setting in the same dictionary shape as
        /// GetServerSettings.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Dictionary<string, string> GetAllServerSettings();
        #endregion

        #region Language
        /// <summary>
        /// Languages travel as CultureInfo. AddLanguage and DeleteLanguage declare ArgumentFault
        /// for a culture the service rejects, while GetAllLanguages and DeleteAllLanguages take no
        /// culture and declare no ArgumentFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool AddLanguage(CultureInfo cultureInfo);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteLanguage(CultureInfo cultureInfo);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<CultureInfo> GetAllLanguages();

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllLanguages();
        #endregion

        #region File handling
        /// <summary>
        /// Resource file records use int ids in GetResourceFile, DeleteResourceFile and
        /// GetFileMetaData. Add and Update send the whole ResourceFile and get a ResourceFile back,
        /// not a success flag.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        ResourceFile AddResourceFile(ResourceFile resourceFile);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        ResourceFile UpdateResourceFile(ResourceFile resourceFile);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        ResourceFile GetResourceFile(int id);

        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteResourceFile(int id);

        /// <summary>
        /// Returns the same ResourceFile type as GetResourceFile, looked up by the same int id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        ResourceFile GetFileMetaData(int id);

        /// <summary>
        /// The file content travels as a single byte array inside the request message. Because it
        /// is not a Stream, the binding's message size quotas limit how large an uploaded file can
        /// be.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        int AddFile(string fileName, byte[] data);

        /// <summary>
        /// Takes a URL string in place of the bytes and returns an int, like AddFile.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        int AddFileFromUrl(string fileName, string url);

        /// <summary>
        /// DeleteFile and DeleteAllFiles declare no ArgumentFault, unlike DeleteResourceFile.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteFile(int id);

        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllFiles();

        /// <summary>
        /// The whole content returns in one byte array in the reply, so reply size quotas apply
        /// here as they do to AddFile.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        byte[] GetFile(int id, string displayConfiguration);

        /// <summary>
        /// Declares only SecurityFault, so a client cannot rely on catching a typed DataAccessFault
        /// from this call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        string[] GetAllImageConfigurations();

        /// <summary>
        /// WCF needs a unique name for each operation in a contract. The three ClearImageCache
        /// overloads therefore publish as ClearImageCache, ClearImageCacheForConfiguration and
        /// ClearImageCacheForResource, and renaming any Name value breaks clients bound to it.
        /// </summary>
        [OperationContract(Name = "ClearImageCache")]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        void ClearImageCache();

        /// <summary>
        /// C# callers reach this overload by passing a string. On the wire it is
        /// ClearImageCacheForConfiguration.
        /// </summary>
        [OperationContract(Name = "ClearImageCacheForConfiguration")]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        void ClearImageCache(string configuration);

        /// <summary>
        /// C# callers reach this overload by passing an int resourceFileId, the same key type that
        /// GetResourceFile uses. On the wire it is ClearImageCacheForResource.
        /// </summary>
        [OperationContract(Name = "ClearImageCacheForResource")]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        void ClearImageCache(int resourceFileId);
        #endregion

        #region Connectors
        /// <summary>
        /// Connectors are keyed by string ids, unlike resource files, notifications and planner
        /// views, which use int ids.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<Connector> GetAllConnectors();

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        Connector AddConnector(Connector connector);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Connector GetConnector(string id);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteConnector(string id);

        /// <summary>
        /// Setting a key returns the whole Connector, while DeleteConnectorSetting returns only a
        /// bool.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Connector SetConnectorSetting(string connectorId, string key, string value);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteConnectorSetting(string connectorId, string key);

        /// <summary>
        /// Takes a complete ConnectorEvent and, unlike the other event operations, declares
        /// ArgumentFault for an event the service rejects.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool WriteConnectorEvent(ConnectorEvent connectorEvent);

        /// <summary>
        /// maxNumberOfEvents is passed through as given. The contract sets no range for it and does
        /// not say what zero or a negative value does.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<ConnectorEvent> GetConnectorEvents(string connectorId, int maxNumberOfEvents);

        /// <summary>
        /// Like SetConnectorSetting, it returns the Connector rather than a bool.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Connector SetConnectorStarted(string connectorId, bool isStarted);

        /// <summary>
        /// Takes no connector id, so it is not scoped to one connector the way GetConnectorEvents
        /// is. The onlyForChannel flag is the only filter besides the count.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<ConnectorEvent> GetLatestConnectorEvents(int maxNumberOfEvents, bool onlyForChannel);
        #endregion

        #region UI Phrase
        /// <summary>
        /// Returns full UIPhrase objects. GetAllUIPhrasesForLanguage instead returns a flat
        /// string-to-string dictionary for one CultureInfo.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<UIPhrase> GetAllUIPhrases();

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Dictionary<string, string> GetAllUIPhrasesForLanguage(CultureInfo cultureInfo);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        UIPhrase AddUIPhrase(UIPhrase phrase);

        /// <summary>
        /// Phrases are deleted by string id, while Add and Update take the whole UIPhrase and
        /// declare ArgumentFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteUIPhrase(string id);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        UIPhrase UpdateUIPhrase(UIPhrase phrase);

        /// <summary>
        /// Returns List&lt;CultureInfo&gt;, the same shape as GetAllLanguages in the Language
        /// region, through a separate operation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<CultureInfo> GetAllUILanguages();
        #endregion

        #region torlaNex Data
        /// <summary>
        /// Takes no arguments, declares no ArgumentFault and reports only a bool.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteAlltorlaNexData();
        #endregion

        #region Entity Type Icons
        /// <summary>
        /// Icons are looked up by a string entityTypeId and returned as raw bytes. Small and large
        /// sizes are separate operations.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        byte[] GetSmallIconForEntityType(string entityTypeId);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        byte[] GetLargeIconForEntityType(string entityTypeId);

        /// <summary>
        /// Returns every icon in one reply, keyed by string, with each value a byte array. The
        /// whole set counts against the reply size quota.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Dictionary<string, byte[]> GetAllEntityIcons();
        #endregion

        #region Mail
        /// <summary>
        /// Returns Task, so under WCF's task-based asynchronous pattern the call completes when the
        /// task finishes, and any fault surfaces then. Only SecurityFault is declared.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        Task SendMail(string subject, string body, string toAddress, bool sendAsHtml);
        #endregion

        #region Work Area Folders (Personal and shared)
        /// <summary>
        /// The personal root folder is found by username. Every operation on an existing folder
        /// takes that folder's Guid, unlike the int and string ids used elsewhere in the contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder GetPersonalWorkAreaRootFolder(string username);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder GetPersonalWorkAreaFolder(Guid id);

        /// <summary>
        /// Takes a whole WorkAreaFolder and returns a WorkAreaFolder. The Update, Move and Index
        /// operations below also return the folder, not a flag.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder AddPersonalWorkAreaFolder(WorkAreaFolder folder);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool DeletePersonalWorkAreaFolder(Guid id);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder UpdatePersonalWorkAreaFolderName(Guid id, string name);

        /// <summary>
        /// A move takes the new parent's Guid and an int position under that parent. The contract
        /// sets no bounds on newIndex.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder MovePersonalWorkAreaFolder(Guid id, Guid newParentId, int newIndex);

        /// <summary>
        /// Replaces the folder's query with the given ComplexQuery and returns the folder.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder UpdatePersonalWorkAreaQuery(Guid id, ComplexQuery query);

        /// <summary>
        /// includeEntities lets a caller ask for folders with or without their entities in the
        /// reply.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        List<WorkAreaFolder> GetAllPersonalWorkAreaFoldersForUser(string username, bool includeEntities);

        /// <summary>
        /// Takes only an id and a new index, with no parent argument. MovePersonalWorkAreaFolder is
        /// the call that changes the parent.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder UpdatePersonalWorkAreaFolderIndex(Guid id, int newIndex);

        /// <summary>
        /// The shared folder operations mirror the personal ones. They take no username, have no
        /// root-folder lookup, and add UpdateSharedWorkAreaSyndication, which has no personal
        /// counterpart.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder GetSharedWorkAreaFolder(Guid id);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder AddSharedWorkAreaFolder(WorkAreaFolder folder);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool DeleteSharedWorkAreaFolder(Guid id);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder UpdateSharedWorkAreaFolderName(Guid id, string name);

        /// <summary>
        /// Sets a single bool flag on a shared folder and returns the folder.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder UpdateSharedWorkAreaSyndication(Guid id, bool isSyndication);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder MoveSharedWorkAreaFolder(Guid id, Guid newParentId, int newIndex);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder UpdateSharedWorkAreaQuery(Guid id, ComplexQuery query);

        /// <summary>
        /// Takes only the includeEntities flag, because shared folders are not looked up per user.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        List<WorkAreaFolder> GetAllSharedWorkAreaFolders(bool includeEntities);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder UpdateSharedWorkAreaFolderIndex(Guid id, int newIndex);

        /// <summary>
        /// Takes a folder Guid and a list of int ids, with no personal or shared variant. The ids
        /// added here are ints while folder ids are Guids, and RemoveEntitiesFromWorkAreaFolder
        /// takes the same pair.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder AddEntitiesToWorkAreaFolder(Guid id, List<int> ids);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder RemoveEntitiesFromWorkAreaFolder(Guid id, List<int> ids);

        #endregion

        #region Notifications
        /// <summary>
        /// Notifications use int ids. Add and Update take the whole Notification, declare
        /// ArgumentFault and return a Notification.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        Notification AddNotification(Notification notification);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        Notification UpdateNotificaton(Notification notification);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Notification GetNotification(int id);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteNotification(int id);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<Notification> GetAllNotifications();

        /// <summary>
        /// Filters by username, while GetAllNotifications and GetAllActiveNotifications take no
        /// arguments.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<Notification> GetAllNotificationsForUser(string username);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<Notification> GetAllActiveNotifications();
        #endregion

        #region File Import Mapping
        /// <summary>
        /// File import mappings use int ids. Add and Update declare ArgumentFault; the reads and
        /// delete do not.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        FileImportMapping AddFileImportMapping(FileImportMapping mapping);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        FileImportMapping GetFileImportMapping(int id);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        FileImportMapping UpdateFileImportMapping(FileImportMapping mapping);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<FileImportMapping> GetAllFileImportMappings();

        /// <summary>
        /// Filters by a string entityTypeId, the same key type the entity icon operations use.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<FileImportMapping> GetAllFileImportMappingsByType(string entityTypeId);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteFileImportMapping(int id);
        #endregion

        #region Image Service Configurations
        /// <summary>
        /// Image service configurations use int ids. DeleteImageServiceConfiguration declares
        /// ArgumentFault, as DeleteResourceFile does, while most other deletes in this contract do
        /// not.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<ImageServiceConfiguration> GetAllImageServiceConfigurations();

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool DeleteImageServiceConfiguration(int id);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        ImageServiceConfiguration AddImageServiceConfiguration(ImageServiceConfiguration imageServiceConfiguration);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        ImageServiceConfiguration UpdateImageServiceConfiguration(ImageServiceConfiguration imageServiceConfiguration);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        ImageServiceConfiguration GetImageServiceConfiguration(int id);
        #endregion

        #region Planner View
        /// <summary>
        /// Planner views use int ids. GetAllPlannerViewsForUser filters by username.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<PlannerView> GetAllPlannerViews();

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<PlannerView> GetAllPlannerViewsForUser(string username);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        PlannerView GetPlannerView(int id);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        PlannerView AddPlannerView(PlannerView view);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        PlannerView UpdatePlannerView(PlannerView view);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeletePlannerView(int id);

        /// <summary>
        /// Stores a calendar URL string on a planner view and returns a string, not the view.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        string UpdateCalendarUrlForPlannerView(int id, string calendarUrl);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        string GetCalendarUrlForPlannerView(int id);

        /// <summary>
        /// Looks up a planner view by the calendar URL string instead of by its int id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        PlannerView GetPlannerViewByCalendarUrl(string calendarUrl);
        #endregion

        #region Connector State
        /// <summary>
        /// Connector states use int ids of their own but are grouped by the string connectorId
        /// shared with the Connectors region.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<ConnectorState> GetAllConnectorStates();

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<ConnectorState> GetAllConnectorStatesForConnector(string connectorId);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        ConnectorState AddConnectorState(ConnectorState state);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        ConnectorState UpdateConnectorState(ConnectorState state);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteConnectorState(int id);

        /// <summary>
        /// There are four ways to delete states: one by int id, all states for one connector, a
        /// list of int ids, or every state.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteConnectorStatesByConnectorId(string connectorId);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteConnectorStates(List<int> ids);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteAllConnectorStates();
        #endregion

        #region HTML Template
        /// <summary>
        /// HTML templates use int ids. Add and Update declare ArgumentFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteAllHtmlTemplates();

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        HtmlTemplate GetHtmlTemplate(int id);

        /// <summary>
        /// The includeData default of true is applied at compile time by C# callers that use this
        /// interface. It is not carried in the WCF message description, so generated proxies must
        /// pass the flag explicitly.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<HtmlTemplate> GetAllHtmlTemplates(bool includeData = true);

        /// <summary>
        /// Filters by a list of template type strings. The includeData default works the same way
        /// as in GetAllHtmlTemplates.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<HtmlTemplate> GetHtmlTemplatesByTypes(List<string> ContentStoreHtmlTemplateTypes, bool includeData = true);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        HtmlTemplate AddHtmlTemplate(HtmlTemplate template);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        HtmlTemplate UpdateHtmlTemplate(HtmlTemplate template);

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteHtmlTemplate(int id);
        #endregion

        #region Syndication
        /// <summary>
        /// Lists syndications. RunSyndicate then acts on one of them by int id and reports a bool.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<Syndication> GetAllSyndications();

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool RunSyndicate(int id);
        #endregion

        /// <summary>
        /// Has no [OperationContract], so WCF does not publish it as an operation of this contract.
        /// It is only an interface member that implementations must provide.
        /// </summary>
        void RebuildQuickSearchIndex();

        /// <summary>
        /// Task-returning operation under WCF's task-based pattern, declaring only SecurityFault.
        /// Callers await the returned EnvironmentContext.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        Task<EnvironmentContext> GetEnvironmentContextAsync();
    }
}

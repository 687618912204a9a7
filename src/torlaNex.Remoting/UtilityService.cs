/*
 * Client-side facade for server settings, languages, files and image caches, connectors and
 * connector states, UI phrases, work-area folders, notifications, import mappings, planner views,
 * HTML templates and syndications. Most members forward straight to a UtilityServiceProxy built in
 * the constructor. Server settings and languages also use the RemoteManager's CacheHelper when one
 * exists: reads come from the cache, while writes go to the server first and update the cache only
 * when the server reports success. UI phrases and HTML templates pass through DtoFactory both
 * ways, and schema generation runs locally under a lock.
 */
namespace torlaNex.Remoting
{
    using torlaNex.Remoting.Connect;
    using torlaNex.Remoting.Dto;
    using torlaNex.Remoting.Log;
    using torlaNex.Remoting.Objects;
    using torlaNex.Remoting.Proxy;
    using System.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.Xml.Schema;
    using System.Threading.Tasks;
    using System.Globalization;
    using System.ServiceModel.Channels;
    using torlaNex.Remoting.Extension;
    using torlaNex.Remoting.Schemas;
    using System.Net.Http;
    using torlaNex.Remoting.IO;
    using torlaNex.Remoting.Query;
    using torlaNex.Remoting.Update;

    public class UtilityService : IUtilityService
    {
        /// <summary>
        /// Shared RemoteManager that supplies the optional settings and language cache and the
        /// model service used for schema generation.
        /// </summary>
        private readonly RemoteManager manager;
        /// <summary>
        /// Lock object that lets only one thread per instance run GenerateSchemaForEntityType at a
        /// time.
        /// </summary>
        private readonly object schemaRegeneratLock = new object();

        /// <summary>
        /// The binding and address only build the proxy and are not stored; the manager is kept for
        /// cache and model access.
        /// </summary>
        internal UtilityService(Binding binding, EndpointAddress remoteAddress, RemoteManager manager)
        {
            Proxy = new UtilityServiceProxy(binding, remoteAddress);
            this.manager = manager;
        }

        internal UtilityServiceProxy Proxy { get; }

        /// <summary>
        /// Re-evaluated on every call, so methods switch between cache and server as soon as the
        /// manager's CacheHelper is set or cleared. Each method checks it once and then reads
        /// manager.CacheHelper again.
        /// </summary>
        private bool CacheIsLoaded => manager.CacheHelper != null;

		public string GetServerSetting(string key)
		{
			if (!CacheIsLoaded) return Proxy.GetServerSetting(key);
			// The cached lookup uses the dictionary indexer, which throws KeyNotFoundException for
			// a key missing from the cache instead of returning null.
			return manager.CacheHelper.ServerSettings[key];
		}

		public Dictionary<string, string> GetServerSettings(List<string> keyList)
		{
			// Without a cache, the whole key list goes to the server in a single call.
			if (!CacheIsLoaded) return Proxy.GetServerSettings(keyList);
			var keyDictionary = new Dictionary<string, string>();
			// Builds a fresh dictionary from the cache one key at a time. A key repeated in
			// keyList makes Add throw ArgumentException; for example, ["a","a"] fails on the
			// second "a". A key absent from the cache throws from the indexer.
			foreach (var key in keyList)
			{
				keyDictionary.Add(key, manager.CacheHelper.ServerSettings[key]);
			}
			return keyDictionary;
		}

		public bool SetServerSetting(string key, string value)
		{
			// The server is called first and the cache is touched only when that call returns
			// true, so a false result or an exception leaves the cached value as it was.
			var success = Proxy.SetServerSetting(key, value);
			if (CacheIsLoaded && success)
			{
				// Indexer assignment inserts or overwrites, so a key not yet cached is added.
				manager.CacheHelper.ServerSettings[key] = value;
			}
			return success;
		}

		public bool DeleteServerSetting(string key)
		{
			// Same order as SetServerSetting: remote delete first, then removal from the cache
			// only on success. Remove on a key that is not cached simply does nothing.
			var success = Proxy.DeleteServerSetting(key);
			if (CacheIsLoaded && success)
			{
				manager.CacheHelper.ServerSettings.Remove(key);
			}
			return success;
		}

		public Dictionary<string, string> GetAllServerSettings()
		{
			// The cached path returns the cache's ServerSettings value directly, with no per-key
			// lookup.
			if (!CacheIsLoaded) return Proxy.GetAllServerSettings();
			return manager.CacheHelper.ServerSettings;
		}

		public bool AddLanguage(CultureInfo cultureInfo)
		{
			// The server receives the culture's name as produced by
			// DtoFactory.NameFromCultureInfo, while the cache keeps the CultureInfo itself.
			var success = Proxy.AddLanguage(DtoFactory.NameFromCultureInfo(cultureInfo));

			if (CacheIsLoaded && success)
			{
				// The culture is appended to the cached list only after the server confirms; this
				// method does not check whether the list already holds it.
				manager.CacheHelper.Languages.Add(cultureInfo);
			}
			return success;
		}

		public bool DeleteLanguage(CultureInfo cultureInfo)
		{
			var success = Proxy.DeleteLanguage(DtoFactory.NameFromCultureInfo(cultureInfo));
			if (CacheIsLoaded && success)
			{
				manager.CacheHelper.Languages.Remove(cultureInfo);
			}
			return success;
		}

		public List<CultureInfo> GetAllLanguages()
		{
			// Without a cache, language names from the server are turned into CultureInfo objects
			// by DtoFactory.
			if (!CacheIsLoaded) return DtoFactory.CultureInfosFromNames(Proxy.GetAllLanguages());
			return manager.CacheHelper.Languages;
		}

		public bool DeleteAllLanguages()
		{
			var success = Proxy.DeleteAllLanguages();
			if (CacheIsLoaded && success)
			{
				// Empties the cache by handing SetLanguages a new empty list rather than by
				// removing entries one at a time.
				manager.CacheHelper.SetLanguages(new List<CultureInfo>());
			}
			return success;
		}

		public int AddFile(string fileName, byte[] data)
		{
			return Proxy.AddFile(fileName, data);
		}

		public int AddFileFromUrl(string fileName, string url)
		{
			return Proxy.AddFileFromUrl(fileName, url);
		}

		public bool DeleteFile(int id)
		{
			return Proxy.DeleteFile(id);
		}

		public bool DeleteAllFiles()
		{
			return Proxy.DeleteAllFiles();
		}

		public byte[] GetFile(int id, string displayConfiguration)
		{
			return Proxy.GetFile(id, displayConfiguration);
		}

		public List<string> GetAllImageConfigurations()
		{
			// A null result from the proxy becomes an empty list, so callers never receive null;
			// otherwise the results are copied into a new List.
			var results = Proxy.GetAllImageConfigurations();
			return results == null
				? new List<string>()
				: new List<string>(results);
		}

		/// <summary>
		/// Three overloads: clear everything, clear one named configuration, or clear one resource
		/// file by id.
		/// </summary>
		public void ClearImageCache()
		{
			Proxy.ClearImageCache();
		}

		public void ClearImageCache(string configuration)
		{
			Proxy.ClearImageCache(configuration);
		}

		public void ClearImageCache(int resourceFileId)
		{
			Proxy.ClearImageCache(resourceFileId);
		}

		public Task<Uri> GetBaseAssetUrlAsync()
		{
			return Proxy.GetBaseAssetUrlAsync();
		}

		public ResourceFile AddResourceFile(ResourceFile resourceFile)
		{
			return Proxy.AddResourceFile(resourceFile);
		}

		public ResourceFile UpdateResourceFile(ResourceFile resourceFile)
		{
			return Proxy.UpdateResourceFile(resourceFile);
		}

		public ResourceFile GetResourceFile(int id)
		{
			return Proxy.GetResourceFile(id);
		}

        public bool DeleteResourceFile(int id)
		{
			return Proxy.DeleteResourceFile(id);
		}

		public ResourceFile GetFileMetaData(int id)
		{
			return Proxy.GetFileMetaData(id);
		}

		/// <summary>
		/// The connector members from here down are marked Obsolete, yet each still forwards
		/// unchanged to the proxy.
		/// </summary>
		[Obsolete]
		public List<Connect.Connector> GetAllConnectors()
		{
			return Proxy.GetAllConnectors();

		}

		[Obsolete]
		public Connect.Connector AddConnector(Connect.Connector connector)
		{
			return Proxy.AddConnector(connector);

		}

		[Obsolete]
		public Connect.Connector GetConnector(string id)
		{
			return Proxy.GetConnector(id);

		}

		[Obsolete]
		public bool DeleteConnector(string id)
		{
			return Proxy.DeleteConnector(id);
		}

        [Obsolete]
        public Connect.Connector SetConnectorSetting(string connectorId, string key, string value)
		{
			return Proxy.SetConnectorSetting(connectorId, key, value);
		}

		[Obsolete]
		public bool DeleteConnectorSetting(string connectorId, string key)
		{
			return Proxy.DeleteConnectorSetting(connectorId, key);
		}

		[Obsolete]
		public bool WriteConnectorEvent(Connect.ConnectorEvent connectorEvent)
		{
			return Proxy.WriteConnectorEvent(connectorEvent);
		}

		[Obsolete]
		public List<ConnectorEvent> GetConnectorEvents(string connectorId, int maxNumberOfEvents)
		{
			return Proxy.GetConnectorEvents(connectorId, maxNumberOfEvents);

		}

		[Obsolete]
		public Connect.Connector SetConnectorStarted(string connectorId, bool started)
		{
			return Proxy.SetConnectorStarted(connectorId, started);

        }

		[Obsolete]
        public List<ConnectorEvent> GetLatestConnectorEvents(int maxNumberOfEvents, bool onlyForChannel = true)
        {
			return Proxy.GetLatestConnectorEvents(maxNumberOfEvents, onlyForChannel);
		}

		public List<ConnectorState> GetAllConnectorStates()
		{
			return Proxy.GetAllConnectorStates();
		}

		public List<ConnectorState> GetAllConnectorStatesForConnector(string connectorId)
		{
			return Proxy.GetAllConnectorStatesForConnector(connectorId);
		}

		public ConnectorState AddConnectorState(ConnectorState state)
		{
			return Proxy.AddConnectorState(state);
		}

		public ConnectorState UpdateConnectorState(ConnectorState state)
		{
			return Proxy.UpdateConnectorState(state);
		}

		public bool DeleteConnectorState(int id)
		{
			return Proxy.DeleteConnectorState(id);
		}

		/// <summary>
		/// This overload takes a connector id and routes to DeleteConnectorStatesByConnectorId; the
		/// List&lt;int&gt; overload below deletes specific state ids instead.
		/// </summary>
		public bool DeleteConnectorStates(string connectorId)
		{
			return Proxy.DeleteConnectorStatesByConnectorId(connectorId);
		}

		public bool DeleteConnectorStates(List<int> ids)
		{
			return Proxy.DeleteConnectorStates(ids);
		}

		public bool DeleteAllConnectorStates()
		{
			return Proxy.DeleteAllConnectorStates();
		}        

        public List<UIPhrase> GetAllUIPhrases()
		{
			// Proxy DTOs are converted to UIPhrase objects by DtoFactory.
			return DtoFactory.UIPhrasesFromDtos(Proxy.GetAllUIPhrases());
		}

		public Dictionary<string, string> GetAllUIPhrasesForLanguage(CultureInfo cultureInfo)
		{
			// Phrases are requested by the culture name from NameFromCultureInfo; the dictionary
			// comes back from the proxy without conversion.
			return Proxy.GetAllUIPhrasesForLanguage(DtoFactory.NameFromCultureInfo(cultureInfo));
		}

		public UIPhrase AddUIPhrase(UIPhrase phrase)
		{
			// Round trip: the phrase becomes a DTO and is sent, and the DTO the server returns is
			// converted back, so the result reflects the server's copy rather than the argument.
			return DtoFactory.UIPhraseFromDto(Proxy.AddUIPhrase(DtoFactory.DtoFromUIPhrase(phrase)));
		}

		public bool DeleteUIPhrase(string id)
		{
			return Proxy.DeleteUIPhrase(id);
		}

		public UIPhrase UpdateUIPhrase(UIPhrase phrase)
		{
			return DtoFactory.UIPhraseFromDto(Proxy.UpdateUIPhrase(DtoFactory.DtoFromUIPhrase(phrase)));
		}

		public List<CultureInfo> GetAllUILanguages()
		{
			// UI languages are fetched from their own proxy call, separate from GetAllLanguages,
			// and are never read from the cache.
			return DtoFactory.CultureInfosFromNames(Proxy.GetAllUILanguages());
		}

		/// <summary>
		/// One call asks the server to delete all its data; nothing in the local cache is cleared
		/// by this method.
		/// </summary>
		public bool DeleteAlltorlaNexData()
		{
			return Proxy.DeleteAlltorlaNexData();
		}

		public byte[] GetSmallIconForEntityType(string entityTypeId)
		{
			return Proxy.GetSmallIconForEntityType(entityTypeId);
		}

		public byte[] GetLargeIconForEntityType(string entityTypeId)
		{
			return Proxy.GetLargeIconForEntityType(entityTypeId);
		}

		public Dictionary<string, byte[]> GetAllEntityIcons()
		{
			return Proxy.GetAllEntityIcons();
		}

		/// <summary>
		/// Schema generation runs locally. The entity type is fetched through the manager's model
		/// service, and StandardSchema builds an XmlSchema at the DataAndLinks load level with the
		/// manager passed along. The lock serializes concurrent calls on this instance and stays
		/// held during the model-service fetch.
		/// </summary>
		public XmlSchema GenerateSchemaForEntityType(string entityTypeId)
		{
			lock (schemaRegeneratLock)
			{
				var entityType = manager.ModelService.GetEntityType(entityTypeId);
				var schema = new StandardSchema();
				return schema.GenerateSchemaFromEntity(entityType, LoadLevel.DataAndLinks, manager);
			}
		}

		public async Task SendMail(string subject, string body, string toAddress)
		{
			// Plain-text overload: forwards with sendAsHtml set to false.
			await Proxy.SendMail(subject, body, toAddress, false);
		}

		public async Task SendMail(string subject, string body, string toAddress, bool sendAsHtml)
		{
            // Awaiting the proxy task lets its completion and any exception flow into the task
            // this method returns.
            await Proxy.SendMail(subject, body, toAddress, sendAsHtml);
		}

		public WorkAreaFolder AddPersonalWorkAreaFolder(WorkAreaFolder folder)
		{
			return Proxy.AddPersonalWorkAreaFolder(folder);
		}

		public bool DeletePersonalWorkAreaFolder(Guid id)
		{
			return Proxy.DeletePersonalWorkAreaFolder(id);
		}

		public WorkAreaFolder GetPersonalWorkAreaRootFolder(string username)
		{
			return Proxy.GetPersonalWorkAreaRootFolder(username);
		}

		public WorkAreaFolder GetPersonalWorkAreaFolder(Guid id)
		{
			return Proxy.GetPersonalWorkAreaFolder(id);
		}

		public WorkAreaFolder UpdatePersonalWorkAreaFolderName(Guid id, string newName)
		{
			return Proxy.UpdatePersonalWorkAreaFolderName(id, newName);
		}

		public WorkAreaFolder UpdatePersonalWorkAreaQuery(Guid id, ComplexQuery query)
		{
			return Proxy.UpdatePersonalWorkAreaQuery(id, query);
		}

		public WorkAreaFolder MovePersonalWorkAreaFolder(Guid id, Guid newParentId, int newIndex)
		{
			// The new parent id and index are sent to the server together, and the updated folder
			// comes back from the proxy.
			return Proxy.MovePersonalWorkAreaFolder(id, newParentId, newIndex);
		}

		public List<WorkAreaFolder> GetAllPersonalWorkAreaFoldersForUser(string username, bool includeEntities)
		{
			return Proxy.GetAllPersonalWorkAreaFoldersForUser(username, includeEntities);
		}

		public WorkAreaFolder UpdatePersonalWorkAreaFolderIndex(Guid id, int newIndex)
		{
			return Proxy.UpdatePersonalWorkAreaFolderIndex(id, newIndex);
		}

		public WorkAreaFolder AddSharedWorkAreaFolder(WorkAreaFolder folder)
		{
			return Proxy.AddSharedWorkAreaFolder(folder);
		}

		public bool DeleteSharedWorkAreaFolder(Guid id)
		{
			return Proxy.DeleteSharedWorkAreaFolder(id);
		}

		public WorkAreaFolder GetSharedWorkAreaFolder(Guid id)
		{
			return Proxy.GetSharedWorkAreaFolder(id);
		}

		public WorkAreaFolder UpdateSharedWorkAreaSyndication(Guid id, bool isSyndication)
		{
			return Proxy.UpdateSharedWorkAreaSyndication(id, isSyndication);
		}

		public WorkAreaFolder UpdateSharedWorkAreaFolderName(Guid id, string newName)
		{
			return Proxy.UpdateSharedWorkAreaFolderName(id, newName);
		}

		public WorkAreaFolder UpdateSharedWorkAreaQuery(Guid id, ComplexQuery query)
		{
			return Proxy.UpdateSharedWorkAreaQuery(id, query);
		}

		public WorkAreaFolder MoveSharedWorkAreaFolder(Guid id, Guid newParentId, int newIndex)
		{
			return Proxy.MoveSharedWorkAreaFolder(id, newParentId, newIndex);
		}

		public List<WorkAreaFolder> GetAllSharedWorkAreaFolders(bool includeEntities)
		{
			return Proxy.GetAllSharedWorkAreaFolders(includeEntities);
		}

		public WorkAreaFolder UpdateSharedWorkAreaFolderIndex(Guid id, int newIndex)
		{
			return Proxy.UpdateSharedWorkAreaFolderIndex(id, newIndex);
		}

		/// <summary>
		/// Entity ids are sent as one list; the folder returned is the proxy's updated result.
		/// </summary>
		public WorkAreaFolder AddEntitiesToWorkAreaFolder(Guid id, List<int> entityIds)
		{
			return Proxy.AddEntitiesToWorkAreaFolder(id, entityIds);
		}

		public WorkAreaFolder RemoveEntitiesFromWorkAreaFolder(Guid id, List<int> entityIds)
		{
			return Proxy.RemoveEntitiesFromWorkAreaFolder(id, entityIds);
		}

		public Notification AddNotification(Notification notification)
		{
			return Proxy.AddNotification(notification);
		}

		public Notification UpdateNotificaton(Notification notification)
		{
			return Proxy.UpdateNotificaton(notification);
		}

		public Notification GetNotification(int id)
		{
			return Proxy.GetNotification(id);
		}

		public bool DeleteNotification(int id)
		{
			return Proxy.DeleteNotification(id);
		}

		public List<Notification> GetAllNotifications()
		{
			return Proxy.GetAllNotifications();
		}

		public List<Notification> GetAllNotificationsForUser(string username)
		{
			return Proxy.GetAllNotificationsForUser(username);
		}

		public List<Notification> GetAllActiveNotifications()
		{
			return Proxy.GetAllActiveNotifications();
		}

		public FileImportMapping AddFileImportMapping(FileImportMapping mapping)
		{
			return Proxy.AddFileImportMapping(mapping);
		}

		public FileImportMapping GetFileImportMapping(int id)
		{
			return Proxy.GetFileImportMapping(id);
		}

		public FileImportMapping UpdateFileImportMapping(FileImportMapping mapping)
		{
			return Proxy.UpdateFileImportMapping(mapping);
		}

		public List<FileImportMapping> GetAllFileImportMappings()
		{
			return Proxy.GetAllFileImportMappings();
		}

		public List<FileImportMapping> GetAllFileImportMappingsByType(string entityTypeId)
		{
			return Proxy.GetAllFileImportMappingsByType(entityTypeId);
		}

		public bool DeleteFileImportMapping(int id)
		{
			return Proxy.DeleteFileImportMapping(id);
		}

		public List<ImageServiceConfiguration> GetAllImageServiceConfigurations()
		{
			return Proxy.GetAllImageServiceConfigurations();
		}

		public bool DeleteImageServiceConfiguration(int id)
		{
			return Proxy.DeleteImageServiceConfiguration(id);
		}

		public ImageServiceConfiguration AddImageServiceConfiguration(ImageServiceConfiguration imageServiceConfiguration)
		{
			return Proxy.AddImageServiceConfiguration(imageServiceConfiguration);
		}

		public ImageServiceConfiguration UpdateImageServiceConfiguration(ImageServiceConfiguration imageServiceConfiguration)
		{
			return Proxy.UpdateImageServiceConfiguration(imageServiceConfiguration);
		}

		public ImageServiceConfiguration GetImageServiceConfiguration(int id)
		{
			return Proxy.GetImageServiceConfiguration(id);
		}        

        public List<PlannerView> GetAllPlannerViews()
        {
            return Proxy.GetAllPlannerViews();
        }

        public List<PlannerView> GetAllPlannerViewsForUser(string username)
        {
            return Proxy.GetAllPlannerViewsForUser(username);
        }

        public PlannerView GetPlannerView(int id)
        {
            return Proxy.GetPlannerView(id);
        }

        public PlannerView AddPlannerView(PlannerView view)
        {
            return Proxy.AddPlannerView(view);
        }

        public PlannerView UpdatePlannerView(PlannerView view)
        {
            return Proxy.UpdatePlannerView(view);
        }

        public bool DeletePlannerView(int id)
        {
            return Proxy.DeletePlannerView(id);
        }

        /// <summary>
        /// Returns the string the proxy gives back after setting the URL;
        /// GetPlannerViewByCalendarUrl below looks a view up by such a URL.
        /// </summary>
        public string UpdateCalendarUrlForPlannerView(int id, string calendarUrl)
        {
            return Proxy.UpdateCalendarUrlForPlannerView(id, calendarUrl);
        }

        public string GetCalendarUrlForPlannerView(int id)
        {
            return Proxy.GetCalendarUrlForPlannerView(id);
        }

        public PlannerView GetPlannerViewByCalendarUrl(string calendarUrl)
        {
            return Proxy.GetPlannerViewByCalendarUrl(calendarUrl);
        }

		public bool DeleteAllHtmlTemplates()
		{
			return Proxy.DeleteAllHtmlTemplates();
		}

        public HtmlTemplate GetHtmlTemplate(int id)
		{
			// HTML templates are mapped from DTOs by DtoFactory on every read and write, as UI
			// phrases are.
			return DtoFactory.HtmlTemplateFromDto(Proxy.GetHtmlTemplate(id));
		}

		/// <summary>
		/// includeData defaults to true and is passed to the proxy unchanged.
		/// </summary>
		public List<HtmlTemplate> GetAllHtmlTemplates(bool includeData = true)
		{
			return DtoFactory.HtmlTemplatesFromDtos(Proxy.GetAllHtmlTemplates(includeData));
		}

		public List<HtmlTemplate> GetHtmlTemplatesByTypes(List<string> ContentStoreHtmlTemplateTypes, bool includeData = true)
		{
			return DtoFactory.HtmlTemplatesFromDtos(Proxy.GetHtmlTemplatesByTypes(ContentStoreHtmlTemplateTypes, includeData));
		}

		public HtmlTemplate AddHtmlTemplate(HtmlTemplate template)
		{
			return DtoFactory.HtmlTemplateFromDto(Proxy.AddHtmlTemplate(DtoFactory.DtoFromHtmlTemplate(template)));
		}

		public HtmlTemplate UpdateHtmlTemplate(HtmlTemplate template)
		{
			return DtoFactory.HtmlTemplateFromDto(Proxy.UpdateHtmlTemplate(DtoFactory.DtoFromHtmlTemplate(template)));
		}

		public bool DeleteHtmlTemplate(int id)
		{
			return Proxy.DeleteHtmlTemplate(id);
		}

		public List<Syndication> GetAllSyndications()
		{
			return Proxy.GetAllSyndications();
		}

		public bool RunSyndicate(int id)
		{
			// Runs the syndication with the given id; the bool is the proxy's result.
			return Proxy.RunSyndicate(id);
		}

		public void RebuildQuickSearchIndex()
		{
			// Returns nothing, so callers get no status back from the rebuild request.
			Proxy.RebuildQuickSearchIndex();
		}

		public Task<EnvironmentContext> GetEnvironmentContextAsync()
		{
			// The proxy's task is returned without awaiting, so the caller awaits the remote call
			// directly.
			return Proxy.GetEnvironmentContextAsync();
		}
	}
}

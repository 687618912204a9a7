/*
 * Declares, without implementing, a broad set of utility operations reached through one service
 * object: server settings, languages, stored files and image caches, UI phrases, work-area
 * folders, notifications, import mappings, planner views, connector records and HTML templates,
 * among others. Most members are synchronous and return the stored object, a collection or a bool.
 * Three return Task and must be awaited: GetBaseAssetUrlAsync, SendMail and
 * GetEnvironmentContextAsync. Records are identified by int ids, work-area folders by Guid, and
 * connectors by string id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using torlaNex.Remoting.Connect;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting
{
    public interface IUtilityService
    {
        bool SetServerSetting(string name, string value);

        string GetServerSetting(string name);

        /// <summary>
        /// The result is a string-keyed Dictionary, so a key repeated in keyList can appear at most
        /// once in what comes back.
        /// </summary>
        Dictionary<string, string> GetServerSettings(List<string> keyList);

        bool DeleteServerSetting(string name);

        Dictionary<string, string> GetAllServerSettings();


        /// <summary>
        /// Languages are passed as CultureInfo objects.
        /// </summary>
        bool AddLanguage(CultureInfo cultureInfo);

        bool DeleteLanguage(CultureInfo cultureInfo);

        List<CultureInfo> GetAllLanguages();

        bool DeleteAllLanguages();

        int AddFile(string fileName, byte[] data);

        int AddFileFromUrl(string fileName, string url);

        bool DeleteFile(int id);

        bool DeleteAllFiles();

        byte[] GetFile(int id, string displayConfiguration);

        List<string> GetAllImageConfigurations();

        /// <summary>
        /// ClearImageCache has three overloads, chosen at compile time by argument type: none, a
        /// configuration name string, or an int resource file id. For example, passing the string
        /// "12" selects the configuration overload, not the int one.
        /// </summary>
        void ClearImageCache();

        void ClearImageCache(string configuration);

        void ClearImageCache(int resourceFileId);

        /// <summary>
        /// The Uri is only available after the returned Task completes, so callers await it rather
        /// than reading it synchronously.
        /// </summary>
        Task<Uri> GetBaseAssetUrlAsync();

        ResourceFile AddResourceFile(ResourceFile resourceFile);

        ResourceFile UpdateResourceFile(ResourceFile resourceFile);

        ResourceFile GetResourceFile(int id);

        bool DeleteResourceFile(int id);

        ResourceFile GetFileMetaData(int id);


        /// <summary>
        /// Obsolete with only a message makes the compiler warn at each call site of this and the
        /// other connector members marked the same way; it does not raise an error, so those calls
        /// still compile and run.
        /// </summary>
        [Obsolete("Deprecated. Do not use.")]
        List<Connector> GetAllConnectors();

        [Obsolete("Deprecated. Do not use.")]
        Connector AddConnector(Connector connector);

        [Obsolete("Deprecated. Do not use.")]
        Connector GetConnector(string id);

        [Obsolete("Deprecated. Do not use.")]
        bool DeleteConnector(string id);

        [Obsolete("Deprecated. Do not use.")]
        Connector SetConnectorSetting(string connectorId, string key, string value);

        [Obsolete("Deprecated. Do not use.")]
        bool DeleteConnectorSetting(string connectorId, string key);

        [Obsolete("Deprecated. Do not use.")]
        bool WriteConnectorEvent(ConnectorEvent connectorEvent);

        [Obsolete("Deprecated. Do not use.")]
        List<ConnectorEvent> GetConnectorEvents(string connectorId, int maxNumberOfEvents);

        [Obsolete("Deprecated. Do not use.")]
        Connector SetConnectorStarted(string connectorId, bool isStarted);

        [Obsolete("Deprecated. Do not use.")]
        List<ConnectorEvent> GetLatestConnectorEvents(int maxNumberOfEvents, bool onlyForChannel);



        List<UIPhrase> GetAllUIPhrases();

        Dictionary<string, string> GetAllUIPhrasesForLanguage(CultureInfo cultureInfo);



        UIPhrase AddUIPhrase(UIPhrase phrase);

        bool DeleteUIPhrase(string id);

        UIPhrase UpdateUIPhrase(UIPhrase phrase);

        List<CultureInfo> GetAllUILanguages();

        /// <summary>
        /// Deletes all torlaNex data; the bool reports the outcome.
        /// </summary>
        bool DeleteAlltorlaNexData();

        byte[] GetSmallIconForEntityType(string entityTypeId);

        byte[] GetLargeIconForEntityType(string entityTypeId);

        Dictionary<string, byte[]> GetAllEntityIcons();

        /// <summary>
        /// Returns a plain Task, so failures surface only when the task is awaited or observed, not
        /// at the call itself.
        /// </summary>
        Task SendMail(string subject, string body, string toAddress, bool sendAsHtml);


        WorkAreaFolder GetPersonalWorkAreaRootFolder(string username);

        WorkAreaFolder GetPersonalWorkAreaFolder(Guid id);

        WorkAreaFolder AddPersonalWorkAreaFolder(WorkAreaFolder folder);

        bool DeletePersonalWorkAreaFolder(Guid id);

        WorkAreaFolder UpdatePersonalWorkAreaFolderName(Guid id, string name);

        WorkAreaFolder MovePersonalWorkAreaFolder(Guid id, Guid newParentId, int newIndex);

        /// <summary>
        /// The name Query.ComplexQuery is resolved from the enclosing torlaNex.Remoting namespace,
        /// so it refers to a ComplexQuery reached through Query under that namespace.
        /// </summary>
        WorkAreaFolder UpdatePersonalWorkAreaQuery(Guid id, Query.ComplexQuery query);

        List<WorkAreaFolder> GetAllPersonalWorkAreaFoldersForUser(string username, bool includeEntities);

        WorkAreaFolder UpdatePersonalWorkAreaFolderIndex(Guid id, int newIndex);


        WorkAreaFolder GetSharedWorkAreaFolder(Guid id);

        WorkAreaFolder AddSharedWorkAreaFolder(WorkAreaFolder folder);

        bool DeleteSharedWorkAreaFolder(Guid id);

        WorkAreaFolder UpdateSharedWorkAreaSyndication(Guid id, bool isSyndication);

        WorkAreaFolder UpdateSharedWorkAreaFolderName(Guid id, string name);

        WorkAreaFolder MoveSharedWorkAreaFolder(Guid id, Guid newParentId, int newIndex);

        WorkAreaFolder UpdateSharedWorkAreaQuery(Guid id, Query.ComplexQuery query);

        List<WorkAreaFolder> GetAllSharedWorkAreaFolders(bool includeEntities);

        WorkAreaFolder UpdateSharedWorkAreaFolderIndex(Guid id, int newIndex);



        /// <summary>
        /// The folder is addressed by Guid while the entities are passed as int ids, so the two
        /// kinds of id are never interchangeable here.
        /// </summary>
        WorkAreaFolder AddEntitiesToWorkAreaFolder(Guid id, List<int> ids);

        WorkAreaFolder RemoveEntitiesFromWorkAreaFolder(Guid id, List<int> ids);



        Notification AddNotification(Notification notification);
        Notification UpdateNotificaton(Notification notification);
        Notification GetNotification(int id);
        bool DeleteNotification(int id);
        List<Notification> GetAllNotifications();
        List<Notification> GetAllNotificationsForUser(string username);
        List<Notification> GetAllActiveNotifications();



        FileImportMapping AddFileImportMapping(FileImportMapping mapping);
        FileImportMapping GetFileImportMapping(int id);
        FileImportMapping UpdateFileImportMapping(FileImportMapping mapping);
        List<FileImportMapping> GetAllFileImportMappings();
        List<FileImportMapping> GetAllFileImportMappingsByType(string entityTypeId);
        bool DeleteFileImportMapping(int id);


        List<ImageServiceConfiguration> GetAllImageServiceConfigurations();
        bool DeleteImageServiceConfiguration(int id);
        ImageServiceConfiguration AddImageServiceConfiguration(ImageServiceConfiguration imageServiceConfiguration);
        ImageServiceConfiguration UpdateImageServiceConfiguration(ImageServiceConfiguration imageServiceConfiguration);
        ImageServiceConfiguration GetImageServiceConfiguration(int id);

        
        List<PlannerView> GetAllPlannerViews();
        List<PlannerView> GetAllPlannerViewsForUser(string username);
        PlannerView GetPlannerView(int id);
        PlannerView AddPlannerView(PlannerView view);
        PlannerView UpdatePlannerView(PlannerView view);
        bool DeletePlannerView(int id);
        string UpdateCalendarUrlForPlannerView(int id, string calendarUrl);
        string GetCalendarUrlForPlannerView(int id);
        PlannerView GetPlannerViewByCalendarUrl(string calendarUrl);


        /// <summary>
        /// Connector states are listed either for all connectors or for one connector, given by its
        /// string id.
        /// </summary>
        List<ConnectorState> GetAllConnectorStates();
        List<ConnectorState> GetAllConnectorStatesForConnector(string connectorId);
        ConnectorState AddConnectorState(ConnectorState state);
        ConnectorState UpdateConnectorState(ConnectorState state);
        bool DeleteConnectorState(int id);
        /// <summary>
        /// DeleteConnectorStates is overloaded on a string connector id and a List&lt;int&gt; of
        /// state ids; a bare null literal converts to both types, so such a call is ambiguous and
        /// will not compile without a cast.
        /// </summary>
        bool DeleteConnectorStates(string connectorId);
        bool DeleteConnectorStates(List<int> ids);
        bool DeleteAllConnectorStates();

        bool DeleteAllHtmlTemplates();
        
        HtmlTemplate GetHtmlTemplate(int id);
        /// <summary>
        /// includeData defaults to true, and C# compiles that default into each calling site;
        /// callers that omit the argument keep passing true until they are recompiled, even if the
        /// default here changes.
        /// </summary>
        List<HtmlTemplate> GetAllHtmlTemplates(bool includeData = true);
        List<HtmlTemplate> GetHtmlTemplatesByTypes(List<string> ContentStoreHtmlTemplateTypes, bool includeData = true);
        HtmlTemplate AddHtmlTemplate(HtmlTemplate template);
        HtmlTemplate UpdateHtmlTemplate(HtmlTemplate template);
        bool DeleteHtmlTemplate(int id);


        List<Syndication> GetAllSyndications();
        /// <summary>
        /// Syndications are run by int id, one per call.
        /// </summary>
        bool RunSyndicate(int id);


        void RebuildQuickSearchIndex();

        /// <summary>
        /// Like the other Task-returning members, this one yields its EnvironmentContext only once
        /// the task is awaited.
        /// </summary>
        Task<EnvironmentContext> GetEnvironmentContextAsync();
    }
}

namespace torlaNex.Remoting.Contract.v2
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using torlaNex.Remoting.Connect;
    using torlaNex.Remoting.Dto;
    using torlaNex.Remoting.Faults;
    using torlaNex.Remoting.Objects;
    using torlaNex.Remoting.Query;

    /// <summary>
    /// The Utilityservice interface.
    /// </summary>
    [ServiceContract(Namespace = "http://torlaNex.ServiceModel.UtilityV2")]
    public interface IUtilityServiceV2
    {
        #region Serversettings

        /// <summary>
        /// Sets an serversetting
        /// </summary>
        /// <param name="name"> The name.</param>
        /// <param name="value"> The value. </param>
        /// <returns> The <see cref="bool"/>. </returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool SetServerSetting(string name, string value);

        /// <summary>
        /// Gets an serversetting
        /// </summary>
        /// <param name="name"> The name.</param>
        /// <returns> The <see cref="string"/>. </returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        string GetServerSetting(string name);

        /// <summary>
        /// Gets serversettings
        /// </summary>
        /// <param name="keyList">List of keys to get value for</param>
        /// <returns>The <see cref="Dictionary{TKey, TValue}"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Dictionary<string, string> GetServerSettings(List<string> keyList);

        /// <summary>
        /// Deletes al serversetting
        /// </summary>
        /// <param name="name"> The name.</param>
        /// <returns> The <see cref="bool"/>. </returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteServerSetting(string name);

        /// <summary>
        /// Gets all serversettings
        /// </summary>
        /// <returns> The <see cref="Dictionary"/>. </returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Dictionary<string, string> GetAllServerSettings();

        #endregion

        #region Language

        /// <summary>
        /// Adds a language
        /// </summary>
        /// <param name="cultureInfo">The culture.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        /// <exception cref="ArgumentFault">ArgumentFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool AddLanguage(string cultureInfo);

        /// <summary>
        /// Deletes a language
        /// </summary>
        /// <param name="cultureInfo">The culture.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        /// <exception cref="ArgumentFault">ArgumentFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteLanguage(string cultureInfo);

        /// <summary>
        /// Gets all languages
        /// </summary>
        /// <returns>The <see cref="List"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        List<string> GetAllLanguages();

        /// <summary>
        /// Deletes all languages
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllLanguages();

        #endregion

        #region ResourceFile

        /// <summary>
        /// Adds a resource file
        /// </summary>
        /// <param name="resourceFile">The resource file.</param>
        /// <returns>The <see cref="ResourceFile"/>.</returns>
        /// <exception cref="ArgumentFault">ArgumentFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        ResourceFile AddResourceFile(ResourceFile resourceFile);

        /// <summary>
        /// Updates a resource file
        /// </summary>
        /// <param name="resourceFile">The resource file.</param>
        /// <returns>The <see cref="ResourceFile"/>.</returns>
        /// <exception cref="ArgumentFault">ArgumentFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        ResourceFile UpdateResourceFile(ResourceFile resourceFile);

        /// <summary>
        /// Gets a resource file
        /// </summary>
        /// <param name="id">The Id.</param>
        /// <returns>The <see cref="ResourceFile"/>.</returns>
        /// <exception cref="ArgumentFault">ArgumentFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        ResourceFile GetResourceFile(int id);

        /// <summary>
        /// Deletes a resource file
        /// </summary>
        /// <param name="id">The Id.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        /// <exception cref="ArgumentFault">ArgumentFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteResourceFile(int id);

        #endregion

        #region File

        /// <summary>
        /// Gets a resource files metadata
        /// </summary>
        /// <param name="id">The Id.</param>
        /// <returns>The <see cref="ResourceFile"/>.</returns>
        /// <exception cref="ArgumentFault">ArgumentFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        ResourceFile GetFileMetaData(int id);

        /// <summary>
        /// Adds a file
        /// </summary>
        /// <param name="fileName">The filename.</param>
        /// <param name="data">The data.</param>
        /// <returns>The <see cref="int"/>.</returns>
        /// <exception cref="ArgumentFault">ArgumentFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        int AddFile(string fileName, byte[] data);

        /// <summary>
        /// This mirrors AddFile, but the server receives a URL to fetch from instead of the file
        /// bytes. Like AddFile, it returns an int id, and ArgumentFault is declared for bad input.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        int AddFileFromUrl(string fileName, string url);

        /// <summary>
        /// Deletes a file
        /// </summary>
        /// <param name="id">The Id.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteFile(int id);

        /// <summary>
        /// Deletes all files
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        bool DeleteAllFiles();

        /// <summary>
        /// Get a file
        /// </summary>
        /// <param name="id"> The id.</param>
        /// <param name="displayConfiguration"> The displayConfiguration, ex. small, large etc. Use <see cref="GetAllImageConfigurations"/> to get all possible configurations.</param>
        /// <returns> The <see cref="byte[]"/>. </returns>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        [OperationContract]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        byte[] GetFile(int id, string displayConfiguration);
        #endregion

        #region ImageConfigurations

        /// <summary>
        /// Gets the names of all image configurations
        /// </summary>
        /// <returns>The <see cref="string[]"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        string[] GetAllImageConfigurations();
        #endregion

        /// <summary>
        /// Clears the cache
        /// </summary>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        [OperationContract(Name = "ClearImageCache")]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        void ClearImageCache();

        /// <summary>
        /// Clears the cache for one image configuration
        /// </summary>
        /// <param name="configuration">The configuration name.</param>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        [OperationContract(Name = "ClearImageCacheForConfiguration")]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        void ClearImageCache(string configuration);

        /// <summary>
        /// Clears the cache for one resource file
        /// </summary>
        /// <param name="resourceFileId">The resource file Id.</param>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        [OperationContract(Name = "ClearImageCacheForResource")]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        void ClearImageCache(int resourceFileId);

        #region BaseAssetUrl

        /// <summary>
        /// Gets the base URL for asset images to be shown on clients
        /// </summary>
        /// <returns>The <see cref="System.Uri"/>.</returns>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        [OperationContract]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(SecurityFault))]
        Task<System.Uri> GetBaseAssetUrlAsync();

        #endregion

        #region Connector

        /// <summary>
        /// Gets all connectors
        /// </summary>
        /// <returns>The <see cref="List"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<Connector> GetAllConnectors();

        /// <summary>
        /// Adds a connector or updates one if it already exist (id is the same)
        /// </summary>
        /// <param name="connector">The connector.</param>
        /// <returns>The <see cref="Connector"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        /// <exception cref="ArgumentFault">ArgumentFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        Connector AddConnector(Connector connector);

        /// <summary>
        /// Gets a connector
        /// </summary>
        /// <param name="id">The Id.</param>
        /// <returns>The <see cref="Connector"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Connector GetConnector(string id);

        /// <summary>
        /// Deletes a connector
        /// </summary>
        /// <param name="id">The Id.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteConnector(string id);

        /// <summary>
        /// Sets a connector setting
        /// </summary>
        /// <param name="connectorId">The connector Id.</param>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        /// <returns>The <see cref="Connector"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Connector SetConnectorSetting(string connectorId, string key, string value);

        /// <summary>
        /// Deletes a connector settings
        /// </summary>
        /// <param name="connectorId">The connector Id.</param>
        /// <param name="key">The key.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteConnectorSetting(string connectorId, string key);

        #endregion

        #region ConnectorEvents
        /// <summary>
        /// Saves a connector event
        /// </summary>
        /// <param name="connectorEvent">The connector event.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        /// <exception cref="ArgumentFault">ArgumentFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool WriteConnectorEvent(ConnectorEvent connectorEvent);

        /// <summary>
        /// Gets the connector events
        /// </summary>
        /// <param name="connectorId">The connector Id.</param>
        /// <param name="maxNumberOfEvents">The max number of events to fetch.</param>
        /// <returns>The <see cref="List"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<ConnectorEvent> GetConnectorEvents(string connectorId, int maxNumberOfEvents);

        /// <summary>
        /// Sets if an connector is started or not
        /// </summary>
        /// <param name="connectorId">The connector Id.</param>
        /// <param name="isStarted">If set to <c>true</c> the connector is started.</param>
        /// <returns>The <see cref="Connector"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Connector SetConnectorStarted(string connectorId, bool isStarted);

        /// <summary>
        /// Gets the latest connector events
        /// </summary>
        /// <param name="maxNumberOfEvents">The max number of events to fetch.</param>
        /// <param name="onlyForChannel">If set to <c>true</c> all events will only be for channels.</param>
        /// <returns>The <see cref="List"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<ConnectorEvent> GetLatestConnectorEvents(int maxNumberOfEvents, bool onlyForChannel);

        #endregion

        #region UIPhrases

        /// <summary>
        /// Gets all ui phrases
        /// </summary>
        /// <returns>The <see cref="List"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<DtoUIPhrase> GetAllUIPhrases();

        /// <summary>
        /// Gets all ui phrases for a language
        /// </summary>
        /// <param name="cultureInfo">The culture.</param>
        /// <returns>The <see cref="Dictionary"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Dictionary<string, string> GetAllUIPhrasesForLanguage(string cultureInfo);

        /// <summary>
        /// Adds an ui phrase
        /// </summary>
        /// <param name="phrase">The phrase.</param>
        /// <returns>The <see cref="DtoUIPhrase"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        /// <exception cref="ArgumentFault">ArgumentFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        DtoUIPhrase AddUIPhrase(DtoUIPhrase phrase);

        /// <summary>
        /// Updates an UI phrase
        /// </summary>
        /// <param name="phrase">The phrase.</param>
        /// <returns>The <see cref="DtoUIPhrase"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        /// <exception cref="ArgumentFault">ArgumentFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        DtoUIPhrase UpdateUIPhrase(DtoUIPhrase phrase);

        /// <summary>
        /// Deletes an ui phrase
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteUIPhrase(string id);

        /// <summary>
        /// Gets all UI languages
        /// </summary>
        /// <returns>The <see cref="List"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<string> GetAllUILanguages();

        #endregion

        #region Administration

        /// <summary>
        /// Deletes all in river data
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteAlltorlaNexData();
        #endregion

        #region EntityIcon

        /// <summary>
        /// Gets the small icon for entity type
        /// </summary>
        /// <param name="entityTypeId">The entity type Id.</param>
        /// <returns>The <see cref="byte[]"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        byte[] GetSmallIconForEntityType(string entityTypeId);

        /// <summary>
        /// Gets the large icon for entity type
        /// </summary>
        /// <param name="entityTypeId">The entity type Id.</param>
        /// <returns>The <see cref="byte[]"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        byte[] GetLargeIconForEntityType(string entityTypeId);

        /// <summary>
        /// Gets all entity icons
        /// </summary>
        /// <returns>The <see cref="Dictionary"/>.</returns>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        /// <exception cref="DataAccessFault">DataAccessFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Dictionary<string, byte[]> GetAllEntityIcons();

        /// <summary>
        /// Send mail with specified subject, body and to-address.
        /// </summary>
        /// <param name="subject">The subject.</param>
        /// <param name="body">The body.</param>
        /// <param name="toAddress">The to address.</param>
        /// <param name="sendAsHtml">if set to <c>true</c> [send as HTML].</param>
        /// <exception cref="SecurityFault">SecurityFault</exception>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        Task SendMail(string subject, string body, string toAddress, bool sendAsHtml);
        #endregion

        #region WorkAreaFolder

        /// <summary>
        /// This returns the root of the personal work area folder tree for the given username.
        /// ArgumentFault is declared, so an unknown or empty username can be reported as a typed
        /// fault rather than a data access fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder GetPersonalWorkAreaRootFolder(string username);

        /// <summary>
        /// Personal and shared folders are keyed by Guid. This operation reads from the personal
        /// set only; shared folders use GetSharedWorkAreaFolder.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder GetPersonalWorkAreaFolder(System.Guid id);

        /// <summary>
        /// The folder is passed in full and the stored folder is returned. Callers should use the
        /// returned instance, since it carries the values as the server stored them.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder AddPersonalWorkAreaFolder(WorkAreaFolder folder);

        /// <summary>
        /// This deletes a personal folder by Guid and returns a bool result. Only SecurityFault,
        /// DataAccessFault and ArgumentFault can arrive as typed faults.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool DeletePersonalWorkAreaFolder(System.Guid id);

        /// <summary>
        /// Only the name changes. The stored folder is returned so the caller can refresh its copy.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder UpdatePersonalWorkAreaFolderName(System.Guid id, string name);

        /// <summary>
        /// This moves the folder under newParentId and places it at position newIndex among that
        /// parent's children. UpdatePersonalWorkAreaFolderIndex changes only the position under the
        /// current parent.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder MovePersonalWorkAreaFolder(System.Guid id, System.Guid newParentId, int newIndex);

        /// <summary>
        /// This replaces the folder's ComplexQuery. The query type must be serializable by the data
        /// contract serializer to travel in this message.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder UpdatePersonalWorkAreaQuery(System.Guid id, ComplexQuery query);

        /// <summary>
        /// includeEntities controls whether folder contents are loaded. Passing false keeps the
        /// response smaller when only the tree is needed.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        List<WorkAreaFolder> GetAllPersonalWorkAreaFoldersForUser(string username, bool includeEntities);

        /// <summary>
        /// This reorders the folder within its current parent. Use MovePersonalWorkAreaFolder to
        /// change the parent.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder UpdatePersonalWorkAreaFolderIndex(System.Guid id, int newIndex);

        /// <summary>
        /// This is the shared counterpart of GetPersonalWorkAreaFolder. It reads from the shared
        /// set, so a personal folder's Guid is not expected to resolve here.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder GetSharedWorkAreaFolder(System.Guid id);

        /// <summary>
        /// This adds a folder to the shared set and returns the stored folder.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder AddSharedWorkAreaFolder(WorkAreaFolder folder);

        /// <summary>
        /// This deletes a shared folder by Guid and returns a bool result.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool DeleteSharedWorkAreaFolder(System.Guid id);

        /// <summary>
        /// Only the name of the shared folder changes. The stored folder is returned.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder UpdateSharedWorkAreaFolderName(System.Guid id, string name);

        /// <summary>
        /// This sets the syndication flag on a shared folder. No matching operation exists for
        /// personal folders in this contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder UpdateSharedWorkAreaSyndication(System.Guid id, bool isSyndication);

        /// <summary>
        /// Same rules as MovePersonalWorkAreaFolder: newParentId sets the new parent, and newIndex
        /// sets the position among its children.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder MoveSharedWorkAreaFolder(System.Guid id, System.Guid newParentId, int newIndex);

        /// <summary>
        /// This replaces the ComplexQuery on a shared folder and returns the stored folder.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder UpdateSharedWorkAreaQuery(System.Guid id, ComplexQuery query);

        /// <summary>
        /// Unlike the personal variant, this takes no username, since shared folders are not tied
        /// to a user. includeEntities controls whether folder contents are loaded.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        List<WorkAreaFolder> GetAllSharedWorkAreaFolders(bool includeEntities);

        /// <summary>
        /// This reorders the shared folder under its current parent.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder UpdateSharedWorkAreaFolderIndex(System.Guid id, int newIndex);

        /// <summary>
        /// This takes no personal or shared qualifier, so the same operation serves folders from
        /// either set. ids is a list of int entity ids and is sent in one message.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder AddEntitiesToWorkAreaFolder(System.Guid id, List<int> ids);

        /// <summary>
        /// This is the counterpart of AddEntitiesToWorkAreaFolder. It removes the listed entity ids
        /// from the folder and returns the stored folder.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        WorkAreaFolder RemoveEntitiesFromWorkAreaFolder(System.Guid id, List<int> ids);

        #endregion

        #region Notification

        /// <summary>
        /// This adds a notification and returns the stored one. ArgumentFault is declared, as on
        /// the update.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        Notification AddNotification(Notification notification);

        /// <summary>
        /// The operation name on the wire is the method name exactly as spelled. Renaming this
        /// method changes the action that existing clients send, so any rename must also set
        /// OperationContract Name to keep the old name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        Notification UpdateNotificaton(Notification notification);

        /// <summary>
        /// No ArgumentFault is declared here, so an invalid id can only surface as DataAccessFault
        /// or an untyped fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        Notification GetNotification(int id);

        /// <summary>
        /// This deletes by int id and returns a bool result.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteNotification(int id);

        /// <summary>
        /// This returns every notification. GetAllNotificationsForUser and
        /// GetAllActiveNotifications return narrower lists.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<Notification> GetAllNotifications();

        /// <summary>
        /// This filters notifications by username.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<Notification> GetAllNotificationsForUser(string username);

        /// <summary>
        /// This returns only notifications the server treats as active.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<Notification> GetAllActiveNotifications();

        #endregion

        #region Filemapping

        /// <summary>
        /// This adds a file import mapping and returns the stored mapping.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        FileImportMapping AddFileImportMapping(FileImportMapping mapping);

        /// <summary>
        /// No ArgumentFault is declared for lookups by id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        FileImportMapping GetFileImportMapping(int id);

        /// <summary>
        /// This updates a mapping and returns the stored one. ArgumentFault is declared.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        FileImportMapping UpdateFileImportMapping(FileImportMapping mapping);

        /// <summary>
        /// This returns all mappings. GetAllFileImportMappingsByType filters them by entityTypeId.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<FileImportMapping> GetAllFileImportMappings();

        /// <summary>
        /// entityTypeId is a string key, matching the entity type parameters used by the icon
        /// operations.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<FileImportMapping> GetAllFileImportMappingsByType(string entityTypeId);

        /// <summary>
        /// This deletes by int id and returns a bool result.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteFileImportMapping(int id);
        #endregion

        #region ImageServiceConfiguration

        /// <summary>
        /// ImageServiceConfiguration objects are managed here by int id. GetAllImageConfigurations
        /// returns only configuration names as strings.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<ImageServiceConfiguration> GetAllImageServiceConfigurations();

        /// <summary>
        /// Unlike most delete operations in this contract, this one declares ArgumentFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        bool DeleteImageServiceConfiguration(int id);

        /// <summary>
        /// This adds an image service configuration and returns the stored one.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        ImageServiceConfiguration AddImageServiceConfiguration(ImageServiceConfiguration imageServiceConfiguration);

        /// <summary>
        /// This updates an image service configuration and returns the stored one.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        ImageServiceConfiguration UpdateImageServiceConfiguration(ImageServiceConfiguration imageServiceConfiguration);

        /// <summary>
        /// This gets one image service configuration by int id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        ImageServiceConfiguration GetImageServiceConfiguration(int id);

        #endregion

        #region Planner

        // PlannerView

        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<PlannerView> GetAllPlannerViews();

        /// <summary>
        /// This filters planner views by username. GetAllPlannerViews returns every view.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<PlannerView> GetAllPlannerViewsForUser(string username);

        /// <summary>
        /// This gets one planner view by int id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        PlannerView GetPlannerView(int id);

        /// <summary>
        /// This adds a planner view and returns the stored one.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        PlannerView AddPlannerView(PlannerView view);

        /// <summary>
        /// This updates a planner view and returns the stored one.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        PlannerView UpdatePlannerView(PlannerView view);

        /// <summary>
        /// This deletes a planner view by int id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeletePlannerView(int id);

        /// <summary>
        /// This sets the calendar URL for the view with the given id and returns a string.
        /// GetPlannerViewByCalendarUrl looks views up by this URL.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        [FaultContract(typeof(ArgumentFault))]
        string UpdateCalendarUrlForPlannerView(int id, string calendarUrl);

        /// <summary>
        /// This reads the calendar URL stored by UpdateCalendarUrlForPlannerView.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        string GetCalendarUrlForPlannerView(int id);

        /// <summary>
        /// This is the reverse lookup of GetCalendarUrlForPlannerView. The calendarUrl must match
        /// what was stored for the view.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        PlannerView GetPlannerViewByCalendarUrl(string calendarUrl);

        #endregion

        #region ConnectorState

        /// <summary>
        /// This returns states for all connectors. GetAllConnectorStatesForConnector narrows the
        /// result to one connector id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<ConnectorState> GetAllConnectorStates();

        /// <summary>
        /// connectorId is a string, matching the Connector ids used by GetConnector.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<ConnectorState> GetAllConnectorStatesForConnector(string connectorId);

        /// <summary>
        /// This adds a connector state and returns the stored state, which carries the int id used
        /// by the delete operations.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        ConnectorState AddConnectorState(ConnectorState state);

        /// <summary>
        /// This updates a connector state and returns the stored state.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        ConnectorState UpdateConnectorState(ConnectorState state);

        /// <summary>
        /// This deletes a single connector state by its int id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteConnectorState(int id);

        /// <summary>
        /// This deletes every state for one connector, selected by its string id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteConnectorStatesByConnectorId(string connectorId);

        /// <summary>
        /// This deletes several states by their int ids in one call and returns a single bool for
        /// the whole list.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteConnectorStates(List<int> ids);

        /// <summary>
        /// This deletes all connector states for every connector.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteAllConnectorStates();

        #endregion

        #region HtmlTemplate

        /// <summary>
        /// This deletes every HTML template. DeleteHtmlTemplate removes one template by id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteAllHtmlTemplates();

        /// <summary>
        /// This gets one HTML template by int id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        DtoHtmlTemplate GetHtmlTemplate(int id);

        /// <summary>
        /// The default value of includeData exists only for C# callers compiled against this
        /// interface. It is not part of the service description, so a generated proxy sends
        /// whatever the client passes, and omitting it there does not mean true.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<DtoHtmlTemplate> GetAllHtmlTemplates(bool includeData = true);

        /// <summary>
        /// Parameter names become element names in the request message. Renaming
        /// ContentStoreHtmlTemplateTypes or includeData changes the contract and breaks existing
        /// clients, even if the types stay the same. The includeData default applies only to
        /// callers compiled against this interface.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<DtoHtmlTemplate> GetHtmlTemplatesByTypes(List<string> ContentStoreHtmlTemplateTypes,  bool includeData = true);

        /// <summary>
        /// This adds an HTML template and returns the stored one.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        DtoHtmlTemplate AddHtmlTemplate(DtoHtmlTemplate template);

        /// <summary>
        /// This updates an HTML template and returns the stored one.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(DataAccessFault))]
        DtoHtmlTemplate UpdateHtmlTemplate(DtoHtmlTemplate template);

        /// <summary>
        /// This deletes an HTML template by int id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool DeleteHtmlTemplate(int id);

        #endregion

        #region Syndication

        /// <summary>
        /// This returns all syndications. RunSyndicate takes the int id of one of them.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        List<Syndication> GetAllSyndications();

        /// <summary>
        /// This starts the syndication with the given id and returns a bool result.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(DataAccessFault))]
        bool RunSyndicate(int id);

        #endregion

        /// <summary>
        /// This method has no OperationContract attribute, so WCF leaves it out of the service
        /// description. Clients built from this contract cannot call it over the wire, and a
        /// channel proxy throws if it is invoked. Adding the attribute would make it a new
        /// operation that existing clients don't know about.
        /// </summary>
        void RebuildQuickSearchIndex();

        /// <summary>
        /// The operation returns Task, so WCF treats it as task-based and drops the "Async" suffix
        /// from the operation name. On the wire it is "GetEnvironmentContext". Only SecurityFault
        /// is declared here; any other fault reaches the client as an untyped FaultException rather
        /// than a FaultException of a declared type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SecurityFault))]
        Task<EnvironmentContext> GetEnvironmentContextAsync();
    }
}

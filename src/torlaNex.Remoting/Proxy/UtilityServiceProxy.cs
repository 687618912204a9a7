/*
 * Lets client code call the remote utility service over WCF and receive library exceptions instead
 * of SOAP faults. Each public member except GetFile passes its arguments unchanged to the
 * same-named operation on the ClientBase channel and returns the channel's result as is. The only
 * added work in those members is a catch chain that turns declared fault details into local
 * exception types: security faults become SecurityException, data-access faults become
 * PersistanceException, argument faults become ArgumentException, and any other fault becomes a
 * plain Exception. GetFile instead calls GetFileMetaData and then downloads the bytes over HTTP,
 * using one static HttpClient shared by all instances. Errors that are not faults, such as
 * transport failures, pass through unchanged, apart from the message-security case handled in
 * GetAllLanguages.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.ServiceModel;
using System.ServiceModel.Channels;
using torlaNex.Remoting.Connect;
using torlaNex.Remoting.Contract.v2;
using torlaNex.Remoting.Dto;
using torlaNex.Remoting.Exceptions;
using torlaNex.Remoting.Faults;
using torlaNex.Remoting.Log;
using torlaNex.Remoting.Objects;
using torlaNex.Remoting.Query;

namespace torlaNex.Remoting.Proxy
{
    /// <summary>
    /// Because it is internal, the proxy is visible only inside this assembly. It implements
    /// IUtilityServiceV2 directly, so callers can hold it through the contract type. ClientBase
    /// supplies the Channel property, the endpoint and the open/close lifecycle that every
    /// forwarding method depends on.
    /// </summary>
    internal class UtilityServiceProxy : ClientBase<IUtilityServiceV2>, IUtilityServiceV2
    {
        /// <summary>
        /// Both arguments go straight to ClientBase, which builds the channel from them. This
        /// constructor adds no checks of its own, so any validation of the binding or address
        /// happens inside ClientBase.
        /// </summary>
        internal UtilityServiceProxy(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }
        
        /// <summary>
        /// Sets one named setting on the server and returns the server's bool unchanged. Among the
        /// settings methods, only this one maps an argument fault to ArgumentException.
        /// GetServerSetting, GetServerSettings, DeleteServerSetting and GetAllServerSettings let an
        /// argument fault fall through to the plain Exception clause.
        /// </summary>
        public bool SetServerSetting(string name, string value)
        {
            // The generic FaultException<T> clauses must come before the bare FaultException
            // clause, because FaultException<T> derives from it and C# rejects a catch placed
            // after one for its base type. The generic clauses are unrelated to each other, so
            // their order among themselves has no effect; this holds for every method here.
            try
            {
                return Channel.SetServerSetting(name, value);
            }
            catch (FaultException<SecurityFault> e)
            {
                // Only the detail's Message is carried into the new exception. The FaultException
                // is not passed on as an inner exception, so callers see the server's text but not
                // the SOAP fault code.
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                // PersistanceException receives two values from the fault detail: the message and
                // the stack text the server placed there. This gives client-side handlers the
                // server's context for a data-access failure without the SOAP wrapper.
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException<ArgumentFault> e)
            {
                // The detail's Argument value becomes ArgumentException's parameter name. For
                // example, a fault whose Argument is "value" reaches the caller as an
                // ArgumentException with ParamName "value" and the server's message.
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException e)
            {
                // Any fault whose detail type has no clause above, including undeclared faults,
                // ends up here as a base Exception built from the fault's Message, which for a
                // FaultException is its reason text. Callers cannot tell these cases apart by
                // exception type.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the server's string for the name as received, with no local default or caching.
        /// An argument fault is not caught specifically here, so it reaches the last clause and
        /// becomes a plain Exception carrying only the fault's reason text.
        /// </summary>
        public string GetServerSetting(string name)
        {
            try
            {
                return Channel.GetServerSetting(name);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// keyList is sent as is. The returned dictionary holds whatever the server chose to return
        /// for those keys. This method does not check that every requested key is present, and it
        /// does not handle an empty or null list itself.
        /// </summary>
        public Dictionary<string, string> GetServerSettings(List<string> keyList)
        {
            try
            {
                return Channel.GetServerSettings(keyList);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Removes one setting by name. The bool is the server's answer and is not interpreted
        /// locally. Security and data-access faults are mapped; every other fault, including an
        /// argument fault, becomes a plain Exception.
        /// </summary>
        public bool DeleteServerSetting(string name)
        {
            try
            {
                return Channel.DeleteServerSetting(name);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Has the same three-way fault handling as GetServerSettings but takes no key list, so the
        /// result is the settings dictionary exactly as the server returns it.
        /// </summary>
        public Dictionary<string, string> GetAllServerSettings()
        {
            try
            {
                return Channel.GetAllServerSettings();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// cultureInfo is passed as a plain string and is not parsed against System.Globalization
        /// on the client. An unknown culture name is left for the server to judge; if the server
        /// answers with an argument fault, it arrives here as ArgumentException.
        /// </summary>
        public bool AddLanguage(string cultureInfo)
        {
            try
            {
                return Channel.AddLanguage(cultureInfo);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The counterpart of AddLanguage, with the same four-way fault mapping. The server's bool
        /// is returned unchanged.
        /// </summary>
        public bool DeleteLanguage(string cultureInfo)
        {
            try
            {
                return Channel.DeleteLanguage(cultureInfo);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Unlike the other methods, this one also catches MessageSecurityException, which WCF
        /// raises when message-level security fails. That type derives from CommunicationException
        /// rather than FaultException, so the bare FaultException clause never catches it, and its
        /// position after that clause is allowed.
        /// </summary>
        public List<string> GetAllLanguages()
        {
            try
            {
                return Channel.GetAllLanguages();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
            catch (System.ServiceModel.Security.MessageSecurityException e)
            {
                // The security failure is rethrown as UnauthorizedAccessException, keeping only
                // the original message. Every other method in this class lets a
                // MessageSecurityException propagate as it is.
                throw new UnauthorizedAccessException(e.Message);
            }
        }

        /// <summary>
        /// The bulk counterpart of DeleteLanguage. It takes no argument, so only security,
        /// data-access and general faults are mapped.
        /// </summary>
        public bool DeleteAllLanguages()
        {
            try
            {
                return Channel.DeleteAllLanguages();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the ResourceFile the server sends back. This method does not assign anything to
        /// the argument, so callers read server-side results from the return value.
        /// </summary>
        public ResourceFile AddResourceFile(ResourceFile resourceFile)
        {
            try
            {
                return Channel.AddResourceFile(resourceFile);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Has the same shape as AddResourceFile, including the argument-fault mapping, and returns
        /// the server's ResourceFile.
        /// </summary>
        public ResourceFile UpdateResourceFile(ResourceFile resourceFile)
        {
            try
            {
                return Channel.UpdateResourceFile(resourceFile);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The id is forwarded without a range check, so zero or negative ids are left to the
        /// server. GetFile does not call this method; it reaches file data through GetFileMetaData
        /// instead.
        /// </summary>
        public ResourceFile GetResourceFile(int id)
        {
            try
            {
                return Channel.GetResourceFile(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Uses the same four-way mapping as GetResourceFile. The bool comes straight from the
        /// server.
        /// </summary>
        public bool DeleteResourceFile(int id)
        {
            try
            {
                return Channel.DeleteResourceFile(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// GetFile calls this first. Any security, argument or data-access fault mapped here is
        /// what GetFile's caller sees, and it is raised before any HTTP request is made.
        /// </summary>
        public ResourceFile GetFileMetaData(int id)
        {
            try
            {
                return Channel.GetFileMetaData(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The whole byte array is sent in a single call, so how large it can be depends on the
        /// message size limits of the bindings in use. The int returned is the value the server
        /// sends back.
        /// </summary>
        public int AddFile(string fileName, byte[] data)
        {
            try
            {
                return Channel.AddFile(fileName, data);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Only the fileName and url strings are sent. Nothing is fetched on the client side, in
        /// contrast to GetFile, which downloads bytes itself.
        /// </summary>
        public int AddFileFromUrl(string fileName, string url)
        {
            try
            {
                return Channel.AddFileFromUrl(fileName, url);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Unlike DeleteResourceFile, this method has no argument-fault clause. An argument fault
        /// from this call therefore becomes a plain Exception with only the reason text.
        /// </summary>
        public bool DeleteFile(int id)
        {
            try
            {
                return Channel.DeleteFile(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The bulk variant of DeleteFile, with the same three-way mapping.
        /// </summary>
        public bool DeleteAllFiles()
        {
            try
            {
                return Channel.DeleteAllFiles();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Combines a remote metadata lookup with a direct HTTP fetch, so the file bytes never pass
        /// through the WCF channel. There is no catch here: faults arrive already translated by
        /// GetFileMetaData, and HTTP errors propagate as HttpClient raises them.
        /// </summary>
        public byte[] GetFile(int id, string displayConfiguration)
        {
            // The metadata call must come first, because the download address is taken from the
            // Url it returns.
            var file = GetFileMetaData(id);
            // When displayConfiguration is null or empty, the stored Url is used as is. Otherwise
            // displayConfiguration is appended after a slash, so Url "files/42" with "thumb" gives
            // "files/42/thumb". No escaping is applied to the appended part.
            string completeurl = String.IsNullOrEmpty(displayConfiguration) ?
                file.Url :
                file.Url + "/" + displayConfiguration;

            // The request goes through the shared static HttpClient, so none of the WCF binding's
            // settings or credentials apply to it. GetByteArrayAsync throws HttpRequestException
            // when the response status is not a success code.
            var result = HttpClient.GetByteArrayAsync(completeurl);
            // Blocking on the task makes GetFile synchronous, matching its non-async signature.
            // GetAwaiter().GetResult() rethrows the task's own exception instead of wrapping it in
            // an AggregateException, as Result would.
            return result.GetAwaiter().GetResult();
        }

        /// <summary>
        /// Only security faults get their own exception type here. Data-access and argument faults
        /// both become a plain Exception through the last clause.
        /// </summary>
        public string[] GetAllImageConfigurations()
        {
            try
            {
                return Channel.GetAllImageConfigurations();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Three overloads share the ClearImageCache name, and the compiler picks one by argument
        /// type: no argument selects this one, a string selects the configuration variant, and an
        /// int selects the resource-file variant. Each overload just forwards, so what gets cleared
        /// is decided by the server.
        /// </summary>
        public void ClearImageCache()
        {
            try
            {
                Channel.ClearImageCache();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The overload taking a configuration name. A null literal binds here rather than to the
        /// int overload, because null cannot convert to int.
        /// </summary>
        public void ClearImageCache(string configuration)
        {
            try
            {
                Channel.ClearImageCache(configuration);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The overload taking a resource file id, with the same three-way fault mapping as the
        /// other two overloads.
        /// </summary>
        public void ClearImageCache(int resourceFileId)
        {
            try
            {
                Channel.ClearImageCache(resourceFileId);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The await sits inside the try, so a fault raised when the channel's task completes is
        /// caught and mapped. Returning the channel's task without awaiting it would skip these
        /// catch clauses and let the raw FaultException reach the caller.
        /// </summary>
        public async System.Threading.Tasks.Task<Uri> GetBaseAssetUrlAsync()
        {
            try
            {
                return await Channel.GetBaseAssetUrlAsync();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the server's list of connectors as received. It maps argument faults even though
        /// it takes no arguments, giving it the same catch chain as the other connector methods.
        /// </summary>
        public List<Connector> GetAllConnectors()
        {
            try
            {
                return Channel.GetAllConnectors();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// connectorId and isStarted are forwarded unchanged, and the Connector the server sends
        /// back is returned. No connector state is kept in this proxy.
        /// </summary>
        public Connector SetConnectorStarted(string connectorId, bool isStarted)
        {
            try
            {
                return Channel.SetConnectorStarted(connectorId, isStarted);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the Connector the server sends back. The argument object is only sent; this
        /// method does not assign anything to it.
        /// </summary>
        public Connector AddConnector(Connector connector)
        {
            try
            {
                return Channel.AddConnector(connector);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Looks up a connector by its string id, with the same four-way mapping as the other
        /// connector methods. Whatever the server returns, including null, is passed through.
        /// </summary>
        public Connector GetConnector(string id)
        {
            try
            {
                return Channel.GetConnector(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The bool is the server's verdict. This proxy keeps no local list of connectors, so
        /// nothing else here needs updating after a delete.
        /// </summary>
        public bool DeleteConnector(string id)
        {
            try
            {
                return Channel.DeleteConnector(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Sets one key/value pair on one connector and returns the Connector the server sends
        /// back. DeleteConnectorSetting is the matching removal and takes the same connectorId and
        /// key.
        /// </summary>
        public Connector SetConnectorSetting(string connectorId, string key, string value)
        {
            try
            {
                return Channel.SetConnectorSetting(connectorId, key, value);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the server's bool for removing that key from that connector, and maps faults the
        /// same way as SetConnectorSetting.
        /// </summary>
        public bool DeleteConnectorSetting(string connectorId, string key)
        {
            try
            {
                return Channel.DeleteConnectorSetting(connectorId, key);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Sends one event object and returns the server's bool. There is no batching here, so each
        /// event costs one service call.
        /// </summary>
        public bool WriteConnectorEvent(ConnectorEvent connectorEvent)
        {
            try
            {
                return Channel.WriteConnectorEvent(connectorEvent);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// maxNumberOfEvents is forwarded without a local bound, so how zero or negative values
        /// behave is up to the server. If the server rejects them with an argument fault, it
        /// arrives here as ArgumentException.
        /// </summary>
        public List<ConnectorEvent> GetConnectorEvents(string connectorId, int maxNumberOfEvents)
        {
            try
            {
                return Channel.GetConnectorEvents(connectorId, maxNumberOfEvents);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The default of true applies only when the call is compiled against UtilityServiceProxy.
        /// A call through IUtilityServiceV2 uses the interface's declared default, because C# takes
        /// optional values from the static type at the call site.
        /// </summary>
        public List<ConnectorEvent> GetLatestConnectorEvents(int maxNumberOfEvents, bool onlyForChannel = true)
        {
            try
            {
                return Channel.GetLatestConnectorEvents(maxNumberOfEvents, onlyForChannel);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the full list of DtoUIPhrase objects as the server sends it, with the four-way
        /// fault mapping.
        /// </summary>
        public List<DtoUIPhrase> GetAllUIPhrases()
        {
            try
            {
                return Channel.GetAllUIPhrases();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the server's dictionary for the given culture string. Its keys and values are
        /// not checked or merged with anything here.
        /// </summary>
        public Dictionary<string, string> GetAllUIPhrasesForLanguage(string cultureInfo)
        {
            try
            {
                return Channel.GetAllUIPhrasesForLanguage(cultureInfo);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the DtoUIPhrase the server sends back. UpdateUIPhrase and DeleteUIPhrase use the
        /// same four-way mapping.
        /// </summary>
        public DtoUIPhrase AddUIPhrase(DtoUIPhrase phrase)
        {
            try
            {
                return Channel.AddUIPhrase(phrase);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The id here is a string, unlike the int ids used for files and notifications, and it is
        /// forwarded unchanged.
        /// </summary>
        public bool DeleteUIPhrase(string id)
        {
            try
            {
                return Channel.DeleteUIPhrase(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Sends the phrase object and returns the DtoUIPhrase the server sends back.
        /// </summary>
        public DtoUIPhrase UpdateUIPhrase(DtoUIPhrase phrase)
        {
            try
            {
                return Channel.UpdateUIPhrase(phrase);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// A separate call from GetAllLanguages. It maps argument faults but has no
        /// MessageSecurityException clause, so a message-security failure here propagates
        /// unchanged.
        /// </summary>
        public List<string> GetAllUILanguages()
        {
            try
            {
                return Channel.GetAllUILanguages();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Only security faults get a specific type here. A data-access fault from this call
        /// becomes a plain Exception through the last clause, unlike most other delete methods in
        /// this class.
        /// </summary>
        public bool DeleteAlltorlaNexData()
        {
            try
            {
                return Channel.DeleteAlltorlaNexData();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Icon bytes come back through the WCF channel, unlike GetFile, which uses HTTP. Only
        /// security faults are mapped specifically.
        /// </summary>
        public byte[] GetSmallIconForEntityType(string entityTypeId)
        {
            try
            {
                return Channel.GetSmallIconForEntityType(entityTypeId);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Same handling as GetSmallIconForEntityType, for the large icon of the given entity type
        /// id.
        /// </summary>
        public byte[] GetLargeIconForEntityType(string entityTypeId)
        {
            try
            {
                return Channel.GetLargeIconForEntityType(entityTypeId);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns every icon in a single response, so the total size depends on the message size
        /// limits of the bindings in use.
        /// </summary>
        public Dictionary<string, byte[]> GetAllEntityIcons()
        {
            try
            {
                return Channel.GetAllEntityIcons();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The await sits inside the try, so faults carried by the completed task are caught and
        /// mapped. The Task has no result, so success is shown only by the absence of an exception.
        /// </summary>
        public async System.Threading.Tasks.Task SendMail(string subject, string body, string toAddress, bool sendAsHtml)
        {
            try
            {
                await Channel.SendMail(subject, body, toAddress, sendAsHtml);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// username is forwarded exactly as given. This proxy does not derive it from the current
        /// caller.
        /// </summary>
        public WorkAreaFolder GetPersonalWorkAreaRootFolder(string username)
        {
            try
            {
                return Channel.GetPersonalWorkAreaRootFolder(username);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Uses the same four-way mapping as GetPersonalWorkAreaRootFolder but is keyed by Guid.
        /// Guid.Empty is forwarded like any other value.
        /// </summary>
        public WorkAreaFolder GetPersonalWorkAreaFolder(Guid id)
        {
            try
            {
                return Channel.GetPersonalWorkAreaFolder(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Sends the folder object and returns the WorkAreaFolder the server sends back.
        /// </summary>
        public WorkAreaFolder AddPersonalWorkAreaFolder(WorkAreaFolder folder)
        {
            try
            {
                return Channel.AddPersonalWorkAreaFolder(folder);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the server's bool. Shared folders use DeleteSharedWorkAreaFolder instead, which
        /// has identical fault handling.
        /// </summary>
        public bool DeletePersonalWorkAreaFolder(Guid id)
        {
            try
            {
                return Channel.DeletePersonalWorkAreaFolder(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Renames the folder with the given id and returns the folder the server sends back. The
        /// name is not checked for null or empty here.
        /// </summary>
        public WorkAreaFolder UpdatePersonalWorkAreaFolderName(Guid id, string name)
        {
            try
            {
                return Channel.UpdatePersonalWorkAreaFolderName(id, name);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// newParentId and newIndex are forwarded without checks, so the valid range of newIndex is
        /// decided by the server.
        /// </summary>
        public WorkAreaFolder MovePersonalWorkAreaFolder(Guid id, Guid newParentId, int newIndex)
        {
            try
            {
                return Channel.MovePersonalWorkAreaFolder(id, newParentId, newIndex);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The ComplexQuery is serialized along with the id. The folder returned is the server's
        /// reply.
        /// </summary>
        public WorkAreaFolder UpdatePersonalWorkAreaQuery(Guid id, ComplexQuery query)
        {
            try
            {
                return Channel.UpdatePersonalWorkAreaQuery(id, query);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// includeEntities is passed as a flag. What the flag changes in the returned folders is
        /// decided by the server.
        /// </summary>
        public List<WorkAreaFolder> GetAllPersonalWorkAreaFoldersForUser(string username, bool includeEntities)
        {
            try
            {
                return Channel.GetAllPersonalWorkAreaFoldersForUser(username, includeEntities);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Sends only a new index for the folder. MovePersonalWorkAreaFolder, by contrast, also
        /// sends a new parent id.
        /// </summary>
        public WorkAreaFolder UpdatePersonalWorkAreaFolderIndex(Guid id, int newIndex)
        {
            try
            {
                return Channel.UpdatePersonalWorkAreaFolderIndex(id, newIndex);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The shared counterpart of GetPersonalWorkAreaFolder, with the same four-way mapping.
        /// </summary>
        public WorkAreaFolder GetSharedWorkAreaFolder(Guid id)
        {
            try
            {
                return Channel.GetSharedWorkAreaFolder(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Sends the folder object and returns the WorkAreaFolder the server sends back.
        /// </summary>
        public WorkAreaFolder AddSharedWorkAreaFolder(WorkAreaFolder folder)
        {
            try
            {
                return Channel.AddSharedWorkAreaFolder(folder);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the server's bool for removing the shared folder.
        /// </summary>
        public bool DeleteSharedWorkAreaFolder(Guid id)
        {
            try
            {
                return Channel.DeleteSharedWorkAreaFolder(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Forwards the isSyndication flag with the id and returns the folder the server sends
        /// back. No personal-folder equivalent exists in this class.
        /// </summary>
        public WorkAreaFolder UpdateSharedWorkAreaSyndication(Guid id, bool isSyndication)
        {
            try
            {
                return Channel.UpdateSharedWorkAreaSyndication(id, isSyndication);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The shared counterpart of UpdatePersonalWorkAreaFolderName.
        /// </summary>
        public WorkAreaFolder UpdateSharedWorkAreaFolderName(Guid id, string name)
        {
            try
            {
                return Channel.UpdateSharedWorkAreaFolderName(id, name);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The shared counterpart of MovePersonalWorkAreaFolder. Both ids and the index are
        /// forwarded unchecked.
        /// </summary>
        public WorkAreaFolder MoveSharedWorkAreaFolder(Guid id, Guid newParentId, int newIndex)
        {
            try
            {
                return Channel.MoveSharedWorkAreaFolder(id, newParentId, newIndex);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Sends the ComplexQuery for the shared folder with the given id and returns the server's
        /// reply.
        /// </summary>
        public WorkAreaFolder UpdateSharedWorkAreaQuery(Guid id, ComplexQuery query)
        {
            try
            {
                return Channel.UpdateSharedWorkAreaQuery(id, query);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Unlike GetAllPersonalWorkAreaFoldersForUser, this method takes no username, only the
        /// includeEntities flag.
        /// </summary>
        public List<WorkAreaFolder> GetAllSharedWorkAreaFolders(bool includeEntities)
        {
            try
            {
                return Channel.GetAllSharedWorkAreaFolders(includeEntities);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The shared counterpart of UpdatePersonalWorkAreaFolderIndex, sending only the new index.
        /// </summary>
        public WorkAreaFolder UpdateSharedWorkAreaFolderIndex(Guid id, int newIndex)
        {
            try
            {
                return Channel.UpdateSharedWorkAreaFolderIndex(id, newIndex);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The id list is sent whole. Duplicates, empty lists and null are not filtered here and
        /// are left to the server.
        /// </summary>
        public WorkAreaFolder AddEntitiesToWorkAreaFolder(Guid id, List<int> ids)
        {
            try
            {
                return Channel.AddEntitiesToWorkAreaFolder(id, ids);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The removal counterpart of AddEntitiesToWorkAreaFolder, with the same unfiltered list
        /// and four-way mapping.
        /// </summary>
        public WorkAreaFolder RemoveEntitiesFromWorkAreaFolder(Guid id, List<int> ids)
        {
            try
            {
                return Channel.RemoveEntitiesFromWorkAreaFolder(id, ids);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Sends the Notification and returns the one the server sends back. Argument faults are
        /// mapped here and in UpdateNotificaton, but not in the get and delete calls.
        /// </summary>
        public Notification AddNotification(Notification notification)
        {
            try
            {
                return Channel.AddNotification(notification);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the Notification the server sends back, with the same mapping as
        /// AddNotification.
        /// </summary>
        public Notification UpdateNotificaton(Notification notification)
        {
            try
            {
                return Channel.UpdateNotificaton(notification);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Has no argument-fault clause, so an argument fault about the id becomes a plain
        /// Exception with only the reason text.
        /// </summary>
        public Notification GetNotification(int id)
        {
            try
            {
                return Channel.GetNotification(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the server's bool. Uses the same three-way mapping as GetNotification.
        /// </summary>
        public bool DeleteNotification(int id)
        {
            try
            {
                return Channel.DeleteNotification(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns every notification the server sends, without any local filtering.
        /// </summary>
        public List<Notification> GetAllNotifications()
        {
            try
            {
                return Channel.GetAllNotifications();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Filtering by username is done by the server; the list is returned as received.
        /// </summary>
        public List<Notification> GetAllNotificationsForUser(string username)
        {
            try
            {
                return Channel.GetAllNotificationsForUser(username);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Which notifications count as active is decided by the server, and this method returns
        /// its list unchanged.
        /// </summary>
        public List<Notification> GetAllActiveNotifications()
        {
            try
            {
                return Channel.GetAllActiveNotifications();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Sends the mapping and returns the FileImportMapping the server sends back. Argument
        /// faults are mapped here and in UpdateFileImportMapping only.
        /// </summary>
        public FileImportMapping AddFileImportMapping(FileImportMapping mapping)
        {
            try
            {
                return Channel.AddFileImportMapping(mapping);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Has no argument-fault clause, so the only mapped types are security and data-access
        /// faults.
        /// </summary>
        public FileImportMapping GetFileImportMapping(int id)
        {
            try
            {
                return Channel.GetFileImportMapping(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the server's FileImportMapping after the update, with the same four-way mapping
        /// as AddFileImportMapping.
        /// </summary>
        public FileImportMapping UpdateFileImportMapping(FileImportMapping mapping)
        {
            try
            {
                return Channel.UpdateFileImportMapping(mapping);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns all mappings as received.
        /// </summary>
        public List<FileImportMapping> GetAllFileImportMappings()
        {
            try
            {
                return Channel.GetAllFileImportMappings();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// entityTypeId is forwarded as a string, and any filtering by it happens on the server.
        /// </summary>
        public List<FileImportMapping> GetAllFileImportMappingsByType(string entityTypeId)
        {
            try
            {
                return Channel.GetAllFileImportMappingsByType(entityTypeId);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the server's bool, mapping only security and data-access faults.
        /// </summary>
        public bool DeleteFileImportMapping(int id)
        {
            try
            {
                return Channel.DeleteFileImportMapping(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the server's list of image service configurations. This is a separate call from
        /// GetAllImageConfigurations, which returns a string array.
        /// </summary>
        public List<ImageServiceConfiguration> GetAllImageServiceConfigurations()
        {
            try
            {
                return Channel.GetAllImageServiceConfigurations();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Unlike the other delete-by-int-id methods nearby, this one also maps argument faults to
        /// ArgumentException.
        /// </summary>
        public bool DeleteImageServiceConfiguration(int id)
        {
            try
            {
                return Channel.DeleteImageServiceConfiguration(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the ImageServiceConfiguration the server sends back, with the four-way mapping.
        /// </summary>
        public ImageServiceConfiguration AddImageServiceConfiguration(ImageServiceConfiguration imageServiceConfiguration)
        {
            try
            {
                return Channel.AddImageServiceConfiguration(imageServiceConfiguration);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the server's configuration after the update.
        /// </summary>
        public ImageServiceConfiguration UpdateImageServiceConfiguration(ImageServiceConfiguration imageServiceConfiguration)
        {
            try
            {
                return Channel.UpdateImageServiceConfiguration(imageServiceConfiguration);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Has no argument-fault clause, so an argument fault about the id surfaces as a plain
        /// Exception.
        /// </summary>
        public ImageServiceConfiguration GetImageServiceConfiguration(int id)
        {
            try
            {
                return Channel.GetImageServiceConfiguration(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns every planner view the server sends back.
        /// </summary>
        public List<PlannerView> GetAllPlannerViews()
        {
            try
            {
                return Channel.GetAllPlannerViews();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The username filter is applied by the server.
        /// </summary>
        public List<PlannerView> GetAllPlannerViewsForUser(string username)
        {
            try
            {
                return Channel.GetAllPlannerViewsForUser(username);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Looks up a planner view by int id. Only security and data-access faults are mapped to
        /// specific types.
        /// </summary>
        public PlannerView GetPlannerView(int id)
        {
            try
            {
                return Channel.GetPlannerView(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the PlannerView the server sends back. Argument faults are mapped here and in
        /// UpdatePlannerView.
        /// </summary>
        public PlannerView AddPlannerView(PlannerView view)
        {
            try
            {
                return Channel.AddPlannerView(view);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the server's PlannerView after the update.
        /// </summary>
        public PlannerView UpdatePlannerView(PlannerView view)
        {
            try
            {
                return Channel.UpdatePlannerView(view);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the server's bool, with the three-way mapping.
        /// </summary>
        public bool DeletePlannerView(int id)
        {
            try
            {
                return Channel.DeletePlannerView(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the string the server sends back after storing calendarUrl for the view. This is
        /// the only calendar-URL method here that maps argument faults.
        /// </summary>
        public string UpdateCalendarUrlForPlannerView(int id, string calendarUrl)
        {
            try
            {
                return Channel.UpdateCalendarUrlForPlannerView(id, calendarUrl);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the stored calendar URL string as the server sends it.
        /// </summary>
        public string GetCalendarUrlForPlannerView(int id)
        {
            try
            {
                return Channel.GetCalendarUrlForPlannerView(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The reverse lookup of GetCalendarUrlForPlannerView: the URL string goes in and the
        /// server's PlannerView comes back.
        /// </summary>
        public PlannerView GetPlannerViewByCalendarUrl(string calendarUrl)
        {
            try
            {
                return Channel.GetPlannerViewByCalendarUrl(calendarUrl);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns every ConnectorState the server holds.
        /// </summary>
        public List<ConnectorState> GetAllConnectorStates()
        {
            try
            {
                return Channel.GetAllConnectorStates();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The connectorId filter is applied by the server.
        /// </summary>
        public List<ConnectorState> GetAllConnectorStatesForConnector(string connectorId)
        {
            try
            {
                return Channel.GetAllConnectorStatesForConnector(connectorId);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the ConnectorState the server sends back. Argument faults are mapped here and in
        /// UpdateConnectorState.
        /// </summary>
        public ConnectorState AddConnectorState(ConnectorState state)
        {
            try
            {
                return Channel.AddConnectorState(state);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the server's ConnectorState after the update.
        /// </summary>
        public ConnectorState UpdateConnectorState(ConnectorState state)
        {
            try
            {
                return Channel.UpdateConnectorState(state);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Deletes a single state by int id and returns the server's bool.
        /// </summary>
        public bool DeleteConnectorState(int id)
        {
            try
            {
                return Channel.DeleteConnectorState(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Deletes by connector id instead of by state id. The bool is the server's answer.
        /// </summary>
        public bool DeleteConnectorStatesByConnectorId(string connectorId)
        {
            try
            {
                return Channel.DeleteConnectorStatesByConnectorId(connectorId);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Sends the whole id list in one call. The list is not checked for emptiness or duplicates
        /// here.
        /// </summary>
        public bool DeleteConnectorStates(List<int> ids)
        {
            try
            {
                return Channel.DeleteConnectorStates(ids);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The bulk variant of the connector-state deletes, with the three-way mapping.
        /// </summary>
        public bool DeleteAllConnectorStates()
        {
            try
            {
                return Channel.DeleteAllConnectorStates();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Removes every HTML template through one call. Only security and data-access faults are
        /// mapped specifically.
        /// </summary>
        public bool DeleteAllHtmlTemplates()
        {
            try
            {
                return Channel.DeleteAllHtmlTemplates();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the DtoHtmlTemplate the server sends back for the id.
        /// </summary>
        public DtoHtmlTemplate GetHtmlTemplate(int id)
        {
            try
            {
                return Channel.GetHtmlTemplate(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// As with GetLatestConnectorEvents, the default of true holds only for calls made through
        /// this class type. Calls through the interface take the interface's default.
        /// </summary>
        public List<DtoHtmlTemplate> GetAllHtmlTemplates(bool includeData = true)
        {
            try
            {
                return Channel.GetAllHtmlTemplates(includeData);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The type list and the includeData flag are forwarded unchanged. The includeData default
        /// follows the same call-site rule as in GetAllHtmlTemplates.
        /// </summary>
        public List<DtoHtmlTemplate> GetHtmlTemplatesByTypes(List<string> ContentStoreHtmlTemplateTypes, bool includeData = true)
        {
            try
            {
                return Channel.GetHtmlTemplatesByTypes(ContentStoreHtmlTemplateTypes, includeData);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the DtoHtmlTemplate the server sends back. Argument faults are mapped here and
        /// in UpdateHtmlTemplate.
        /// </summary>
        public DtoHtmlTemplate AddHtmlTemplate(DtoHtmlTemplate template)
        {
            try
            {
                return Channel.AddHtmlTemplate(template);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the server's template after the update.
        /// </summary>
        public DtoHtmlTemplate UpdateHtmlTemplate(DtoHtmlTemplate template)
        {
            try
            {
                return Channel.UpdateHtmlTemplate(template);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<ArgumentFault> e)
            {
                throw new ArgumentException(e.Detail.Message, e.Detail.Argument);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the server's bool, with the three-way mapping.
        /// </summary>
        public bool DeleteHtmlTemplate(int id)
        {
            try
            {
                return Channel.DeleteHtmlTemplate(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Has no return value, so the caller learns only that the call came back without a fault.
        /// The work itself runs on the server.
        /// </summary>
        public void RebuildQuickSearchIndex()
        {
            try
            {
                Channel.RebuildQuickSearchIndex();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Awaiting inside the try lets faults from the completed task be mapped. Only security
        /// faults get a specific type here.
        /// </summary>
        public async System.Threading.Tasks.Task<EnvironmentContext> GetEnvironmentContextAsync()
        {
            try
            {
                return await Channel.GetEnvironmentContextAsync();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns every syndication as the server sends it.
        /// </summary>
        public List<Syndication> GetAllSyndications()
        {
            try
            {
                return Channel.GetAllSyndications();
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The int id is forwarded and the server's bool is returned. Whether the run finishes
        /// before the reply is up to the server.
        /// </summary>
        public bool RunSyndicate(int id)
        {
            try
            {
                return Channel.RunSyndicate(id);
            }
            catch (FaultException<SecurityFault> e)
            {
                throw new SecurityException(e.Detail.Message);
            }
            catch (FaultException<DataAccessFault> e)
            {
                throw new PersistanceException(e.Detail.Message, e.Detail.StackTrace);
            }
            catch (FaultException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// This static field is created once for the type and shared by every proxy instance.
        /// GetFile is its only user in this class.
        /// </summary>
        private static readonly HttpClient HttpClient = new HttpClient();
    }
}

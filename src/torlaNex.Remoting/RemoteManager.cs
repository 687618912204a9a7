/*
 * Builds and hands out WCF clients for a set of server services, all bound to one normalized base
 * URL. A caller first gets an instance from one of the CreateInstance overloads, which normalize
 * the URL with FixUrl and may log in with a password, an API key or an existing ticket. Each login
 * path talks to the unauthenticated endpoint and, when the server answers with an
 * IncorrectStackFault, retries once against the host named in that fault. The service properties
 * then lazily build one client each from Url, attach an AutenticationBehavior holding this
 * manager, and cache it. Url and Ticket are the state an instance carries, and Url is read only
 * when each client is first built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Authentication;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;
using torlaNex.Remoting.Cache;
using torlaNex.Remoting.Faults;
using torlaNex.Remoting.Security;

namespace torlaNex.Remoting
{
    /// <summary>
    /// One instance holds one base URL and at most one client per service. Nothing here takes a
    /// lock, so the lazy getters and the Url updates in the Authenticate methods have no
    /// coordination between threads.
    /// </summary>
    public class RemoteManager : ItorlaNexManager
    {
        /// <summary>
        /// Each field caches the client its property builds on first access. It stays null until
        /// then and is never reset in this class, so a later change to Url or Ticket does not
        /// rebuild a client that already exists.
        /// </summary>
        private IUtilityService utilityService;
        private IModelService modelService;
        private IDataService dataService;
        private IUserService userService;
        private IChannelService channelService;
        private IPrintService printService;
        private IIntegrationFrameworkService integrationFrameworkService;

        /// <summary>
        /// Create a new instance of Remote Manager
        /// </summary>
        /// <param name="url">Base URL for torlaNex PIM server</param>
        public RemoteManager(string url)
        {
            Url = FixUrl(url);
        }

        /// <summary>
        /// CacheHelper for easy cash access
        /// </summary>
        public CacheHelper CacheHelper { get; private set; }

        /// <summary>
        /// Get an instance of the Remote Manager class
        /// </summary>       
        public RemoteManager Instance { get { return this; } }

        /// <summary>
        /// Get the base URL for the torlaNex PIM server
        /// </summary>
        public string Url { get; private set; }

        /// <summary>
        /// Get or set the authentication ticket
        /// </summary>
        public AuthenticationTicket Ticket { get; set; }

        /// <summary>
        /// Get the UtilityService object
        /// </summary>
        public IUtilityService UtilityService
        {
            get
            {
                // HasInstance only tests that Url is non-empty and does not look at Ticket, so a
                // client can be built for an instance that was created without logging in.
                if (!HasInstance())
                {
                    throw new InvalidOperationException("RemoteManager not initialized. Call RemoteManager.CreateInstance before using UtilityService");
                }
                // The first access builds the client with the Url of that moment and stores it;
                // every later access returns the same object.
                if (utilityService != null)
                {
                    return utilityService;
                }
                utilityService = CreateUtilityService();
                return utilityService;
            }
        }

        /// <summary>
        /// Get the ModelService object
        /// </summary>
        public IModelService ModelService
        {
            get
            {
                if (!HasInstance())
                {
                    throw new InvalidOperationException("RemoteManager not initialized. Please call RemoteManager.CreateInstance before using ModelService");
                }
                if (modelService != null)
                {
                    return modelService;
                }
                // CreateModelService also lifts the serializer's item limit on every operation of
                // the contract before the client is cached.
                modelService = CreateModelService();
                return modelService;
            }
        }

        /// <summary>
        /// Get the DataService object
        /// </summary>
        public IDataService DataService
        {
            get
            {
                if (!HasInstance())
                {
                    throw new InvalidOperationException("RemoteManager not initialized. Please call RemoteManager.CreateInstance before using DataService");
                }
                if (dataService != null)
                {
                    return dataService;
                }
                // The data client is the one whose send and receive timeouts are ten minutes
                // rather than hours.
                dataService = CreateDataService();
                return dataService;
            }
        }

        /// <summary>
        /// Get the UserService object
        /// </summary>
        public IUserService UserService
        {
            get
            {
                if (!HasInstance())
                {
                    throw new InvalidOperationException("RemoteManager not initialized. Please call RemoteManager.CreateInstance before using ChannelService");
                }
                if (userService != null)
                {
                    return userService;
                }
                // The user client keeps the default WCF timeouts; only message size and reader
                // quotas are raised.
                userService = CreateUserService();
                return userService;
            }
        }

        /// <summary>
        /// Get the ChannelService object
        /// </summary> 
        public IChannelService ChannelService
        {
            get
            {
                if (!HasInstance())
                {
                    throw new InvalidOperationException("RemoteManager not initialized. Please call RemoteManager.CreateInstance before using ChannelService");
                }
                if (channelService != null)
                {
                    return channelService;
                }
                // The channel client is built with ten-hour send and receive timeouts and is
                // handed this manager.
                channelService = CreateChannelService();
                return channelService;
            }
        }

        /// <summary>
        /// Get the PrintService object
        /// </summary> 
        public IPrintService PrintService
        {
            get
            {
                if (!HasInstance())
                {
                    throw new InvalidOperationException("RemoteManager not initialized. Please call RemoteManager.CreateInstance before using PrintService");
                }
                if (printService != null)
                {
                    return printService;
                }
                // Like the user client, the print client keeps default timeouts and is not handed
                // this manager.
                printService = CreatePrintService();
                return printService;
            }
        }

        /// <summary>
        /// Get the IntegrationFrameworkService object
        /// </summary> 
        public IIntegrationFrameworkService IntegrationFrameworkService
        {
            get
            {
                if (!HasInstance())
                {
                    throw new InvalidOperationException("RemoteManager not initialized. Please call RemoteManager.CreateInstance before using IntegrationFrameworkService");
                }
                if (integrationFrameworkService != null)
                {
                    return integrationFrameworkService;
                }
                // Built with ten-hour send and receive timeouts, like the channel and utility
                // clients.
                integrationFrameworkService = CreateIntegrationFrameworkService();
                return integrationFrameworkService;
            }
        }

        /// <summary>
        /// Create an instance of the RemoteManager class.
        /// This function does not authenticates user, only populate and object that can authenticate using separate Url a AuthuenticationTicket.
        /// </summary>
        /// <param name="url">Base URL for an torlaNex PIM server</param>
        /// <returns>Remote Manager instance</returns>
        public static RemoteManager CreateInstance(string url)
        {
            // No network call is made here, and the instance has no Ticket until one is assigned.
            return new RemoteManager(url);
        }

        /// <summary>
        /// Create an instance of the RemoteManager class.
        /// This function creates and authenticate the user and gets an AuthenticationTicket.
        /// </summary>
        /// <param name="url">Base URL for an torlaNex PIM server</param>
        /// <param name="username">Name of user</param>
        /// <param name="password">User password</param>
        /// <param name="environment">Would be DEVELOP PROD</param>
        /// <returns>Remote Manager instance or null for authentication failure</returns>
        public static RemoteManager CreateInstance(string url, string username, string password, string environment = null)
        {
            var remoteManager = new RemoteManager(url);
            // Authenticate receives the raw url, not the normalized Url, and the internal methods
            // normalize it themselves. On a stack redirect Authenticate replaces this instance's
            // Url with the corrected host before the instance is returned. A missing user name or
            // a null ticket from the server reaches the caller as an AuthenticationException
            // thrown inside InternalAuthenticate.
            var ticket = remoteManager.Authenticate(url, username, password, environment);
            if (ticket == null)
            {
                return null;
            }
            remoteManager.Ticket = ticket;
            return remoteManager;
        }

        /// <summary>
        /// Create an instance of the RemoteManager class using api key.
        /// This function creates and authenticate the user and gets an AuthenticationTicket using an api key.
        /// </summary>
        /// <param name="url">Base URL for an torlaNex PIM server</param>
        /// <param name="apiKey">Api key for an torlaNex PIM user</param>        
        /// <returns>Remote Manager instance or null for authentication failure</returns>
        public static RemoteManager CreateInstance(string url, string apiKey)
        {
            var remoteManager = new RemoteManager(url);
            // Same sequence as the password overload; the API key login can also move Url to the
            // host named in an IncorrectStackFault.
            var ticket = remoteManager.AuthenticateUsingApiKey(url, apiKey);
            if (ticket == null)
            {
                return null;
            }
            remoteManager.Ticket = ticket;
            return remoteManager;
        }

        /// <summary>
        /// Create an instance of the RemoteManager class.
        /// This function validates the given AuthenticationTicket against the server stack.
        /// </summary>
        /// <param name="url">Base URL for an torlaNex PIM server</param>
        /// <param name="ticket">AuthenticationTicket</param>
        /// <returns>Remote Manager instance</returns>
        public static RemoteManager CreateInstance(string url, AuthenticationTicket ticket)
        {
            try
            {
                // The ticket is checked at the given url first. If the server names a different
                // host, the check is repeated once there, and a second IncorrectStackFault or any
                // other fault propagates to the caller.
                ValidateStackForTicket(url, ticket);
            }
            catch (FaultException<IncorrectStackFault> ex)
            {
                var correctedUrl = CreateCorrectStackUrl(url, ex);
                ValidateStackForTicket(correctedUrl, ticket);
                // url is replaced only after the second check succeeds, so the new instance points
                // at the host that accepted the ticket.
                url = correctedUrl;
            }

            // Unlike the login overloads, the URL is settled before construction, and the given
            // ticket is stored as it is rather than fetched anew.
            return new RemoteManager(url) { Ticket = ticket };
        }

        /// <summary>
        /// Set the cache used by the CacheHelper.
        /// </summary>
        /// <param name="cache">Cache implementation to use for storing cached items</param>
        public void SetCache(CacheContainer cache)
        {
            // Each call replaces the helper with a new one over the given cache; CacheHelper stays
            // null until the first call.
            CacheHelper = new CacheHelper(cache);
        }

        /// <summary>
        ///  Authenticate the user in torlaNex PIM server
        ///  Authentication ticket is set for later authenticate call on any services
        /// </summary>
        /// <param name="url">Base URL for an torlaNex PIM server</param>
        /// <param name="username">Name of the user</param>
        /// <param name="password">User password</param>
        /// <param name="environment">Would be e.g. DEVELOP or PROD</param>
        /// <returns> null for Authenticate failure</returns>
        public AuthenticationTicket Authenticate(string url, string username, string password, string environment = null)
        {
            AuthenticationTicket ticket;
            try
            {
                // url is the argument, not this instance's Url, so a manager can authenticate
                // against another address; only a successful retry writes the address back to Url.
                ticket = InternalAuthenticate(url, username, password, environment);
            }
            catch (FaultException<IncorrectStackFault> ex)
            {
                // Example: for a url with host a and a fault whose detail names host b, the retry
                // goes to the same scheme, port and path on host b.
                var correctedUrl = CreateCorrectStackUrl(url, ex);
                // The retry happens once; a further IncorrectStackFault from the corrected host is
                // not caught here.
                ticket = InternalAuthenticate(correctedUrl, username, password, environment);
                
                if (ticket != null)
                {
                    Url = correctedUrl; // Update the url in RemoteManager to not redirect each new instance
                }
            }

            return ticket;
        }

        /// <summary>
        ///  Authenticate a user with an api key in the torlaNex PIM server
        ///  Authentication ticket is set for later authenticating calls on any services
        /// </summary>
        /// <param name="url">Base URL for an torlaNex PIM server</param>
        /// <param name="apiKey">User api key</param>
        /// <returns> null for Authenticate failure</returns>
        public AuthenticationTicket AuthenticateUsingApiKey(string url, string apiKey)
        {
            AuthenticationTicket ticket;
            try
            {
                // Same flow as Authenticate, with the key in place of a user name and password; an
                // empty key throws AuthenticationException before any request is sent.
                ticket = InternalAuthenticateUsingApiKey(url, apiKey);
            }
            catch (FaultException<IncorrectStackFault> ex)
            {
                var correctedUrl = CreateCorrectStackUrl(url, ex);
                ticket = InternalAuthenticateUsingApiKey(correctedUrl, apiKey);

                if (ticket != null)
                {
                    // Update the url in RemoteManager to not redirect each new instance
                    Url = correctedUrl; 
                }
            }

            return ticket;
        }

        /// <summary>
        ///  Get the possible environments for a given user email, user does not need to be authenticated
        /// </summary>
        /// <param name="urlString">Base URL for an torlaNex PIM server</param>
        /// <param name="email">User email</param>
        /// <returns>Environments for the email</returns>
        public Dictionary<string, string> GetEnvironmentsForEmail(string urlString, string email)
        {
            // The argument is normalized independently of Url, so any server can be queried
            // without a ticket. No IncorrectStackFault retry is made here.
            urlString = FixUrl(urlString);
            var wsHttpBinding = new WSHttpBinding
            {
                Name = "WSHttpBinding_IUnAuthenticatedServiceV2",
                Security = new WSHttpSecurity()
                {
                    Mode = GetSecurityMode(urlString)
                }
            };

            // The transport layer sends no client credential. This setting only takes effect when
            // the mode is Transport, that is for https URLs.
            wsHttpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;

            // Appending the relative name works because FixUrl always ends the base with a slash.
            var remoteAddress = new EndpointAddress(urlString + "UnAuthenticatedServiceV2/");
            // A new client is built for each call and is not cached.
            var unauthenticatedService = new UnAuthenticatedService(wsHttpBinding, remoteAddress);
            return unauthenticatedService.GetEnvironmentsForEmail(email);
        }

        /// <summary>
        ///  Get the server status
        /// </summary>
        /// <param name="urlString">Base URL for an torlaNex PIM server</param>        
        /// <returns>Server status</returns>
        public string ServerStatus(string urlString)
        {
            urlString = FixUrl(urlString);
            var wsHttpBinding = new WSHttpBinding
            {
                Name = "WSHttpBinding_IUnAuthenticatedServiceV2",
                Security = new WSHttpSecurity()
            };
           
            // After FixUrl the scheme comes from Uri.Scheme in lower case, so this prefix test
            // picks Transport for https and None for http.
            if (urlString.StartsWith("https"))
            {
                wsHttpBinding.Security.Mode = SecurityMode.Transport;
                wsHttpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            }
            else
            {
                wsHttpBinding.Security.Mode = SecurityMode.None;
            }
            
            var remoteAddress = new EndpointAddress(urlString + "UnAuthenticatedServiceV2/");
            var unauthenticatedService = new UnAuthenticatedService(wsHttpBinding, remoteAddress);
            return unauthenticatedService.ServerStatus();
        }

        /// <summary>
        /// Check if the url has been set for the RM
        /// </summary>
        /// <returns>True if the url has been set</returns>
        public bool HasInstance()
        {
            // Only a non-empty Url is required; whether a Ticket is set plays no part.
            return !string.IsNullOrEmpty(Url);
        }

        /// <summary>
        /// Get the authentication ticket corresponding with the given signature.
        /// This function gets an AuthenticationTicket using a signature.
        /// </summary>
        /// <param name="url">URL for an torlaNex PIM server</param>
        /// <param name="username">Name of user</param>
        /// <param name="signature">Signature needed to authenticate</param>
        /// <returns>AuthenticationTicket</returns>
        public AuthenticationTicket AuthenticateWithSignature(string url, string username, string signature)
        {
            AuthenticationTicket ticket;
            try
            {
                // Same single-retry redirect flow as Authenticate, with a signature in place of
                // the password.
                ticket = InternalAuthenticateWithSignature(url, username, signature);
            }
            catch (FaultException<IncorrectStackFault> ex)
            {
                var correctedUrl = CreateCorrectStackUrl(url, ex);
                ticket = InternalAuthenticateWithSignature(correctedUrl, username, signature);

                if (ticket != null)
                {
                    // Update the url in RemoteManager to not redirect each new instance
                    Url = correctedUrl; 
                }
            }

            return ticket;
        }

        private static string CreateCorrectStackUrl(string url, FaultException<IncorrectStackFault> ex)
        {
            // Only the host is replaced, taken from the fault detail; the scheme, port and path of
            // url are kept.
            var uri = new UriBuilder(url) { Host = ex.Detail.CorrectHostName };

            return uri.ToString();
        }

        private static SecurityMode GetSecurityMode(string urlString)
        {
            if (!string.IsNullOrEmpty(urlString))
            {
                if (!urlString.ToLower().Contains("https"))
                {
                    return SecurityMode.None;
                }

                return SecurityMode.Transport;
            }
            return SecurityMode.None;
        }

        private static string FixUrl(string urlString)
        {
            // null is treated as empty so the prefix tests below do not throw.
            if (urlString == null)
            {
                urlString = string.Empty;
            }
            if (!urlString.StartsWith("https://") && !urlString.StartsWith("http://"))
            {
                urlString = "http://" + urlString; // Always set http if not set before
            }

            var uri = new Uri(urlString);
            return string.Format("{0}://{1}:{2}/", uri.Scheme, uri.Host, uri.Port);
        }

        private static void ValidateStackForTicket(string url, AuthenticationTicket ticket)
        {
            // Validation runs over the unauthenticated endpoint and returns nothing.
            // CreateInstance expects a ticket that belongs to another host to surface as
            // FaultException<IncorrectStackFault>.
            var urlString = FixUrl(url);
            var wsHttpBinding = new WSHttpBinding
            {
                Name = "WSHttpBinding_IUnAuthenticatedServiceV2",
                Security = new WSHttpSecurity()
                {
                    Mode = GetSecurityMode(urlString)
                }
            };

            wsHttpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;

            var remoteAddress = new EndpointAddress(urlString + "UnAuthenticatedServiceV2/");
            var unauthenticatedService = new UnAuthenticatedService(wsHttpBinding, remoteAddress);
            unauthenticatedService.ValidateStackForTicket(ticket);
        }

        private static AuthenticationTicket InternalAuthenticate(string url, string username, string password, string environment)
        {
            // The URL is normalized before the user name is checked, so a malformed URL fails with
            // a UriFormatException even when the user name is also missing.
            var urlString = FixUrl(url);
            if (string.IsNullOrEmpty(username))
            {
                throw new AuthenticationException("Unable to connect to Remote Manager without valid user name");
            }

            // The password is not checked here, and an empty one is passed on to the server;
            // Environment may be null.
            var identity = new Identity(username, password, "Custom") {Environment = environment};

            var wsHttpBinding = new WSHttpBinding
            {
                Name = "WSHttpBinding_IUnAuthenticatedServiceV2",
                Security = new WSHttpSecurity()
                {
                    Mode = GetSecurityMode(urlString)
                }
            };

            wsHttpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;

            var remoteAddress = new EndpointAddress(urlString + "UnAuthenticatedServiceV2/");
            var unauthenticatedService = new UnAuthenticatedService(wsHttpBinding, remoteAddress);
            var ticket = unauthenticatedService.GetAuthenticationTicket(identity);

            // A null reply becomes an AuthenticationException, so this method yields either a
            // ticket or an exception.
            if (ticket == null)
            {
                throw new AuthenticationException("Authentication failed");
            }

            return ticket;
        }

        private static AuthenticationTicket InternalAuthenticateUsingApiKey(string url, string apiKey)
        {
            var urlString = FixUrl(url);
            // Mirrors InternalAuthenticate, but the key is checked and sent directly instead of
            // being wrapped in an Identity.
            if (string.IsNullOrEmpty(apiKey))
            {
                throw new AuthenticationException("Unable to connect to Remote Manager without valid api key");
            }

            var wsHttpBinding = new WSHttpBinding
            {
                Name = "WSHttpBinding_IUnAuthenticatedServiceV2",
                Security = new WSHttpSecurity()
                {
                    Mode = GetSecurityMode(urlString)
                }
            };

            wsHttpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;

            var remoteAddress = new EndpointAddress(urlString + "UnAuthenticatedServiceV2/");
            var unauthenticatedService = new UnAuthenticatedService(wsHttpBinding, remoteAddress);
            var ticket = unauthenticatedService.GetAuthenticationTicketUsingApiKey(apiKey);

            if (ticket == null)
            {
                throw new AuthenticationException("Authentication failed");
            }

            return ticket;
        }

        private static AuthenticationTicket InternalAuthenticateWithSignature(string urlString, string username, string signature)
        {
            urlString = FixUrl(urlString);
            // Only the signature is checked for emptiness; the user name is passed on as given.
            if (string.IsNullOrEmpty(signature))
            {
                throw new AuthenticationException("Unable to connect to Remote Manager without valid signature");
            }

            // The signature travels in the password position of Identity, with a different third
            // argument than the password login uses.
            var identity = new Identity(username, signature, "Signature");

            var wsHttpBinding = new WSHttpBinding
            {
                Name = "WSHttpBinding_IUnAuthenticatedServiceV2",
                Security = new WSHttpSecurity()
                {
                    Mode = GetSecurityMode(urlString)
                }
            };

            wsHttpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;

            var remoteAddress = new EndpointAddress(urlString + "UnAuthenticatedServiceV2/");
            var unauthenticatedService = new UnAuthenticatedService(wsHttpBinding, remoteAddress);
            // Same ticket operation as the password login; only the Identity built above differs.
            var ticket = unauthenticatedService.GetAuthenticationTicket(identity);

            if (ticket == null)
            {
                throw new AuthenticationException("Authentication failed");
            }

            return ticket;
        }

        private ChannelService CreateChannelService()
        {
            // TimeSpan(10, 0, 0) is ten hours for both receive and send. Message size, buffer pool
            // and every reader quota are raised to int.MaxValue, so large replies are not rejected
            // by the WCF size limits.
            var wsHttpBinding = new WSHttpBinding
                                    {
                                        Name = "WSHttpBinding_IChannelServiceV2",
                                        MaxReceivedMessageSize = int.MaxValue,
                                        MaxBufferPoolSize = int.MaxValue,
                                        ReceiveTimeout = new TimeSpan(10, 0, 0),
                                        SendTimeout = new TimeSpan(10, 0, 0),
                                        ReaderQuotas = new XmlDictionaryReaderQuotas
                                                           {
                                                               MaxStringContentLength = int.MaxValue,
                                                               MaxDepth = int.MaxValue,
                                                               MaxBytesPerRead = int.MaxValue,
                                                               MaxArrayLength = int.MaxValue
                                                           },
                                        Security = new WSHttpSecurity()
                                        {
                                            Mode = GetSecurityMode(Url)
                                        }
                                    };

            // Url is read once, here; because ChannelService caches the result, later changes to
            // Url do not reach this client.
            var remoteAddress = new EndpointAddress(Url + "ChannelServiceV2/");
            // The behavior is given this manager rather than a copy of the Ticket. It is attached
            // in the initializer, before the client is returned and before any call can open the
            // channel.
            return new ChannelService(wsHttpBinding, remoteAddress, this)
                       {
                           Proxy =
                               {
                                   Endpoint =
                                       {
                                           EndpointBehaviors = { new AutenticationBehavior(this) }
                                       }
                               }
                       };
        }

        private PrintService CreatePrintService()
        {
            // Sizes and quotas match the other clients, but no timeouts are set, so the WCF
            // defaults apply to print calls.
            var wsHttpBinding = new WSHttpBinding
                                    {
                                        Name = "WSHttpBinding_IPrintServiceV2",
                                        MaxReceivedMessageSize = int.MaxValue,
                                        MaxBufferPoolSize = int.MaxValue,
                                        ReaderQuotas = new XmlDictionaryReaderQuotas
                                                           {
                                                               MaxStringContentLength = int.MaxValue,
                                                               MaxDepth = int.MaxValue,
                                                               MaxBytesPerRead = int.MaxValue,
                                                               MaxArrayLength = int.MaxValue
                                                           },
                                        Security = new WSHttpSecurity()
                                        {
                                            Mode = GetSecurityMode(Url)
                                        }
                                    };

            var remoteAddress = new EndpointAddress(Url + "PrintServiceV2/");

            // Unlike the channel client, the print client is not handed this manager; its only
            // link to it is the authentication behavior.
            return new PrintService(wsHttpBinding, remoteAddress)
                       {
                           Proxy =
                               {
                                   Endpoint =
                                       {
                                           EndpointBehaviors = { new AutenticationBehavior(this) }
                                       }
                               }
                       };
        }

        private ModelService CreateModelService()
        {
            // All four timeouts are one hour, TimeSpan(1, 0, 0); this is the only client that also
            // sets OpenTimeout and CloseTimeout.
            var wsHttpBinding = new WSHttpBinding
                                    {
                                        Name = "WSHttpBinding_IModelServiceV2",
                                        MaxReceivedMessageSize = int.MaxValue,
                                        MaxBufferPoolSize = int.MaxValue,
                                        OpenTimeout = new TimeSpan(1, 0, 0),
                                        CloseTimeout = new TimeSpan(1, 0, 0),
                                        ReceiveTimeout = new TimeSpan(1, 0, 0),
                                        SendTimeout = new TimeSpan(1, 0, 0),
                                        ReaderQuotas = new XmlDictionaryReaderQuotas
                                                           {
                                                               MaxStringContentLength = int.MaxValue,
                                                               MaxDepth = int.MaxValue,
                                                               MaxBytesPerRead = int.MaxValue,
                                                               MaxArrayLength = int.MaxValue
                                                           },
                                        Security = new WSHttpSecurity()
                                        {
                                            Mode = GetSecurityMode(Url)
                                        }
                                    };
            var remoteAddress = new EndpointAddress(Url + "ModelServiceV2/");
            var modelService = new ModelService(wsHttpBinding, remoteAddress, this);
            // The behavior goes on the same Proxy.Endpoint that the other factories fill in
            // through their initializers.
            modelService.Proxy.Endpoint.EndpointBehaviors.Add(new AutenticationBehavior(this));

            // Raising MaxItemsInObjectGraph on each operation lets the serializer handle object
            // graphs larger than its default count. This relies on every operation carrying a
            // DataContractSerializerOperationBehavior, because Find returns null when it is absent
            // and the assignment would then throw.
            foreach (var operation in modelService.Proxy.ChannelFactory.Endpoint.Contract.Operations)
            {
                operation.Behaviors.Find<DataContractSerializerOperationBehavior>().MaxItemsInObjectGraph = Int32.MaxValue;    
            }
            
            return modelService;
        }

        private UtilityService CreateUtilityService()
        {
            // Same ten-hour send and receive timeouts as the channel client.
            var wsHttpBinding = new WSHttpBinding
                                    {
                                        Name = "WSHttpBinding_IUtilityServiceV2",
                                        MaxReceivedMessageSize = int.MaxValue,
                                        MaxBufferPoolSize = int.MaxValue,
                                        ReceiveTimeout = new TimeSpan(10, 0, 0),
                                        SendTimeout = new TimeSpan(10, 0, 0),
                                        ReaderQuotas = new XmlDictionaryReaderQuotas
                                                           {
                                                               MaxStringContentLength = int.MaxValue,
                                                               MaxDepth = int.MaxValue,
                                                               MaxBytesPerRead = int.MaxValue,
                                                               MaxArrayLength = int.MaxValue
                                                           },
                                        Security = new WSHttpSecurity()
                                        {
                                            Mode = GetSecurityMode(Url)
                                        }
                                    };

            var remoteAddress = new EndpointAddress(Url + "UtilityServiceV2/");

            // The utility client receives this manager as well as the behavior.
            return new UtilityService(wsHttpBinding, remoteAddress, this)
                       {
                           Proxy =
                               {
                                   Endpoint =
                                       {
                                           EndpointBehaviors = { new AutenticationBehavior(this) }
                                       }
                               }
                       };
        }

        private DataService CreateDataService()
        {
            // TimeSpan(0, 10, 0) is ten minutes, so long data calls time out far sooner than
            // channel or utility calls.
            var wsHttpBinding = new WSHttpBinding
                                    {
                                        Name = "WSHttpBinding_IDataServiceV2",
                                        MaxReceivedMessageSize = int.MaxValue,
                                        MaxBufferPoolSize = int.MaxValue,
                                        ReceiveTimeout = new TimeSpan(0, 10, 0),
                                        SendTimeout = new TimeSpan(0, 10, 0),
                                        ReaderQuotas = new XmlDictionaryReaderQuotas
                                                           {
                                                               MaxStringContentLength = int.MaxValue,
                                                               MaxDepth = int.MaxValue,
                                                               MaxBytesPerRead = int.MaxValue,
                                                               MaxArrayLength = int.MaxValue
                                                           },
                                        Security = new WSHttpSecurity()
                                        {
                                            Mode = GetSecurityMode(Url)
                                        }
                                    };
             
            var remoteAddress = new EndpointAddress(Url + "DataServiceV2/");
            var dataServiceClient = new DataService(wsHttpBinding, remoteAddress, this);
            dataServiceClient.Proxy.Endpoint.EndpointBehaviors.Add(new AutenticationBehavior(this));

            // Same per-operation lift of the serializer item limit as in CreateModelService, with
            // the same dependence on that behavior being present.
            foreach (var operation in dataServiceClient.Proxy.ChannelFactory.Endpoint.Contract.Operations)
            {
                operation.Behaviors.Find<DataContractSerializerOperationBehavior>().MaxItemsInObjectGraph = Int32.MaxValue;
            }

            return dataServiceClient;
        }

        private UserService CreateUserService()
        {
            // No timeouts are set, so the WCF defaults apply to user calls.
            var wsHttpBinding = new WSHttpBinding
                                    {
                                        Name = "WSHttpBinding_IUserServiceV2",
                                        MaxReceivedMessageSize = int.MaxValue,
                                        MaxBufferPoolSize = int.MaxValue,
                                        ReaderQuotas = new XmlDictionaryReaderQuotas
                                                           {
                                                               MaxStringContentLength = int.MaxValue,
                                                               MaxDepth = int.MaxValue,
                                                               MaxBytesPerRead = int.MaxValue,
                                                               MaxArrayLength = int.MaxValue
                                                           },
                                        Security = new WSHttpSecurity()
                                        {
                                            Mode = GetSecurityMode(Url)
                                        }
                                    };
            var endpointAddress = new EndpointAddress(Url + "UserServiceV2/");

            // Like the print and integration clients, this constructor is not handed the manager.
            return new UserService(wsHttpBinding, endpointAddress)
                       {
                           Proxy =
                               {
                                   Endpoint =
                                       {
                                           EndpointBehaviors = { new AutenticationBehavior(this) }
                                       }
                               }
                       };
        }

        private IntegrationFrameworkService CreateIntegrationFrameworkService()
        {
            // Ten-hour send and receive timeouts, as for the channel and utility clients.
            var wsHttpBinding = new WSHttpBinding()
            {
                Name = "WSHttpBinding_IIntegrationFrameworkServiceV2",
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferPoolSize = int.MaxValue,
                ReceiveTimeout = new TimeSpan(10, 0, 0),
                SendTimeout = new TimeSpan(10, 0, 0),
                ReaderQuotas = new XmlDictionaryReaderQuotas
                {
                    MaxStringContentLength = int.MaxValue,
                    MaxDepth = int.MaxValue,
                    MaxBytesPerRead = int.MaxValue,
                    MaxArrayLength = int.MaxValue
                },
                Security = new WSHttpSecurity()
                {
                    Mode = GetSecurityMode(Url)
                }
            };

            // Each factory appends its own relative service name to the shared base Url, relying
            // on the trailing slash from FixUrl.
            var remoteAddress = new EndpointAddress(Url + "IntegrationFrameworkServiceV2/");

            return new IntegrationFrameworkService(wsHttpBinding, remoteAddress)
            {
                Proxy =
                               {
                                   Endpoint =
                                       {
                                           EndpointBehaviors = { new AutenticationBehavior(this) }
                                       }
                               }
            };
        }
    }
}

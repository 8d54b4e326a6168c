/*
 * Builds WCF client proxies and service hosts from an IP, a port, a service name and a choice of
 * TCP or HTTP. Every path first turns the binding choice into a URL scheme and a matching binding,
 * and any enum value other than HTTP falls back to TCP. Clients get a channel built from a
 * throwaway ChannelFactory. Hosts are assembled from a metadata behavior, a throttling behavior
 * and one service endpoint, then given a metadata exchange endpoint. All bindings share the same
 * three-minute timeouts and maximal size quotas.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace ServiceModelFactory
{
    /// <summary>
    /// Selects the URL scheme, the binding class and how metadata is published, in both the client
    /// and the host paths.
    /// </summary>
    public enum WcfBindingType
    {
        TCP,
        HTTP
    }

    /// <summary>
    /// Holds only static members and no state, so every call builds fresh bindings, behaviors and
    /// addresses.
    /// </summary>
    public class ServiceModelFactory
    {
        #region 客户端代理类
        /// <summary>
        /// 创建自定义客户端代理
        /// </summary>
        /// <param name="ip">终结点IP</param>
        /// <param name="port">终结点端口</param>
        /// <param name="hostName">终结点Host名</param>
        public static T CreateClientChannel<T>(string ip, string port, string hostName, WcfBindingType bindingType)
        {
            // The address is built before the binding; both switch on the same bindingType, so
            // scheme and binding always agree.
            EndpointAddress edpa = CreateEndpointAddress(ip, port, hostName, bindingType);

            Binding binding;
            switch (bindingType)
            {
                case WcfBindingType.TCP:
                    binding = CreateTcpBinding();
                    break;
                case WcfBindingType.HTTP:
                    binding = CreateHttpBinding();
                    break;
                // Values cast into the enum outside TCP and HTTP land here and get TCP, matching
                // the fallback in CreateEndpointAddress.
                default:
                    binding = CreateTcpBinding();
                    break;
            }

            return CreateClientFactory<T>(edpa, binding);
        }

        /// <summary>
        /// 创建Tcp绑定
        /// </summary>
        private static NetTcpBinding CreateTcpBinding()
        {
            // SecurityMode.None means the client and host bindings must both be built here, or the
            // two sides will not match.
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);
            {
                // new TimeSpan(0, 3, 0) is 0 hours, 3 minutes, 0 seconds, so each timeout is three
                // minutes.
                binding.CloseTimeout = new TimeSpan(0, 3, 0);
                binding.OpenTimeout = new TimeSpan(0, 3, 0);
                binding.SendTimeout = new TimeSpan(0, 3, 0);
                binding.MaxBufferPoolSize = System.Int64.MaxValue;
                binding.MaxBufferSize = System.Int32.MaxValue;
                // 2147483647 equals Int32.MaxValue, so it matches MaxBufferSize, which buffered
                // transfer requires of these two settings.
                binding.MaxReceivedMessageSize = 2147483647L;
                // Replacing the quotas object discards the defaults; each limit below is then
                // raised, depth to 1024 and the rest to Int32.MaxValue.
                binding.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas();
                binding.ReaderQuotas.MaxDepth = 1024;
                binding.ReaderQuotas.MaxStringContentLength = System.Int32.MaxValue;
                binding.ReaderQuotas.MaxArrayLength = System.Int32.MaxValue;
                binding.ReaderQuotas.MaxBytesPerRead = System.Int32.MaxValue;
                binding.ReaderQuotas.MaxNameTableCharCount = System.Int32.MaxValue;
                // ReceiveTimeout is left unbounded, while the send, open and close timeouts stay
                // at three minutes.
                binding.ReceiveTimeout = System.TimeSpan.MaxValue;
            }
            return binding;
        }

        /// <summary>
        /// 创建Http绑定
        /// </summary>
        private static BasicHttpBinding CreateHttpBinding()
        {
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.None)
            {
                CloseTimeout = new TimeSpan(0, 3, 0),
                OpenTimeout = new TimeSpan(0, 3, 0),
                SendTimeout = new TimeSpan(0, 3, 0)
            };

            // These sizes and quotas are the same as in the TCP binding, so switching protocols
            // does not change which messages fit.
            binding.MaxBufferPoolSize = System.Int64.MaxValue;
            binding.MaxBufferSize = System.Int32.MaxValue;
            binding.MaxReceivedMessageSize = 2147483647L;
            binding.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas();
            binding.ReaderQuotas.MaxDepth = 1024;
            binding.ReaderQuotas.MaxStringContentLength = System.Int32.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = System.Int32.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = System.Int32.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = System.Int32.MaxValue;
            binding.ReceiveTimeout = System.TimeSpan.MaxValue;

            return binding;
        }

        /// <summary>
        /// 创建客户端代理类工厂
        /// </summary>
        private static T CreateClientFactory<T>(EndpointAddress edpa, Binding binding)
        {
            // The factory holds only the binding; the endpoint address is given per channel in
            // CreateChannel.
            ChannelFactory<T> factory = new ChannelFactory<T>(binding);
            // The returned channel is typed as T, so T must be a service contract interface, or
            // the factory cannot be built.
            return (factory.CreateChannel(edpa));
        }

        /// <summary>
        /// 创建终结点
        /// </summary>
        /// <param name="ip">终结点IP</param>
        /// <param name="port">终结点端口</param>
        /// <param name="hostName">终结点Host名</param>
        private static EndpointAddress CreateEndpointAddress(string ip, string port, string hostName, WcfBindingType bindingType)
        {
            string baseUrl = "";
            switch (bindingType)
            {
                case WcfBindingType.TCP:
                    baseUrl = "net.tcp://{0}:{1}/{2}";
                    break;
                case WcfBindingType.HTTP:
                    baseUrl = "http://{0}:{1}/{2}";
                    break;
                default:
                    baseUrl = "net.tcp://{0}:{1}/{2}";
                    break;
            }

            // A malformed combination, such as a port that is not numeric, makes EndpointAddress
            // throw UriFormatException here.
            return new EndpointAddress(string.Format(baseUrl, ip, port, hostName));
        }
        #endregion

        #region 宿主类
        /// <summary>
        /// 创建宿主类
        /// </summary>
        /// <param name="contract">服务契约类型</param>
        /// <param name="ContractRealize">服务契约实现类型</param>
        /// <param name="ip">服务IP</param>
        /// <param name="port">服务端口</param>
        /// <param name="hostName">服务名</param>
        /// <param name="bindingType">服务绑定协议</param>
        public static ServiceHost CreateHost(Type contract, Type ContractRealize, string ip, string port, string hostName, WcfBindingType bindingType)
        {
            ServiceMetadataBehavior _metadataBehavior;
            Binding binding;
            string httpGetUrl = "http://" + ip + ":" + port + "/" + hostName + ".wsdl";

            switch (bindingType)
            {
                case WcfBindingType.TCP:
                    // For TCP, HTTP GET metadata is off, so metadata is reachable only through the
                    // mex endpoint added below.
                    _metadataBehavior = CreateServiceMetadataBehavior(false, "");
                    binding = CreateTcpBinding();
                    break;
                case WcfBindingType.HTTP:
                    _metadataBehavior = CreateServiceMetadataBehavior(true, httpGetUrl);
                    binding = CreateHttpBinding();
                    break;
                default:
                    _metadataBehavior = CreateServiceMetadataBehavior(false, "");
                    binding = CreateTcpBinding();
                    break;
            }

            ServiceThrottlingBehavior _throttlingBehavior = CreateServiceThrottlingBehavior();
            // The endpoint's absolute address repeats the scheme chosen for the binding, so it
            // sits under the base address the host creates.
            ServiceEndpoint _endpoint = CreateServiceEndpoint(contract, hostName, ip, port, binding, bindingType);

            ServiceHost host = CreateHost(
                                                        contract,
                                                        ContractRealize,
                                                        ip,
                                                        port,
                                                        _metadataBehavior,
                                                        _throttlingBehavior,
                                                        _endpoint,
                                                        bindingType);

            host.AddServiceEndpoint("IMetadataExchange", bindingType == WcfBindingType.HTTP ? MetadataExchangeBindings.CreateMexHttpBinding() : MetadataExchangeBindings.CreateMexTcpBinding(), hostName + "/mex");

            return host;
        }

        /// <summary>
        /// 创建宿主类
        /// </summary>
        private static ServiceHost CreateHost(
                                                                        Type Contract,
                                                                        Type ContractRealize,
                                                                        string ip,
                                                                        string port,
                                                                        ServiceMetadataBehavior _metadataBehavior,
                                                                        ServiceThrottlingBehavior _throttlingBehavior,
                                                                        ServiceEndpoint _endpoint,
                                                                        WcfBindingType bindingType)
        {
            // This repeats the scheme switch in CreateServiceEndpoint; the base address and the
            // endpoint address must share scheme, IP and port.
            string namespaceUrl = "";

            switch (bindingType)
            {
                case WcfBindingType.TCP:
                    namespaceUrl = "net.tcp://" + ip + ":" + port + "/";
                    break;
                case WcfBindingType.HTTP:
                    namespaceUrl = "http://" + ip + ":" + port + "/";
                    break;
                default:
                    namespaceUrl = "net.tcp://" + ip + ":" + port + "/";
                    break;
            }

            // The service is given its implementation type, so the host creates instances itself,
            // under one base address of the chosen scheme.
            ServiceHost host = new ServiceHost(ContractRealize, new Uri[] { new Uri(namespaceUrl) });
            // Namespace and Name shape the service description that metadata publishes, here the
            // base URL and the implementation class name.
            host.Description.Namespace = namespaceUrl;
            host.Description.Name = ContractRealize.Name;

            //添加服务元数据行为  
            host.Description.Behaviors.Add(_metadataBehavior);
            // The cast assumes ServiceHost already added a ServiceDebugBehavior to its
            // description; if none were present, the next line would throw.
            ServiceDebugBehavior debugBehavior = (ServiceDebugBehavior)host.Description.Behaviors[typeof(ServiceDebugBehavior)];
            debugBehavior.HttpHelpPageEnabled = false;
            debugBehavior.HttpsHelpPageEnabled = false;
            // Faults sent to clients then carry no server exception details.
            debugBehavior.IncludeExceptionDetailInFaults = false;

            //添加吞吐行为
            host.Description.Behaviors.Add(_throttlingBehavior);

            //添加服务端点
            host.AddServiceEndpoint(Contract, _endpoint.Binding, _endpoint.Address.ToString());

            //返回
            return host;
        }

        /// <summary>
        /// 创建服务端点
        /// </summary>
        private static ServiceEndpoint CreateServiceEndpoint(Type contract, string hostName,
                                                                                            string ip, string port, Binding binding, WcfBindingType bindingType)
        {
            string namespaceUrl = "";

            switch (bindingType)
            {
                case WcfBindingType.TCP:
                    namespaceUrl = "net.tcp://" + ip + ":" + port + "/";
                    break;
                case WcfBindingType.HTTP:
                    namespaceUrl = "http://" + ip + ":" + port + "/";
                    break;
                default:
                    namespaceUrl = "net.tcp://" + ip + ":" + port + "/";
                    break;
            }

            string path = namespaceUrl + hostName;
            // GetContract reads the contract's attributes and throws if the type is not a service
            // contract.
            ServiceEndpoint endpoint = new ServiceEndpoint(ContractDescription.GetContract(contract))
            {
                Name = hostName,
                Address = new EndpointAddress(path),
                Binding = binding,
                ListenUriMode = System.ServiceModel.Description.ListenUriMode.Explicit
            };

            return endpoint;
        }

        /// <summary>
        /// 设置吞吐行为
        /// </summary>
        private static ServiceThrottlingBehavior CreateServiceThrottlingBehavior()
        {
            // Each limit set to Int32.MaxValue leaves calls, sessions and instances effectively
            // uncapped.
            return new ServiceThrottlingBehavior()
            {
                MaxConcurrentCalls = System.Int32.MaxValue,
                MaxConcurrentSessions = System.Int32.MaxValue,
                MaxConcurrentInstances = System.Int32.MaxValue
            };
        }

        /// <summary>
        /// 设置元数据行为
        /// </summary>
        private static ServiceMetadataBehavior CreateServiceMetadataBehavior(bool httpGetEnabled, string httpGetUrl)
        {
            ServiceMetadataBehavior metadata = new ServiceMetadataBehavior();

            // The URL is parsed only when HTTP GET is enabled, so the string passed on the TCP
            // paths is never read.
            if (httpGetEnabled)
                metadata.HttpGetUrl = new Uri(httpGetUrl);

            metadata.HttpGetEnabled = httpGetEnabled;
            // HTTPS GET stays off on both paths, so the HTTP WSDL URL is the only GET metadata
            // source.
            metadata.HttpsGetEnabled = false;

            return metadata;
        }
        #endregion
    }
}

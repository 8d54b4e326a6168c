using System;
using System.ServiceModel;
using Xunit;

namespace Base.Tests
{
    [ServiceContract]
    public interface IEcho
    {
        [OperationContract]
        string Echo(string text);
    }

    public class EchoService : IEcho
    {
        public string Echo(string text) { return "re:" + text; }
    }

    public class ServiceModelFactoryTests
    {
        [Fact]
        public void HostAndClientMeetOverHttp()
        {
            // Under Mono, opening a host leaves an ambient transaction on its thread: the host gets
            // a thread of its own, so that no later test on this thread joins it.
            Exception failure = null;
            var thread = new System.Threading.Thread(() => { try { Run(); } catch (Exception ex) { failure = ex; } });
            thread.Start();
            thread.Join();
            if (failure != null)
                throw new Exception("host/client failed", failure);
        }

        private static void Run()
        {
            var host = ServiceModelFactory.ServiceModelFactory.CreateHost(typeof(IEcho), typeof(EchoService), "127.0.0.1", "18731", "Echo", ServiceModelFactory.WcfBindingType.HTTP);
            host.Open();
            try
            {
                var client = ServiceModelFactory.ServiceModelFactory.CreateClientChannel<IEcho>("127.0.0.1", "18731", "Echo", ServiceModelFactory.WcfBindingType.HTTP);
                Assert.Equal("re:感染", client.Echo("感染"));
                ((ICommunicationObject)client).Close();
            }
            finally
            {
                host.Close();
            }
        }
    }
}

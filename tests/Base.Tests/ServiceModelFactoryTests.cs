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

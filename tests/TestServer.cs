using System;
using System.Collections.Generic;
using Entities;
using IMSServer;
using Xunit;

/// <summary>The stand-in server's hosts, started in-process on the ports of the tests' config, over data made here.</summary>
public class TestServer : IDisposable
{
    public static readonly Guid UserUID = Guid.NewGuid(), ProducerUID = Guid.NewGuid(), AgencyUID = Guid.NewGuid();
    public static ServerData Data;
    private readonly IDisposable _hosts;

    public TestServer()
    {
        Data = new ServerData
        {
            Version = "1.0.0",
            Users = new List<User> { new User { UID = UserUID, Login = "jsmith", Password = "secret", DefaultProducerUID = ProducerUID, Agencies = new List<Guid> { AgencyUID } } },
        };
        _hosts = ServerHost.Start(Data, 18523, 18530);
    }

    public void Dispose() => _hosts.Dispose();
}

[CollectionDefinition("server")]
public class ServerCollection : ICollectionFixture<TestServer> { }

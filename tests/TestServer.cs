/*
 * Builds the server data for the "server" test collection and starts the hosts in-process over it,
 * disposing them when the collection ends. Data is static, so tests read and change server state
 * directly, and later test classes see changes made by earlier ones. The policies vary in expiry
 * days, producer, agency and the quoted and cancelled flags so that each pane filter can be told
 * apart.
 */
using System;
using System.Collections.Generic;
using Entities;
using IMSServer;
using Xunit;

/// <summary>The stand-in server's hosts, started in-process on the ports of the tests' config, over data made here.</summary>
public class TestServer : IDisposable
{
    /// <summary>
    /// Static initializers run once per process, so these GUIDs stay the same for every test in a
    /// run.
    /// </summary>
    public static readonly Guid UserUID = Guid.NewGuid(), ProducerUID = Guid.NewGuid(), AgencyUID = Guid.NewGuid();
    public static readonly Guid Google = new Guid("85385765-9271-4b4c-ad29-53aaf3709f51"), Microsoft = new Guid("C5F3F5FA-D740-401C-A084-4473224D7CD0"), LocalMail = Guid.NewGuid(), DeadMail = Guid.NewGuid();
    /// <summary>
    /// Replaced on each construction; xUnit builds one TestServer per collection through
    /// ServerCollection.
    /// </summary>
    public static ServerData Data;
    private readonly IDisposable _hosts;

    public TestServer()
    {
        // Besides the user's own policies, EX-15C is cancelled, EX-85 has IsQuoted null, OT-5 has
        // another producer in the same agency, and AG-25 has another producer and agency.
        Data = new ServerData
        {
            Version = "1.0.0",
            Users = new List<User> { new User { UID = UserUID, Login = "jsmith", Password = "secret", DefaultProducerUID = ProducerUID, Agencies = new List<Guid> { AgencyUID } } },
            Policies = new List<Policy>
            {
                Policy("EX-10", 10, ProducerUID, AgencyUID), Policy("EX-20Q", 20, ProducerUID, AgencyUID, quoted: true),
                Policy("EX-50", 50, ProducerUID, AgencyUID), Policy("EX-85", 85, ProducerUID, AgencyUID, quoted: null),
                Policy("EX-120", 120, ProducerUID, AgencyUID), Policy("EX-15C", 15, ProducerUID, AgencyUID, cancelled: true),
                Policy("OT-5", 5, Guid.NewGuid(), AgencyUID), Policy("AG-25", 25, Guid.NewGuid(), Guid.NewGuid()),
            },
            Partners = new List<Partner> { new Partner { Name = "Northwind", Phone = "555-0101" }, new Partner { Name = "Contoso", Phone = "555-0102" } },
            Claims = new List<Claim> { new Claim { UID = Guid.NewGuid(), Description = "Burst pipe" } },
            EmailHosts = new List<EmailHostsView>
            {
                new EmailHostsView { UID = Google, Name = "Google" }, new EmailHostsView { UID = Microsoft, Name = "Microsoft" },
                new EmailHostsView { UID = LocalMail, Name = "Local mail", SmtpServer = "127.0.0.1", Port = 2526 },
                new EmailHostsView { UID = DeadMail, Name = "Dead mail", SmtpServer = "127.0.0.1", Port = 1 },
            },
            Raters = new List<RaterView> { new RaterView { Code = "AUTO", Name = "Auto", Agreement = "Keep quotes confidential." } },
        };
        _hosts = ServerHost.Start(Data, 18523, 18530);
    }

    /// <summary>
    /// quoted is nullable so a policy with unknown quote status (EX-85) can be built; by default a
    /// policy is unquoted and active.
    /// </summary>
    private static Policy Policy(string number, int days, Guid producer, Guid agency, bool? quoted = false, bool cancelled = false) =>
        new Policy { UID = Guid.NewGuid(), PolicyNumber = number, ExpiresInDays = days, ProducerUID = producer, AgencyUID = agency, IsQuoted = quoted, Cancelled = cancelled };

    public void Dispose() => _hosts.Dispose();
}

[CollectionDefinition("server")]
public class ServerCollection : ICollectionFixture<TestServer> { }

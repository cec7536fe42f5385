// Small working replacement of the IMS server (not to be had here): self-hosts over net.tcp on
// localhost the thin data service, with its data loaded from an XML file and kept in memory, and
// the EntryPoint licence service, which refuses every licence.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Serialization;
using Entities;
using Entities.Admin;
using Entities.Policies;
using Proxies;
using Proxies.EntryPointServiceProxy;

namespace IMSServer
{
    public class Policy
    {
        public Guid UID { get; set; }
        public string PolicyNumber { get; set; }
        public string InsuredName { get; set; }
        public Guid ProducerUID { get; set; }
        public Guid AgencyUID { get; set; }
        /// <summary>Days from the day the data is loaded to the expiration date.</summary>
        public int ExpiresInDays { get; set; }
        public bool? IsQuoted { get; set; }
        public bool Cancelled { get; set; }
        [XmlIgnore] public DateTime ExpirationDate => DateTime.Today.AddDays(ExpiresInDays);
    }

    public class ServerData
    {
        public string Version { get; set; }
        public List<User> Users { get; set; } = new List<User>();
        public List<UserAuthentication> Authentications { get; set; } = new List<UserAuthentication>();
        public List<IntegrationAccount> IntegrationAccounts { get; set; } = new List<IntegrationAccount>();
        public List<EmailHostsView> EmailHosts { get; set; } = new List<EmailHostsView>();
        public List<RaterView> Raters { get; set; } = new List<RaterView>();
        public List<Policy> Policies { get; set; } = new List<Policy>();
        public List<Partner> Partners { get; set; } = new List<Partner>();
        public List<PolicyAlert> Alerts { get; set; } = new List<PolicyAlert>();
        public List<Claim> Claims { get; set; } = new List<Claim>();

        public static ServerData Load(string path)
        {
            using (var file = File.OpenRead(path))
                return (ServerData)new XmlSerializer(typeof(ServerData)).Deserialize(file);
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single, UseSynchronizationContext = false)]
    public class ThinDataService : IThinDataService
    {
        private readonly ServerData _data;
        private readonly Random _random = new Random();
        public ThinDataService(ServerData data) { _data = data; }

        public string GetServiceVersion() => _data.Version;

        /// <summary>Null unless the password is the user's. Authenticate is true while the user has not proved a login from this IP; a code for that is made and sent (written to the console).</summary>
        public UserAuthentication LoginWithAuthenticationCheck(string login, string password, string ip)
        {
            User user = _data.Users.FirstOrDefault(u => string.Equals(u.Login, login, StringComparison.OrdinalIgnoreCase));
            if (user == null || user.Password != password) return null;
            UserAuthentication known = _data.Authentications.FirstOrDefault(a => a.UserUID == user.UID && a.IP == ip && !a.Authenticate);
            if (known != null) return known;
            var pending = new UserAuthentication { UID = Guid.NewGuid(), UserUID = user.UID, IP = ip, Authenticate = true, Code = _random.Next(100000, 1000000).ToString() };
            _data.Authentications.Add(pending);
            Console.WriteLine("Authentication code for {0} from {1}: {2}", user.Login, ip, pending.Code);
            return pending;
        }

        public void UpdateUserAuthentication(Guid uid) => _data.Authentications.First(a => a.UID == uid).Authenticate = false;

        public void DeleteUserAuthentications(Guid userUID) => _data.Authentications.RemoveAll(a => a.UserUID == userUID);

        public User GetUser(Guid userUID)
        {
            User user = _data.Users.FirstOrDefault(u => u.UID == userUID);
            if (user == null) return null;
            IntegrationAccount Account(string code) => _data.IntegrationAccounts.FirstOrDefault(a => a.UserUID == userUID && a.IntegrationCode == code);
            user.GmailEmailAccount = Account("GMAIL_IMS_EMAIL");
            user.MicrosoftEmailAccount = Account("MSFT_IMS_EMAIL");
            user.GmailTextAccount = Account("GMAIL_IMS_TEXT");
            user.MicrosoftTextAccount = Account("MSFT_IMS_TEXT");
            return user;
        }

        /// <summary>Adds the account, or with existing replaces the user's account of that code.</summary>
        public void SaveIntegrationAccount(IntegrationAccount account, bool existing)
        {
            if (existing) _data.IntegrationAccounts.RemoveAll(a => a.UserUID == account.UserUID && a.IntegrationCode == account.IntegrationCode);
            _data.IntegrationAccounts.Add(account);
        }

        public List<EmailHostsView> GetEmailHosts() => _data.EmailHosts;

        public List<RaterView> GetRaters() => _data.Raters;

        /// <summary>The producer's policies expiring from today to the given days out; activeOnly leaves out cancelled ones.</summary>
        public List<ExDatesView> GetExDateViewsByProducer(Guid producerUID, bool activeOnly, int days) =>
            _data.Policies.Where(p => p.ProducerUID == producerUID && (!activeOnly || !p.Cancelled) && p.ExpiresInDays >= 0 && p.ExpiresInDays <= days)
                .Select(p => new ExDatesView { PolicyUID = p.UID, PolicyNumber = p.PolicyNumber, InsuredName = p.InsuredName, ExpirationDate = p.ExpirationDate, IsQuoted = p.IsQuoted })
                .ToList();

        /// <summary>Active policies of the agencies that expire from fromDays to toDays out.</summary>
        public List<PoliciesView> GetUpcomingRenewals(int fromDays, int toDays, List<Guid> agencies) =>
            Views(_data.Policies.Where(p => !p.Cancelled && agencies.Contains(p.AgencyUID) && p.ExpiresInDays >= fromDays && p.ExpiresInDays <= toDays));

        public List<PoliciesView> GetPolicies() => Views(_data.Policies.Where(p => !p.Cancelled));

        private static List<PoliciesView> Views(IEnumerable<Policy> policies) =>
            policies.Select(p => new PoliciesView { UID = p.UID, PolicyNumber = p.PolicyNumber, InsuredName = p.InsuredName, AgencyUID = p.AgencyUID, ExpirationDate = p.ExpirationDate }).ToList();

        public List<Partner> GetPartners() => _data.Partners;

        /// <summary>The alerts not yet linked to a policy; for an empty parent all of them, else the parent's.</summary>
        public List<PolicyAlert> GetPolicyAlerts(Guid parentUID) =>
            _data.Alerts.Where(a => a.PolicyUID == null && (parentUID == Guid.Empty || a.ParentUID == parentUID)).ToList();

        public PolicyAlert GetPolicyAlert(Guid alertUID) => _data.Alerts.FirstOrDefault(a => a.UID == alertUID);

        public void LinkAlertToPolicy(Guid alertUID, Guid policyUID, string linkCode)
        {
            PolicyAlert alert = _data.Alerts.First(a => a.UID == alertUID);
            alert.PolicyUID = policyUID;
            alert.LinkCode = linkCode;
        }

        /// <summary>Assigns the claim to the user (an empty user leaves it as it is) and returns it.</summary>
        public Claim AssignClaim(Guid claimUID, Guid userUID, bool notify)
        {
            Claim claim = _data.Claims.FirstOrDefault(c => c.UID == claimUID);
            if (claim != null && userUID != Guid.Empty) claim.AssignedUserUID = userUID;
            return claim;
        }
    }

    /// <summary>Stand-in for the EntryPoint licence service: it refuses every licence.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false)]
    public class EntryPointService : IEntryPointService
    {
        public EntryPointEntities.License GetLicenseInfo(string supportKey) => null;
        public void UpdateUser(string supportKey, Guid userUID, string email, string version) { }
    }

    public static class ServerHost
    {
        /// <summary>Opens both services on localhost; disposing the result closes them.</summary>
        public static IDisposable Start(ServerData data, int thinPort, int entryPointPort)
        {
            var binding = new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = 64 * 1024 * 1024 };
            var thin = new ServiceHost(new ThinDataService(data));
            thin.AddServiceEndpoint(typeof(IThinDataService), binding, "net.tcp://localhost:" + thinPort + "/ThinDataService");
            var entryPoint = new ServiceHost(new EntryPointService());
            entryPoint.AddServiceEndpoint(typeof(IEntryPointService), binding, "net.tcp://localhost:" + entryPointPort + "/EntryPointService");
            // Mono's net.tcp listener may drop a connection accepted while an earlier session closes: take one session at a time.
            foreach (ServiceHost host in new[] { thin, entryPoint })
                host.Description.Behaviors.Add(new System.ServiceModel.Description.ServiceThrottlingBehavior { MaxConcurrentSessions = 1 });
            thin.Open();
            entryPoint.Open();
            return new Hosts { All = new[] { thin, entryPoint } };
        }

        private class Hosts : IDisposable
        {
            public ServiceHost[] All;
            public void Dispose() { foreach (ServiceHost host in All) host.Abort(); }
        }
    }

    public static class Program
    {
        /// <summary>IMSServer.exe data.xml [thinPort] [entryPointPort]</summary>
        public static void Main(string[] args)
        {
            ServerData data = ServerData.Load(args.Length > 0 ? args[0] : "sample-data.xml");
            int thinPort = args.Length > 1 ? int.Parse(args[1]) : 8523;
            int entryPointPort = args.Length > 2 ? int.Parse(args[2]) : 8530;
            using (ServerHost.Start(data, thinPort, entryPointPort))
            {
                Console.WriteLine("IMS server stand-in on net.tcp://localhost:{0}, EntryPoint on {1}. Press Enter to stop.", thinPort, entryPointPort);
                if (Console.ReadLine() == null) System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.ServiceModel;
using Entities;
using Entities.Admin;
using Entities.Policies;

namespace Proxies
{
    /// <summary>
    /// Shared with the service, so operation names and signatures must match the server's or calls
    /// fail.
    /// </summary>
    [ServiceContract]
    public interface IThinDataService
    {
        [OperationContract] string GetServiceVersion();
        [OperationContract] UserAuthentication LoginWithAuthenticationCheck(string login, string password, string ip);
        [OperationContract] void UpdateUserAuthentication(Guid uid);
        [OperationContract] void DeleteUserAuthentications(Guid userUID);
        [OperationContract] User GetUser(Guid userUID);
        [OperationContract] void SaveIntegrationAccount(IntegrationAccount account, bool existing);
        [OperationContract] List<EmailHostsView> GetEmailHosts();
        [OperationContract] List<RaterView> GetRaters();
        [OperationContract] List<ExDatesView> GetExDateViewsByProducer(Guid producerUID, bool activeOnly, int days);
        [OperationContract] List<PoliciesView> GetUpcomingRenewals(int fromDays, int toDays, List<Guid> agencies);
        [OperationContract] List<PoliciesView> GetPolicies();
        [OperationContract] List<Partner> GetPartners();
        [OperationContract] List<PolicyAlert> GetPolicyAlerts(Guid parentUID);
        [OperationContract] PolicyAlert GetPolicyAlert(Guid alertUID);
        [OperationContract] void LinkAlertToPolicy(Guid alertUID, Guid policyUID, string linkCode);
        [OperationContract] Claim AssignClaim(Guid claimUID, Guid userUID, bool notify);
    }

    /// <summary>
    /// Each read of ThinDataServiceProxy makes a new client, but that client holds no channel, so
    /// keeping one costs nothing.
    /// </summary>
    public static class ProxyManager
    {
        /// <summary>The thin data service at the client endpoint NetTcpBinding_IThinDataService of the exe's config.</summary>
        public static IThinDataService ThinDataServiceProxy => new ThinDataServiceClient();

        /// <summary>Opens a channel for each call and closes it after.</summary>
        private class ThinDataServiceClient : IThinDataService
        {
            /// <summary>
            /// Every operation pays for a new factory and channel, and no channel outlives one
            /// call, so a faulted channel cannot affect the next.
            /// </summary>
            private static T Call<T>(Func<IThinDataService, T> call)
            {
                var factory = new ChannelFactory<IThinDataService>("NetTcpBinding_IThinDataService");
                try
                {
                    IThinDataService channel = factory.CreateChannel();
                    // If the call throws, Close is skipped and the Abort in finally tears down the
                    // factory and the channel it made.
                    T result = call(channel);
                    ((ICommunicationObject)channel).Close();
                    // Returned only after Close succeeds, so a failed Close surfaces as an
                    // exception even though the operation ran.
                    return result;
                }
                finally { factory.Abort(); }
            }

            /// <summary>
            /// Void operations reuse the generic path, and the 0 is a placeholder result that is
            /// thrown away.
            /// </summary>
            private static void Call(Action<IThinDataService> call) => Call(c => { call(c); return 0; });

            public string GetServiceVersion() => Call(c => c.GetServiceVersion());
            public UserAuthentication LoginWithAuthenticationCheck(string login, string password, string ip) => Call(c => c.LoginWithAuthenticationCheck(login, password, ip));
            public void UpdateUserAuthentication(Guid uid) => Call(c => c.UpdateUserAuthentication(uid));
            public void DeleteUserAuthentications(Guid userUID) => Call(c => c.DeleteUserAuthentications(userUID));
            public User GetUser(Guid userUID) => Call(c => c.GetUser(userUID));
            public void SaveIntegrationAccount(IntegrationAccount account, bool existing) => Call(c => c.SaveIntegrationAccount(account, existing));
            public List<EmailHostsView> GetEmailHosts() => Call(c => c.GetEmailHosts());
            public List<RaterView> GetRaters() => Call(c => c.GetRaters());
            public List<ExDatesView> GetExDateViewsByProducer(Guid producerUID, bool activeOnly, int days) => Call(c => c.GetExDateViewsByProducer(producerUID, activeOnly, days));
            public List<PoliciesView> GetUpcomingRenewals(int fromDays, int toDays, List<Guid> agencies) => Call(c => c.GetUpcomingRenewals(fromDays, toDays, agencies));
            public List<PoliciesView> GetPolicies() => Call(c => c.GetPolicies());
            public List<Partner> GetPartners() => Call(c => c.GetPartners());
            public List<PolicyAlert> GetPolicyAlerts(Guid parentUID) => Call(c => c.GetPolicyAlerts(parentUID));
            public PolicyAlert GetPolicyAlert(Guid alertUID) => Call(c => c.GetPolicyAlert(alertUID));
            public void LinkAlertToPolicy(Guid alertUID, Guid policyUID, string linkCode) => Call(c => c.LinkAlertToPolicy(alertUID, policyUID, linkCode));
            public Claim AssignClaim(Guid claimUID, Guid userUID, bool notify) => Call(c => c.AssignClaim(claimUID, userUID, notify));
        }
    }
}

namespace Proxies.EntryPointServiceProxy
{
    [ServiceContract]
    public interface IEntryPointService
    {
        [OperationContract] EntryPointEntities.License GetLicenseInfo(string supportKey);
        [OperationContract] void UpdateUser(string supportKey, Guid userUID, string email, string version);
    }

    /// <summary>
    /// With no constructor arguments, ClientBase reads the single config endpoint for
    /// IEntryPointService and throws if there are none or several. The caller owns the instance and
    /// must close it.
    /// </summary>
    public class EntryPointServiceClient : ClientBase<IEntryPointService>, IEntryPointService
    {
        /// <summary>
        /// Channel is created on first use and then shared by both methods of this instance.
        /// </summary>
        public EntryPointEntities.License GetLicenseInfo(string supportKey) => Channel.GetLicenseInfo(supportKey);
        public void UpdateUser(string supportKey, Guid userUID, string email, string version) => Channel.UpdateUser(supportKey, userUID, email, version);
    }
}

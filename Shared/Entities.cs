using System;
using System.Collections.Generic;

namespace Entities
{
    /// <summary>
    /// Data contract returned by GetUser for a given UID.
    /// </summary>
    public class User
    {
        public Guid UID { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public Guid? DefaultProducerUID { get; set; }
        /// <summary>
        /// A User made with new starts with an empty list rather than null.
        /// </summary>
        public List<Guid> Agencies { get; set; } = new List<Guid>();
        public byte[] Picture { get; set; }
        public byte[] Signature { get; set; }
        public bool UseOutlookProfile { get; set; }
        public Guid? EmailHostUID { get; set; }
        public string ReturnEmail { get; set; }
        public string EmailLogin { get; set; }
        public string EmailPassword { get; set; }
        public Guid? TextHostUID { get; set; }
        public string TextReturnEmail { get; set; }
        public string TextLogin { get; set; }
        public string TextPassword { get; set; }
        /// <summary>
        /// Each of these four accounts may be null; none is created along with the User.
        /// </summary>
        public IntegrationAccount GmailEmailAccount { get; set; }
        public IntegrationAccount MicrosoftEmailAccount { get; set; }
        public IntegrationAccount GmailTextAccount { get; set; }
        public IntegrationAccount MicrosoftTextAccount { get; set; }
    }

    public class UsersView { }

    /// <summary>
    /// Saved through SaveIntegrationAccount, which also takes a flag for whether the account
    /// already exists.
    /// </summary>
    public class IntegrationAccount
    {
        public Guid UserUID { get; set; }
        public string IntegrationCode { get; set; }
        public string AccountId { get; set; }
        public string ApiKey { get; set; }
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
    }

    public class EmailHostsView
    {
        public Guid UID { get; set; }
        public string Name { get; set; }
        public string SmtpServer { get; set; }
        public int Port { get; set; }
    }

    public class RaterView
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Agreement { get; set; }
    }

    public class Claim
    {
        public Guid UID { get; set; }
        public string Description { get; set; }
        public Guid? AssignedUserUID { get; set; }
    }

    public class Partner
    {
        public Guid UID { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
    }

    public class PolicyAlert
    {
        public Guid UID { get; set; }
        public Guid ParentUID { get; set; }
        public string Group { get; set; }
        public string Description { get; set; }
        public Guid? PolicyUID { get; set; }
        /// <summary>
        /// LinkAlertToPolicy takes the same pair of policy UID and link code for an alert.
        /// </summary>
        public string LinkCode { get; set; }
    }
}

namespace Entities.Policies
{
    public class ExDatesView
    {
        public Guid PolicyUID { get; set; }
        public string PolicyNumber { get; set; }
        public string InsuredName { get; set; }
        /// <summary>
        /// Not nullable, so a new instance holds DateTime.MinValue until a date is set.
        /// </summary>
        public DateTime ExpirationDate { get; set; }
        /// <summary>
        /// Nullable, so readers must handle a third state besides true and false.
        /// </summary>
        public bool? IsQuoted { get; set; }
    }

    public class PoliciesView
    {
        public Guid UID { get; set; }
        public string PolicyNumber { get; set; }
        public string InsuredName { get; set; }
        public Guid AgencyUID { get; set; }
        /// <summary>
        /// Not nullable, so a new instance holds DateTime.MinValue until a date is set.
        /// </summary>
        public DateTime ExpirationDate { get; set; }
    }
}

namespace Entities.Admin
{
    public class UserAuthentication
    {
        public Guid UID { get; set; }
        public Guid UserUID { get; set; }
        /// <summary>
        /// Records are kept per user and IP, since LoginWithAuthenticationCheck takes both.
        /// </summary>
        public string IP { get; set; }
        /// <summary>True while the user has not yet proved a login from this IP.</summary>
        public bool Authenticate { get; set; }
        /// <summary>The code the server made for this authentication and sent to the user.</summary>
        public string Code { get; set; }
    }
}

namespace EntryPointEntities
{
    /// <summary>
    /// Returned by GetLicenseInfo for a given support key.
    /// </summary>
    public class License
    {
        public string ServerName { get; set; }
        public int Port { get; set; }
        public int NumberOfUsers { get; set; }
        public int TextLimit { get; set; }
        public bool OnSupport { get; set; }
        public bool Tester { get; set; }
        public bool Callcenter { get; set; }
        public bool Hosted { get; set; }
    }
}

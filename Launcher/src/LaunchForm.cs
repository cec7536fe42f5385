/*
 * Runs the launcher window. On first display it reads the local license file, asks the entry point
 * service for license data (trying up to three addresses), and writes server endpoints and limits
 * into the config file. It then may check, download and apply an update before it enables the
 * login fields. Every stage reports progress and errors by appending to the read-only rich edit
 * box through UpdateText. GetConnectionInfo sets _licenseInfo, _tester, _epFailDays and the two
 * blocking flags, and the update and login steps read them, so it must run first. A successful
 * login starts IMS.exe with user and license values as arguments and closes the launcher.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using CustomControls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Kjs.AppLife.Update.Controller;
using Proxies.EntryPointServiceProxy;
using SystemShared;

namespace Launcher
{
    public partial class LaunchForm : FMCForm
    {

        /// <summary>
        /// The license file sits beside the launcher executable. Activate copies the chosen file
        /// here, and GetConnectionInfo reads its trimmed text as the support key.
        /// </summary>
        private string _licenseFilePath = (Path.GetDirectoryName(Application.ExecutablePath) + "\\license.xlf");
        private string _imsExePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "IMS.exe");
        /// <summary>
        /// Marker file in the startup folder. If CheckForFailedUpdate finds it, it reports a failed
        /// update and deletes it; closing the form also deletes it.
        /// </summary>
        private string _failFilePath = Application.StartupPath + "\\updatefailed.updx";
        /// <summary>
        /// Set by CheckForUpdate from the update controller, then read by
        /// CompareUpdateToServerVersion. It stays null until an update is found.
        /// </summary>
        private UpdateInformation _currentUpdate = null;
        /// <summary>
        /// Filled only by the GLI branch of CommunicateWithEntryPoint. Null means no license data,
        /// and GetConnectionInfo then decides whether login may still proceed.
        /// </summary>
        private EntryPointEntities.License _licenseInfo = null;

        /// <summary>
        /// Set when the entry point has been unreachable for more than 30 days. LaunchForm_Shown
        /// then leaves login disabled.
        /// </summary>
        private bool _epFailNoLogin;
        /// <summary>
        /// Copied from the license in SetConnections. Only when it is true does CheckForUpdate
        /// offer releases whose custom data contains "test".
        /// </summary>
        private bool _tester;
        /// <summary>
        /// True when the license file is missing or the service returned no license for its key. It
        /// keeps login disabled until Activate supplies a file.
        /// </summary>
        private bool _needLicenseFileToProceed = false;
        /// <summary>
        /// Result of the server login. It stays null for the built-in super user path, and
        /// AuthenticateUser relies on that path never reaching its dereference.
        /// </summary>
        private Entities.Admin.UserAuthentication _loggedInUser;
        /// <summary>
        /// Cache for GetServerVersion. An empty value means the server has not been asked yet.
        /// </summary>
        private string _serverVersion = string.Empty;
        /// <summary>
        /// Days since the last successful entry point contact. It is only set after all attempts
        /// fail (or to 3 on a config read error), and it is reset to 0 on success.
        /// </summary>
        private int _epFailDays = 0;

        public LaunchForm()
        {
            // Blocks the calling thread for five seconds before any control is built.
            Thread.Sleep(5000);
            InitializeComponent();

            // The title shows the entry assembly's version, which may differ from
            // Application.ProductVersion, the value used in the server compatibility check.
            Text = "IMS Launcher v." + Assembly.GetEntryAssembly().GetName().Version;

            // Centering is skipped inside the designer so the design surface is not moved.
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                CustomControlMethods.CenterFormOnScreen(this, Screen.PrimaryScreen);
            }
        }


        #region General

        /// <summary>
        /// Appends one line to the status box. The first message replaces the empty text, so no
        /// leading newline appears. Callers rely on each message showing at once.
        /// </summary>
        private void UpdateText(string text)
        {
            if (updateRichEditControl.Text.Length == 0)
                updateRichEditControl.Text = text;
            else
                updateRichEditControl.Text = updateRichEditControl.Text + Environment.NewLine + text;

            // Moving the caret to the end and scrolling there keeps the newest message in view
            // once the text exceeds the box's 94-pixel height, since the scrollbars are hidden.
            updateRichEditControl.Document.CaretPosition = updateRichEditControl.Document.Range.End;
            updateRichEditControl.ScrollToCaret(updateRichEditControl.Document.Range.End.ToInt());
            // Forces an immediate repaint. Most callers run long blocking work on the UI thread,
            // and without this the messages would only appear after the handler returns.
            Refresh();
        }
        /// <summary>
        /// Shows or hides the login fields and buttons, and always puts focus on the user name box.
        /// Passing false shows the Activate item instead.
        /// </summary>
        private void InitializeLogin(bool enable)
        {
            if (enable)
            {
                // If the launcher does not match the server version, it returns before changing
                // any visibility. The controls keep their previous state, and the compatibility
                // check has already written the reason.
                if (!CompareLauncherVersionToServer()) return;
                UpdateText("You may enter your username and password to log in.");
            }
            usernameTrimEdit.Enabled = enable;
            passwordTrimEdit.Enabled = enable;
            // The button group and separator copy this value, so all three login parts appear and
            // disappear together.
            loginControlGroup.Visibility = (enable) ? LayoutVisibility.Always : LayoutVisibility.Never;
            loginButtonControlGroup.Visibility = loginControlGroup.Visibility;
            loginSeparator.Visibility = loginControlGroup.Visibility;
            activateControlItem.Visibility = (enable) ? LayoutVisibility.Never : LayoutVisibility.Always;
            loginButton.Enabled = enable;
            loginButton.Visible = enable;
            ActiveControl = usernameTrimEdit;
        }
        /// <summary>
        /// Asks the thin data service for its version string once and reuses it. A failure here
        /// propagates to the callers, which report it as the server being down.
        /// </summary>
        private string GetServerVersion()
        {
            if (String.IsNullOrEmpty(_serverVersion)) _serverVersion = Proxies.ProxyManager.ThinDataServiceProxy.GetServiceVersion();
            return _serverVersion;
        }
        private bool IsLauncherVersionCompatibleWithServer(int majorVersion, int minorVersion, int buildVersion)
        {

            try
            {
                // A part of -1 (for example Version.Build when the product version has only two
                // parts) returns false without writing any message.
                if (majorVersion > -1 && minorVersion > -1 && buildVersion > -1)
                {
                    string serverVersion = GetServerVersion();

                    // Each part is converted with Convert.ToInt16. A server string with fewer than
                    // three parts, non-numeric text or a value above 32767 throws, and the catch
                    // below reports it.
                    if ((Convert.ToInt16(serverVersion.Split('.')[0]) == majorVersion &&
                         Convert.ToInt16(serverVersion.Split('.')[1]) == minorVersion &&
                        Convert.ToInt16(serverVersion.Split('.')[2]) == buildVersion))
                    {
                        UpdateText("This Launcher version is compatible with the server.");
                        return true;
                    }

                    UpdateText(
                        "I\'m sorry, but the IMS server needs to be updated before you can log in to IMS.");
                    UpdateText("Please contact Telnenia support (800-555-0100) for further assistance.");
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                UpdateText("The server is down. Unable to continue.");
                UpdateText(ex.Message);
                UpdateText("Please contact Telnenia support (800-555-0100) for further assistance.");
                return false;
            }

        }
        /// <summary>
        /// Accepts an update only when the server version is at least the update version. For
        /// example, server 5.3.0 accepts update 5.2.20 but rejects 5.3.1, and in that case it
        /// reports a pending server update instead.
        /// </summary>
        private bool IsUpdateVersionCompatibleWithServer(int majorVersion, int minorVersion, int buildVersion)
        {

            try
            {
                if (majorVersion > -1 && minorVersion > -1 && buildVersion > -1)
                {
                    string serverVersion = GetServerVersion();
                    string[] serverParts = serverVersion.Split('.');

                    // Only the first three server parts are compared, so the server's revision
                    // number never affects the result.
                    if (new Version(Convert.ToInt16(serverParts[0]), Convert.ToInt16(serverParts[1]), Convert.ToInt16(serverParts[2])) >=
                        new Version(majorVersion, minorVersion, buildVersion))
                    {
                        UpdateText("This update version is compatible with the server.");
                        return true;
                    }

                    UpdateText("IMS Server has a pending update scheduled for this evening. Once complete IMS will update when you next log in.");
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                UpdateText("The server is down. Unable to continue.");
                UpdateText(ex.Message);
                return false;
            }

        }
        private bool CompareLauncherVersionToServer()
        {
            // Application.ProductVersion must parse as a Version; if it has only two parts, Build
            // is -1 and the check fails.
            var launcherVersion = new Version(Application.ProductVersion);
            return IsLauncherVersionCompatibleWithServer(launcherVersion.Major, launcherVersion.Minor,
                                                         launcherVersion.Build);

        }

        #endregion

        #region Updates

        /// <summary>
        /// Each check writes its own messages and stops the chain on false, so later steps run only
        /// when earlier ones pass. The order matters: support status, earlier failures,
        /// availability, then server compatibility.
        /// </summary>
        private void Update(bool checkLast)
        {
            // checkLast is true on form display and false from the Retry Update button. That lets
            // a retry skip the previous-result check, but the marker file check still applies.
            if (IsOnSupport() &&
                CheckForFailedUpdate(checkLast) &&
                CheckForUpdate() &&
                CompareUpdateToServerVersion())
            {
                PerformUpdate();
            }
        }
        private bool IsOnSupport()
        {
            // OnSupport is written by the GLI branch of CommunicateWithEntryPoint. When it is
            // missing it defaults to "false", so updates stay off until a license has been read.
            if (Convert.ToBoolean(SystemMethods.ReadConfigAppSetting("OnSupport", "false")))
                return true;

            UpdateText("Not on support.");
            UpdateText("Future Updates Disabled.");
            return false;

        }
        private bool CheckForFailedUpdate(bool checkLast)
        {
            // Only the marker file path deletes its trigger here, so the same failure is reported
            // just once.
            if (File.Exists(_failFilePath))
            {
                //This this happen if launcher not run after failed update.
                UpdateText("Update Failed Prior to Launch");
                UpdateText("See update log at " + updateController1.ReadLastUpdateInformation().LogPath);
                UpdateText("Please contact Telnenia support (800-555-0100) for further assistance.");
                File.Delete(_failFilePath);
                return false;
            }

            // A non-success last result blocks updating on startup and reveals the Retry Update
            // button. Retry then calls Update(false), which skips this check.
            if (checkLast && updateController1.ReadLastUpdateInformation() != null &&
                updateController1.ReadLastUpdateInformation().Result != UpdateResult.Success)
            {
                MessageBox.Show("Update Failed. See details on launcher for more information.");
                UpdateText("Update Failed Prior to Launch");
                UpdateText("See update log at " + updateController1.ReadLastUpdateInformation().LogPath);
                UpdateText("Please contact Telnenia support (800-555-0100) for further assistance.");
                updateLayoutControlItem.Visibility = LayoutVisibility.Always;
                return false;
            }

            return true;
        }
        private bool CheckForUpdate()
        {
            try
            {
                UpdateText("Checking for updates.");
                // A true result means the controller found a newer update. Its details are kept in
                // _currentUpdate for the version comparison and the download.
                if (updateController1.CheckForUpdate())
                {
                    _currentUpdate = updateController1.CurrentUpdate;

                    // The case-insensitive "test" marker in custom data hides the release from
                    // non-testers. They see the same message as when no update exists.
                    var isTestRelease = _currentUpdate.CustomData != null && _currentUpdate.CustomData.ToLower().Contains("test");
                    if (isTestRelease && !_tester) { UpdateText("There are no new updates at this time."); return false; }

                    UpdateText(
                        string.Format("Update to version {0} found.",
                                      _currentUpdate.Version.ToString()));
                    return true;
                }
                UpdateText("There are no new updates at this time.");
                return false;
            }
            catch (Exception ex)
            {
                UpdateText("Unable to check for update.");
                UpdateText(ex.Message);
                if (ex.InnerException != null)
                    UpdateText(ex.InnerException.Message);
                return false;
            }
        }
        /// <summary>
        /// Without a found update there is nothing to compare, so the chain stops.
        /// </summary>
        private bool CompareUpdateToServerVersion()
        {
            if (_currentUpdate != null)
                return IsUpdateVersionCompatibleWithServer(_currentUpdate.Version.Major, _currentUpdate.Version.Minor,
                                                           _currentUpdate.Version.Build);
            return false;
        }
        /// <summary>
        /// Installation runs only after the download step reports success.
        /// </summary>
        private void PerformUpdate()
        {
            if (DownloadUpdate())
                InstallUpdate();
        }
        /// <summary>
        /// Returns true when the update was already downloaded or DownloadUpdate returned without
        /// throwing. On an exception it re-enables login so the user can continue on the current
        /// version.
        /// </summary>
        private bool DownloadUpdate()
        {
            bool successful = false;

            UpdateText("Downloading update...");

            try
            {
                if (!updateController1.CurrentUpdate.IsDownloaded)
                {
                    // The handlers are attached just before starting the download, so progress
                    // events reach the bar.
                    updateController1.DownloadUpdateCompleted += DownloadComplete;
                    updateController1.DownloadUpdateProgressChanged += DownloadProgress;
                    // The bar's range is set to 0–100 to match the percentage that
                    // DownloadProgress writes into Position.
                    progressBarControl1.Properties.Minimum = 0;
                    progressBarControl1.Properties.Maximum = 100;
                    updateController1.DownloadUpdate();
                }
                successful = true;
                UpdateText("Download complete.");
            }
            catch (Exception ex)
            {
                UpdateText("Download Failed.");
                UpdateText(ex.Message);
                InitializeLogin(true);
            }
            return successful;
        }
        private void DownloadProgress(object sender, DownloadUpdateProgressChangedEventArgs e)
        {
            progressBarControl1.Position = e.ProgressPercentage;
        }
        private void DownloadComplete(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Applies the downloaded update only if the controller validates it. A validation failure
        /// or an apply exception falls back to enabling login.
        /// </summary>
        private void InstallUpdate()
        {
            if (updateController1.ValidateUpdate())
            {
                try
                {
                    UpdateText("Validation complete.");
                    UpdateText("Beginning update....");

                    // The update's historical summary HTML is passed to ApplyUpdate under the key
                    // "SummaryText" as custom post-update data.
                    var customPostUpdateData = new Hashtable
                                                   {
                                                       {
                                                           "SummaryText",
                                                           updateController1.CurrentUpdate.
                                                           HistoricalSummaryHtml
                                                           }
                                                   };

                    updateController1.
                        ApplyUpdate(
                            ApplyUpdateOptions.None, customPostUpdateData);
                }
                catch (Exception ex)
                {
                    UpdateText("Installation Failed.");
                    UpdateText(ex.Message);
                    MessageBox.Show("Update Failed");
                    InitializeLogin(true);
                }
            }
            else
            {
                UpdateText("There was a problem with the update. It is not valid.");
                InitializeLogin(true);
            }
        }

        #endregion

        #region Ep

        /// <summary>
        /// Contacts the entry point with the support key from the license file and reports the
        /// outcome. It returns _licenseInfo, which is null when no license data could be obtained.
        /// The config section is refreshed on every path so endpoints written by SetConnections
        /// take effect.
        /// </summary>
        private EntryPointEntities.License GetConnectionInfo()
        {
            if (File.Exists(_licenseFilePath))
            {
                // The whole trimmed file content is the support key sent to the service.
                string supportKey = File.ReadAllText(_licenseFilePath).Trim();
                //Tell EntryPoint we're here.
                var proxy = new EntryPointServiceClient();
                // Starts at attempt 1 with the default GLI contract, which is the call that fills
                // _licenseInfo.
                CommunicateWithEntryPoint(proxy, supportKey, 1);
                proxy.Abort();
            }
            else
            {
                // With no file, the method also clears any earlier license, so the null branch
                // below reports the incorrect license messages.
                _licenseInfo = null;
                _needLicenseFileToProceed = true;
                updateRichEditControl.ResetText();
                UpdateText("License file not found:");
                UpdateText("Click the 'Activate' button and browse to the license file provided for you.");
                activateControlItem.Visibility = LayoutVisibility.Always;
            }

            if (_licenseInfo == null)
            {
                UpdateText("Unable to obtain agency information.");
                if (_needLicenseFileToProceed)
                {
                    UpdateText("Incorrect license file.");
                    UpdateText("Please contact Telnenia support (800-555-0100) for further assistance.");
                }
                else if (_epFailDays <= 30)
                    UpdateText("You will proceed without updating the agency information");
                else
                {
                    _epFailNoLogin = true;
                    UpdateText(string.Format("This has been unsuccessful for {0} days.", _epFailDays));
                    UpdateText("You will not be able to login to IMS.");
                    UpdateText("Please contact Telnenia support (800-555-0100) for further assistance.");
                }

            }
            else
            {
                // On success the status box is cleared before the server endpoints are rewritten.
                updateRichEditControl.ResetText();
                UpdateText("Obtaining agency information.");

                SetConnections();
            }

            RefreshConfigFile();
            return _licenseInfo;
        }
        /// <summary>
        /// Calls the service through up to three addresses. Attempt 1 uses the configured endpoint,
        /// attempts 2 and 3 use AlternativeEntrypointAddress1 and 2, and attempt 4 only computes
        /// the failure day count. Any exception except a configuration error moves on to the next
        /// attempt by recursion.
        /// </summary>
        private void CommunicateWithEntryPoint(EntryPointServiceClient proxy, string supportKey, int attempt, string contract = "GLI", Entities.User user = null)
        {

            try
            {
                if (attempt > 3)
                {
                    // A missing LastEPLogin setting defaults to now, giving 0 days, so a machine
                    // that never reached the service is not blocked.
                    var lastLogin = DateTime.Parse(SystemMethods.ReadConfigAppSetting("LastEPLogin", DateTime.Now.ToString()));
                    _epFailDays = (DateTime.Now - lastLogin).Days;
                }
                else
                {
                    if (attempt > 1)
                    {
                        proxy.Abort();
                        proxy = new EntryPointServiceClient();
                        // Attempt 2 reads AlternativeEntrypointAddress1 and attempt 3 reads
                        // AlternativeEntrypointAddress2. An empty or invalid address throws, and
                        // the catch moves on to the next attempt.
                        string newEpAddress = SystemMethods.ReadConfigAppSetting(string.Format("AlternativeEntrypointAddress{0}", attempt - 1), string.Empty);
                        // The replacement address keeps the original endpoint's identity and
                        // headers, so only the location changes.
                        proxy.Endpoint.Address = new EndpointAddress(new Uri(newEpAddress), proxy.Endpoint.Address.Identity, proxy.Endpoint.Address.Headers);
                        proxy.Open();
                    }

                    switch (contract)
                    {
                        case "UU":
                            // Sends the user's UID, return email and this assembly's version for
                            // the given support key.
                            proxy.UpdateUser(supportKey, user.UID, user.ReturnEmail, Assembly.GetExecutingAssembly().GetName().Version.ToString());
                            break;
                        case "GLI":
                            // A null reply still counts as contact with the service, so the stamp
                            // and defaults below are written anyway.
                            _licenseInfo = proxy.GetLicenseInfo(supportKey);
                            if (_licenseInfo == null)
                                _needLicenseFileToProceed = true;
                            _epFailDays = 0;
                            SystemMethods.WriteConfigAppSetting("LastEPLogin", DateTime.Now.ToString());
                            // The defaults are written when there is no license (1 user, text
                            // limit 50, not on support). Login and IsOnSupport read these settings
                            // later.
                            SystemMethods.WriteConfigAppSetting("UserCount",
                                                                _licenseInfo != null
                                                                    ? _licenseInfo.NumberOfUsers.ToString()
                                                                    : "1");
                            SystemMethods.WriteConfigAppSetting("TextLimit",
                                                                _licenseInfo != null
                                                                    ? _licenseInfo.TextLimit.ToString()
                                                                    : "50");
                            SystemMethods.WriteConfigAppSetting("OnSupport",
                                                                _licenseInfo != null
                                                                    ? _licenseInfo.OnSupport.ToString()
                                                                    : "false");
                            break;
                    }

                    proxy.Abort();
                }
            }
            catch (ConfigurationErrorsException)
            {
                // A config read failure sets the day count to 3, which is within the 30-day
                // allowance, so login can still proceed without license data.
                _licenseInfo = null;
                UpdateText("Unable to read config file encryption.");
                _epFailDays = 3;
            }
            catch (Exception)
            {

                // The incremented attempt bounds the retries: after attempt 3 fails, attempt 4
                // only computes the day count.
                CommunicateWithEntryPoint(proxy, supportKey, ++attempt, contract, user);
            }
        }
        /// <summary>
        /// Points all four service bindings at the licensed server on consecutive ports. For
        /// example, Port 9000 gives thin 9000, thick 9001, reporting 9002 and message 9003.
        /// </summary>
        private void SetConnections()
        {
            //Update config file with new ip and port
            UpdateText("Updating local data");
            SystemMethods.WriteWCFConfigSetting("NetTcpBinding_IThinDataService", _licenseInfo.ServerName, _licenseInfo.Port);
            SystemMethods.WriteWCFConfigSetting("NetTcpBinding_IThickDataService", _licenseInfo.ServerName, _licenseInfo.Port + 1);
            SystemMethods.WriteWCFConfigSetting("NetTcpBinding_IReportingService", _licenseInfo.ServerName, _licenseInfo.Port + 2);
            SystemMethods.WriteWCFConfigSetting("NetTcpBinding_IMessageService", _licenseInfo.ServerName, _licenseInfo.Port + 3);
            // The tester flag is taken from the license here, before CheckForUpdate reads it.
            _tester = _licenseInfo.Tester;
            // A valid license makes the Activate button unnecessary.
            activateControlItem.Visibility = LayoutVisibility.Never;
        }
        /// <summary>
        /// Makes the client endpoint section be re-read from the mapped config file, so proxies
        /// created afterwards use the addresses SetConnections wrote.
        /// </summary>
        private void RefreshConfigFile()
        {
            var fileMap = new ExeConfigurationFileMap { ExeConfigFilename = SystemGlobals.ConfigFileName };
            // The opened configuration object is not kept.
            ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
            ConfigurationManager.RefreshSection("system.serviceModel/client");
        }

        #endregion

        #region Login

        /// <summary>
        /// Validates the fields, resolves a user UID through the server login, and runs the extra
        /// authentication step when the user requires it. It then starts IMS.exe and closes the
        /// launcher. Blank fields and failed logins leave the form open.
        /// </summary>
        private void Login()
        {
            if (string.IsNullOrWhiteSpace(usernameTrimEdit.Text))
            {
                MessageBox.Show("Please enter a valid login.");
            }
            else if (string.IsNullOrWhiteSpace(passwordTrimEdit.Text))
            {
                MessageBox.Show("Please enter a valid password.");
            }
            else
            {

                Guid? userUID = null;
                if (usernameTrimEdit.Text == "support" && passwordTrimEdit.Text == "<SUPPORT_PASSWORD>")
                    userUID = SystemGlobals.SuperUserUID;
                else
                {
                    // The server login receives the address from GetIP. A null result means the
                    // credentials did not verify.
                    _loggedInUser = Proxies.ProxyManager.ThinDataServiceProxy.LoginWithAuthenticationCheck(usernameTrimEdit.Text, passwordTrimEdit.Text, GetIP());
                    if (_loggedInUser != null)
                        userUID = _loggedInUser.UserUID;
                }

                if (userUID != null)
                {
                    // Only non-super users go through AuthenticateUser, so _loggedInUser is never
                    // null when that method dereferences it.
                    if (userUID != SystemGlobals.SuperUserUID)
                    {
                        if (!AuthenticateUser((Guid)userUID))
                        {
                            UpdateText("Failed to authenticate. Please try again.");
                            return;
                        }
                    }
                    else
                    {
                        UpdateText("Super User. No authentication Needed");
                    }

                    // These values come from the last GLI contact, with the same defaults written
                    // there when no license was returned.
                    int userCount = Convert.ToInt32(SystemMethods.ReadConfigAppSetting("UserCount", "1"));
                    int textLimit = Convert.ToInt32(SystemMethods.ReadConfigAppSetting("TextLimit", "50"));

                    // The five arguments are space-separated: UID, user count, call-center flag,
                    // text limit and hosted flag. For example, 10 users, no call center, limit 50
                    // and hosted gives "<uid> 10 False 50 True". The flags are false when there is
                    // no license.
                    var process = new Process
                    {
                        StartInfo =
                            {
                                FileName = _imsExePath,
                                UseShellExecute = true,
                                Arguments = string.Format("{0} {1} {2} {3} {4}",
                                userUID,
                                userCount,
                                (_licenseInfo != null && _licenseInfo.Callcenter),
                                textLimit, (_licenseInfo != null && _licenseInfo.Hosted))
                            }
                    };

                    process.Start();

                    // Closing also runs LaunchForm_FormClosed, which saves the bypass setting.
                    Close();

                }
                else
                {
                    ActiveControl = usernameTrimEdit;
                    MessageBox.Show("Your username and password did not verify. Please try again.", "Login Failure",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
        /// <summary>
        /// Returns true at once when the user does not require authentication. Otherwise it shows
        /// the authentication dialog modally and, on OK, reports the completed authentication to
        /// the server. Any other dialog result returns false.
        /// </summary>
        private bool AuthenticateUser(Guid userUID)
        {
            if (userUID == SystemGlobals.SuperUserUID || !_loggedInUser.Authenticate)
                return true;

            using (var authenticationForm = new AuthenticationForm(_loggedInUser, usernameTrimEdit.Text))
            {
                authenticationForm.SetUpForm();
                if (authenticationForm.ShowDialog() == DialogResult.OK)
                {
                    Proxies.ProxyManager.ThinDataServiceProxy.UpdateUserAuthentication(_loggedInUser.UID);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the last entry of the local host's address list as text. The order of that list
        /// decides which address the server receives.
        /// </summary>
        private static string GetIP()
        {
            string strHostName = Dns.GetHostName();
            IPHostEntry ipEntry = Dns.GetHostEntry(strHostName);
            //Get IP
            return ipEntry.AddressList[ipEntry.AddressList.Length - 1].ToString();
        }
        #endregion

        #region SendTo shortcut
        /// <summary>
        /// Registers a "Send to IMS" context-menu entry for seven image and PDF extensions. Each
        /// entry runs XanDirect.exe from the startup folder with the selected file path in quotes.
        /// </summary>
        private void CreateSendToShortCut()
        {
            string fileName = "XanDirect.exe";
            var fullPath = Application.StartupPath + "\\";

            SystemMethods.AddContextMenuItem(".jpg", "XanDirect", "Send to IMS", fullPath + fileName + " \"%1\"");
            SystemMethods.AddContextMenuItem(".pdf", "XanDirect", "Send to IMS", fullPath + fileName + " \"%1\"");
            SystemMethods.AddContextMenuItem(".bmp", "XanDirect", "Send to IMS", fullPath + fileName + " \"%1\"");
            SystemMethods.AddContextMenuItem(".png", "XanDirect", "Send to IMS", fullPath + fileName + " \"%1\"");
            SystemMethods.AddContextMenuItem(".jpeg", "XanDirect", "Send to IMS", fullPath + fileName + " \"%1\"");
            SystemMethods.AddContextMenuItem(".tif", "XanDirect", "Send to IMS", fullPath + fileName + " \"%1\"");
            SystemMethods.AddContextMenuItem(".tiff", "XanDirect", "Send to IMS", fullPath + fileName + " \"%1\"");
        }
        #endregion

        #region Events

        private void loginButton_Click(object sender, EventArgs e)
        {
            Login();
        }
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LaunchForm_Shown(object sender, EventArgs e)
        {

            // Restores the user's last bypass choice, which FormClosed saves back to the config.
            bypassUpdateCustomCheckEdit.Checked =
                Boolean.Parse(SystemMethods.ReadConfigAppSetting("BypassUpdate", "false"));

            UpdateText("Connecting to entry point service.");

            // A license allows the update step and then login. InitializeLogin still refuses if
            // the launcher and server versions differ.
            if (GetConnectionInfo() != null)
            {
                if (!bypassUpdateCustomCheckEdit.Checked)
                    Update(true);
                else
                    UpdateText("Bypassing Update");

                InitializeLogin(true);
            }
            else if (!_epFailNoLogin && !_needLicenseFileToProceed)
            {
                InitializeLogin(true);
            }


        }
        private void activateSimpleButton_Click(object sender, EventArgs e)
        {

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Overwrites any existing license file with the selected one before re-reading it.
                File.Copy(openFileDialog.FileName, _licenseFilePath, true);
                _needLicenseFileToProceed = false;
                GetConnectionInfo();
            }
        }
        private void LaunchForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the bypass choice so the next start restores it.
            SystemMethods.WriteConfigAppSetting("BypassUpdate", bypassUpdateCustomCheckEdit.Checked.ToString());

            //Remove update file if it exists.
            if (File.Exists(_failFilePath)) File.Delete(_failFilePath);
        }
        private void passwordTrimEdit_KeyUp(object sender, KeyEventArgs e)
        {

        }
        private void usernameTrimEdit_Enter(object sender, EventArgs e)
        {
            usernameTrimEdit.SelectAll();
        }
        private void usernameTrimEdit_Leave(object sender, EventArgs e)
        {
            usernameTrimEdit.DeselectAll();
        }
        private void passwordTrimEdit_Enter(object sender, EventArgs e)
        {
            passwordTrimEdit.SelectAll();
        }
        private void passwordTrimEdit_Leave(object sender, EventArgs e)
        {
            passwordTrimEdit.DeselectAll();
        }

        private void passwordTrimEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the password box submits the login, just like the Log In button.
            if (e.KeyChar == '\r')
                Login();
        }
        /// <summary>
        /// Re-registers the program's DLLs and recreates the context-menu entries. The wait cursor
        /// stays while this blocks.
        /// </summary>
        private void repairCustomSimpleButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SystemMethods.RegisterDLLs("All");
            CreateSendToShortCut();
            Cursor = Cursors.Default;

        }
        /// <summary>
        /// The button is disabled for the whole blocking run. Login is hidden during the update and
        /// then re-enabled, which repeats the launcher and server version check.
        /// </summary>
        private void updateCustomSimpleButton_Click(object sender, EventArgs e)
        {
            updateCustomSimpleButton.Enabled = false;
            InitializeLogin(false);
            Update(false);
            InitializeLogin(true);
            updateCustomSimpleButton.Enabled = true;
        }


        #endregion



        protected override void Dispose(bool disposing)
        {
            // The file dialog was created without the components container, so it must be disposed
            // here separately.
            openFileDialog.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Entities;
using Proxies;

namespace AdminLib.Users.Controls
{
    public partial class UserEditControl
    {
        public UserEditControl()
        {
            InitializeComponent();
        }

        /// <summary>The User edited. The host and rater lists are loaded from the server before it is bound.</summary>
        public override object DataSource
        {
            get => userBindingSource.DataSource as User;
            set
            {
                if (emailHostLookUpEdit.Properties.DataSource == null)
                {
                    var hosts = ProxyManager.ThinDataServiceProxy.GetEmailHosts();
                    emailHostLookUpEdit.Properties.DataSource = hosts;
                    // A list of its own, so that picking a host in one box does not move the other.
                    textHostLookUpEdit.Properties.DataSource = hosts.ToList();
                    xanaRateCustomLookUpEdit.Properties.DataSource = ProxyManager.ThinDataServiceProxy.GetRaters();
                }
                userBindingSource.DataSource = value;
                userPictureEdit.EditValue = ((User)value).Picture;
                sigPictureEdit.EditValue = ((User)value).Signature;
                outlookComboBoxEdit.SelectedIndex = ((User)value).UseOutlookProfile ? 1 : 0;
            }
        }

        /// <summary>Shows the sign-in window modally over this control.</summary>
        private void ShowAuthenticationForm(Form form)
        {
            form.ShowDialog(this);
        }

        /// <summary>Sends a test message from the address to itself through the host's SMTP server, and reports how it went.</summary>
        private void VerifyEmailSettings(EmailHostsView host, string email, string login, string password)
        {
            if (host == null)
            {
                MessageBox.Show(this, "Please choose an email host.", "Verify Settings");
                return;
            }
            try
            {
                using (var client = new SmtpClient(host.SmtpServer, host.Port) { Credentials = new NetworkCredential(login, password), Timeout = 10000 })
                    client.Send(email, email, "IMS settings test", "This message verifies the settings of " + login + " on " + host.Name + ".");
                MessageBox.Show(this, "The test message was sent through " + host.Name + ".", "Verify Settings");
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Unable to send through " + host.Name + ": " + ex.Message, "Verify Settings");
            }
        }

        /// <summary>Lets the user pick an image file for the picture; its bytes, or the current ones when none is picked.</summary>
        private byte[] PickImage(PictureEdit pictureEdit, byte[] current)
        {
            using (var dialog = new OpenFileDialog { Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return current;
                byte[] image = File.ReadAllBytes(dialog.FileName);
                pictureEdit.EditValue = image;
                return image;
            }
        }

        private void userPictureEdit_Click(object sender, EventArgs e)
        {
            User user = DataSource as User;
            user.Picture = PickImage(userPictureEdit, user.Picture);
        }

        private void sigPictureEdit_Click(object sender, EventArgs e)
        {
            User user = DataSource as User;
            user.Signature = PickImage(sigPictureEdit, user.Signature);
        }

        private void customSimpleButton1_Click(object sender, EventArgs e)
        {
            userPictureEdit.EditValue = null;
            (DataSource as User).Picture = null;
        }

        private void customSimpleButton2_Click(object sender, EventArgs e)
        {
            sigPictureEdit.EditValue = null;
            (DataSource as User).Signature = null;
        }

        private void outlookComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            (DataSource as User).UseOutlookProfile = outlookComboBoxEdit.SelectedIndex == 1;
            emailHostLookUpEdit_EditValueChanged(sender, e);
        }
    }
}

/*
 * Opens a window filled by a UserEditControl. The control is bound to the user fetched from the
 * thin data service, using the GUID given as the first command-line argument.
 */
using System;
using System.Windows.Forms;
using AdminLib.Users.Controls;
using Proxies;

namespace UserEditExample
{
    internal static class Program
    {
        /// <summary>UserEditExample.exe userUID: edits that user, loaded from the server.</summary>
        [STAThread]
        private static void Main(string[] args)
        {
            var form = new Form { Text = "Edit User", ClientSize = new System.Drawing.Size(600, 420) };
            // Without an argument, args[0] throws; a malformed GUID makes Guid.Parse throw.
            form.Controls.Add(new UserEditControl { Dock = DockStyle.Fill, DataSource = ProxyManager.ThinDataServiceProxy.GetUser(Guid.Parse(args[0])) });
            Application.Run(form);
        }
    }
}

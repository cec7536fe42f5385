using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Proxies;

namespace Raters.Forms
{
    /// <summary>Shows the agreement of the rater with the given code, from the server's data.</summary>
    public class XanaRateForm : FMCForm
    {
        public XanaRateForm(string raterCode)
        {
            Entities.RaterView rater = ProxyManager.ThinDataServiceProxy.GetRaters().First(r => r.Code == raterCode);
            Text = rater.Name + " Agreement";
            ClientSize = new Size(480, 320);
            Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Text = rater.Agreement });
        }
    }
}

/*
 * The hosting template: a window named after the account that holds the working window.
 */
using System.Windows.Forms;

namespace Obsalin
{
    public class FrmTemplate : Form
    {
        public readonly Account Account;
        public readonly dynamic FrmMenu;
        public readonly FrmCarsdbCom FrmPlugin;

        /// <summary>
        /// Embeds the working window as a child control: with TopLevel off it can be added to
        /// Controls, and with no border and Dock.Fill it fills a template sized to its client area.
        /// </summary>
        public FrmTemplate(Account account, dynamic frmMenu, FrmCarsdbCom frmPlugin)
        {
            Account = account;
            FrmMenu = frmMenu;
            FrmPlugin = frmPlugin;
            Text = account.Code + " " + account.Id;
            ClientSize = frmPlugin.ClientSize;
            frmPlugin.TopLevel = false;
            frmPlugin.FormBorderStyle = FormBorderStyle.None;
            frmPlugin.Dock = DockStyle.Fill;
            Controls.Add(frmPlugin);
            // An embedded form still needs Show to become visible inside its parent.
            frmPlugin.Show();
        }
    }
}

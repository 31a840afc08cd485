/*
 * Wraps one account's working window and hosting template as a plug-in, forwarding start, stop and
 * counter resets to the working window.
 */
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {

        public readonly Account Account;
        public readonly FrmCarsdbCom FrmPlugin;
        public readonly FrmTemplate FrmTemplate;
        public AppPlugin(Account account, dynamic frmMenu)
        {
            Account = account;
            FrmPlugin = new FrmCarsdbCom(account, frmMenu);
            // Built second because the template is given the working window.
            FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);

        }
        public string Name()
        {
            // The name joins the account's code and id with SERT's result between them.
            return Account.Code  + Module1.SERT("", 271185306) + Account.Id;
        }
        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }
        /// <summary>
        /// Nothing is awaited, so the task is already complete on return.
        /// </summary>
        public async Task Start()
        {
            FrmPlugin.Start();
        }

        /// <summary>
        /// Stopping closes the working window.
        /// </summary>
        public void Stop()
        {
            FrmPlugin.Close();
        }

        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }
    }
}

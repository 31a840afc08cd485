/*
 * The working window of one account: shows its session's state and counters, and opens its settings.
 */
using Sunny.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    public class FrmCarsdbCom : Form
    {
        public readonly Account Account;
        public readonly dynamic FrmMenu;
        public readonly AppSession Session;

        private UILabel LblLastProcess;
        private UILabel LblCount;
        private UISymbolButton BtnOptions;

        public FrmCarsdbCom(Account account, dynamic frmMenu)
        {
            Account = account;
            FrmMenu = frmMenu;
            // Each window makes its own session from the account's code and id with fresh
            // AppSettings, so settings start at their defaults until the dialog changes them.
            Session = new AppSession(account.Code, account.Id, new AppSettings());

            LblLastProcess = new UILabel { Location = new Point(10, 10), Size = new Size(380, 23) };
            LblCount = new UILabel { Location = new Point(10, 40), Size = new Size(380, 23) };
            BtnOptions = new UISymbolButton { Location = new Point(10, 75), Size = new Size(150, 28), Text = BaseConfig<CT>.Current.Options };
            // The dialog edits this window's Session directly; using disposes it once ShowDialog
            // returns, whatever the result.
            BtnOptions.Click += (s, e) => { using (var dialog = new FrmBizooRoSetting(Session)) dialog.ShowDialog(); };
            Controls.AddRange(new Control[] { LblLastProcess, LblCount, BtnOptions });
            ClientSize = new Size(400, 115);
            // Fills the labels at once so they show the session's initial state before any Start.
            ShowSession();
        }

        public void Start()
        {
            // Start only marks the session and refreshes the labels; LastProcess takes local time
            // as text, LastUpdate takes UTC.
            Session.IsProcessing = true;
            Session.LastProcess = "Started " + DateTime.Now;
            Session.LastUpdate = DateTime.UtcNow;
            ShowSession();
        }

        public void ResetCount()
        {
            // After the three counters are zeroed, ShowSession renders 'Insert: 0  Update: 0
            // Ignored: 0'.
            Session.JmlInsert = 0;
            Session.JmlUpdate = 0;
            Session.JmlIgnored = 0;
            ShowSession();
        }

        /// <summary>
        /// Labels change only here, so each method in this class that edits Session calls it
        /// afterwards.
        /// </summary>
        private void ShowSession()
        {
            LblLastProcess.Text = Session.LastProcess;
            LblCount.Text = $"Insert: {Session.JmlInsert}  Update: {Session.JmlUpdate}  Ignored: {Session.JmlIgnored}";
        }
    }
}

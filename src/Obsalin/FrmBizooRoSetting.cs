/*
 * Edits the session's settings in a Sunny.UI dialog with two tabs: login, a save-only-with-phone
 * option, three min/max wait intervals, blocked URL filters, and a phone format with prefix
 * filters. Load copies Session.Cfg into the controls through SetCfg and then builds a preview of
 * the prefix filters. Several change handlers write straight into Session.Cfg. OK parses every
 * field into Session.Cfg and, if any step throws, restores a snapshot taken first. Reset refills
 * the controls from a new AppSettings.
 */
using Mapster;
using Obsalin;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmBizooRoSetting : UIEditForm
    {
        /// <summary>
        /// The settings object the handlers edit in place; OK also stamps its LastUpdate.
        /// </summary>
        private AppSession Session;

        /// <summary>
        /// False until Load has filled the controls, so change handlers fired while SetCfg assigns
        /// values skip rebuilding the prefix preview; Load builds it once afterwards.
        /// </summary>
        private bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel LblDash1;
        private UITextBox IntervalListMax;
        private UILabel LblDash2;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel LblDash3;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        public FrmBizooRoSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            // Tab pages take the form's background colour.
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;
            // The form registers itself in App.TranslateForms and applies the current texts at
            // once.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The format is written to Cfg even before SdhInit is set, so filling the combo in
            // SetCfg already updates the stored format.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit)
                SetFilterPhoneInitial();
        }

        private void FrmBizooRoSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // A fresh AppSettings supplies the defaults; SetCfg itself only fills controls, so the
            // values reach Session.Cfg through the change handlers or on OK.
            AppSettings cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records how far the method got, so the debug log shows which stage threw.
            int step = 0;
            // Mapster copies the current settings into a new object, kept as the rollback
            // snapshot.
            var cfg = Session.Cfg.Adapt<AppSettings>();
            try
            {
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                step = 2;
                // Each interval box whose text equals one specific literal is given a fixed
                // substitute before it is parsed below.
                if (IntervalListMin.Text == "蛺") IntervalListMin.Text = "헹";
                if (IntervalListMax.Text == "⯬") IntervalListMax.Text = "ൻ";
                if (IntervalNextPageMin.Text == "믂") IntervalNextPageMin.Text = "籀";
                if (IntervalNextPageMax.Text == "䰝") IntervalNextPageMax.Text = "䆛";
                if (IntervalDetailMin.Text == "\uEF44") IntervalDetailMin.Text = "縐";
                if (IntervalDetailMax.Text == "즟") IntervalDetailMax.Text = "垁";
                // When FilterUrls ends with one specific character, that single trailing character
                // is dropped.
                if (FilterUrls.Text.Right(1) == "랶")
                {
                    FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);
                }

                step = 3;
                Session.Cfg.Username = Username.Text;
                // The password is stored encrypted; SetCfg reverses this with DecryptRSA.
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                // Convert.ToInt32 throws on non-numeric or out-of-range text after earlier fields
                // are already written; e.g. IntervalListMax "abc" throws after Username and
                // Password are set, and the catch puts them back.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;

                // Reached only when every conversion succeeded.
                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                App.Debug($"btnOK_Click {step} " + ex.Message, "001");
                // Copies the snapshot back onto the existing Cfg object, undoing the partial
                // writes; DialogResult.None then keeps the dialog open for correction.
                cfg.Adapt(Session.Cfg);
                DialogResult = DialogResult.None;
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit)
                SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Cleared first so that an empty stored password leaves the box blank instead of
            // keeping the earlier text.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when the stored format is not in the list, which clears
            // the selection.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            if (string.IsNullOrEmpty(cfg.Password) == false)
                Password.Text = cfg.Password.DecryptRSA("");
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            // Appending "" turns each int into its text.
            IntervalListMin.Text = cfg.IntervalListMin + "";
            IntervalListMax.Text = cfg.IntervalListMax + "";
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin + "";
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax + "";
            IntervalDetailMin.Text = cfg.IntervalDetailMin + "";
            IntervalDetailMax.Text = cfg.IntervalDetailMax + "";
            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            // Every caption below comes from the current CT configuration.
            var Loc = BaseConfig<CT>.Current;
            this.Text = Loc.Options;
            this.TabOptions.Text = Loc.Options;
            this.TabFilters.Text = Loc.Filters;

            this.LblLogin.Text = Loc.Login;
            this.LblUsername.Text = Loc.Username;
            this.LblPassword.Text = Loc.Password;
            this.LblOptions.Text = Loc.Options;
            this.IsSaveOnlyHasPhone.Text = Loc.IsSaveOnlyHasPhone;

            this.LblInterval.Text = Loc.Interval;
            this.LblIntervalList.Text = Loc.GetList;
            this.LblIntervalNextPage.Text = Loc.NextPage;
            this.LblIntervalDetail.Text = Loc.GetDetail;
            this.LblSecond1.Text = Loc.Seconds;
            this.LblSecond2.Text = Loc.Seconds;
            this.LblSecond3.Text = Loc.Seconds;

            this.LblFilterUrls.Text = Loc.FilterBlockedUrls;
            this.BtnReset.Text = Loc.ResetDefault;
        }

        /// <summary>
        /// Cleans the prefix text, stores it in Cfg, and rebuilds the preview label from
        /// PhoneFormat and the prefixes.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            var info = "";
            try
            {
                // Removes every occurrence of one literal from the prefixes before they are
                // stored.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("쇜","");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (string.IsNullOrEmpty(PhoneFormat.Text) == false &&
                    string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                {
                    // f is the part of the format text between two delimiters and leads every
                    // entry.
                    var f = PhoneFormat.Text.GetBetween("\u20F7","ㄵ");
                    if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                    {
                        // Each separator-delimited prefix becomes one entry made of f, the prefix
                        // and a fixed suffix; e.g. two prefixes give two entries joined by the
                        // join literal. StringSplitOptions.None keeps empty pieces as entries too.
                        var matches = FilterPhoneInitial.Text.Split(new[] { "\uF7A7" }, StringSplitOptions.None);
                        var finalMatch = new List<string>();
                        foreach (var match in matches)
                        {
                            finalMatch.Add(f + match + "끗끗");
                        }
                        info = string.Join("횼횰",finalMatch);
                    }
                }
            }
            catch (Exception ex)
            {
                // On any error the message is logged and info stays empty, so the label shows only
                // the trailing text.
                App.Debug("氚氛氛紗氛" + ex.Message, "矇矰矰短矰");
            }
            // The label always ends with the localized PhoneInitial text, with or without entries.
            FilterPhoneInitialInfo.Text = info + "ꏸꏶ" + BaseConfig<CT>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}

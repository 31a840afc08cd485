/*
 * Exercises the settings dialog over an AppSession: opening it from the Options button, the values
 * it shows, OK writing them back, an invalid interval being refused, Reset, and the fields that
 * write through at once. Private controls are read and typed into through PluginTests.Field, and
 * modal steps are driven by a WinForms Timer, whose ticks run on the UI thread while ShowDialog or
 * an error box blocks the test's call.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Sunny.UI;
using Xunit;
using static Obsalin.Tests.PluginTests;

namespace Obsalin.Tests
{
    public class SettingsDialogTests
    {
        /// <summary>
        /// Show is modeless, so the test keeps control and can type into fields before clicking OK.
        /// </summary>
        private static FrmBizooRoSetting Open(AppSession session)
        {
            var dialog = new FrmBizooRoSetting(session);
            dialog.Show();
            return dialog;
        }

        private static string Text(Form dialog, string name) => Field<Control>(dialog, name).Text;

        private static void Type(Form dialog, string name, string text) => Field<Control>(dialog, name).Text = text;

        [Fact]
        public void OptionsOpensTheDialogOverTheSessionAndOkWritesItBack()
        {
            var plugin = new AppPlugin(new Account { Code = "demo", Id = "7" }, new Form());
            var session = plugin.FrmPlugin.Session;
            session.Cfg.Username = "user";
            // The password is kept encrypted, so the test expects the dialog to show it decrypted
            // and OK to store the new one encrypted.
            session.Cfg.Password = "secret".EncryptRSA("");
            session.Cfg.IntervalListMax = 8;
            session.LastUpdate = DateTime.MinValue;
            string[] shown = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Polls until the dialog is visible; the test relies on the dialog being listed in
                // App.TranslateForms.
                var dialog = App.TranslateForms.OfType<FrmBizooRoSetting>().LastOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                shown = new[] { Text(dialog, "Username"), Text(dialog, "Password"), Text(dialog, "IntervalListMax"), dialog.Text };
                Type(dialog, "IntervalListMax", "9");
                Type(dialog, "Password", "changed");
                ((Button)dialog.AcceptButton).PerformClick();
            };
            plugin.PluginForm().Show();
            // The timer must run before the click, because PerformClick does not return until the
            // modal dialog closes.
            timer.Start();
            Field<Button>(plugin.FrmPlugin, "BtnOptions").PerformClick();

            // The caption checked last is the dialog's title, expected to be the shared Options
            // text.
            Assert.Equal(new[] { "user", "secret", "8", BaseConfig<CT>.Current.Options }, shown);
            Assert.Equal(9, session.Cfg.IntervalListMax);
            Assert.NotEqual("changed", session.Cfg.Password);
            Assert.Equal("changed", session.Cfg.Password.DecryptRSA(""));
            Assert.NotEqual(DateTime.MinValue, session.LastUpdate);
            plugin.PluginForm().Dispose();
        }

        [Fact]
        public void ANonNumberIntervalShowsAnErrorAndLeavesTheSettingsAsTheyWere()
        {
            var session = new AppSession("demo", "7", new AppSettings { Username = "user", IntervalListMin = 2, IntervalDetailMax = 6 });
            var dialog = Open(session);
            Type(dialog, "Username", "other");
            Type(dialog, "IntervalListMin", "3");
            // Only IntervalDetailMax is invalid, yet the asserts below expect the valid edits to
            // Username and IntervalListMin not to be written either.
            Type(dialog, "IntervalDetailMax", "x");
            string error = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The error box is taken as the first modal open form, and its caption must equal
                // the dialog's.
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box == null) return;
                timer.Stop();
                error = box.Text;
                box.Close();
            };
            timer.Start();
            ((Button)dialog.AcceptButton).PerformClick();
            timer.Stop();
            Assert.Equal(dialog.Text, error);
            Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(new object[] { "user", 2, 6 }, new object[] { session.Cfg.Username, session.Cfg.IntervalListMin, session.Cfg.IntervalDetailMax });
            dialog.Dispose();
        }

        [Fact]
        public void ResetShowsTheDefaults()
        {
            var session = new AppSession("demo", "7", new AppSettings { Username = "user", IntervalNextPageMin = 3, FilterUrls = "a.example" });
            var dialog = Open(session);
            Field<Button>(dialog, "BtnReset").PerformClick();
            var defaults = new AppSettings();
            // IntervalNextPageMin is concatenated into a string so it compares with the text box's
            // text.
            Assert.Equal(new[] { defaults.Username, defaults.IntervalNextPageMin + "", defaults.FilterUrls },
                new[] { Text(dialog, "Username"), Text(dialog, "IntervalNextPageMin"), Text(dialog, "FilterUrls") });
            dialog.Dispose();
        }

        [Fact]
        public void PhoneFormatFilterAndCheckBoxWriteThroughAndThePreviewEndsWithItsText()
        {
            var session = new AppSession("demo", "7", new AppSettings());
            var dialog = Open(session);
            var format = Field<ComboBox>(dialog, "PhoneFormat");
            format.SelectedIndex = 1;
            Type(dialog, "FilterPhoneInitial", "07");
            Field<CheckBox>(dialog, "IsSaveOnlyHasPhone").Checked = true;
            // No OK click happens here, so these asserts expect each change to reach session.Cfg
            // as soon as the control changes.
            Assert.Equal(format.Text, session.Cfg.PhoneFormat);
            Assert.Equal("07", session.Cfg.FilterPhoneInitial);
            Assert.True(session.Cfg.IsSaveOnlyHasPhone);
            Assert.EndsWith(BaseConfig<CT>.Current.PhoneInitial, Text(dialog, "FilterPhoneInitialInfo"));
            dialog.Dispose();
        }
    }
}

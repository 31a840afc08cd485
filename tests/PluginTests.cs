/*
 * Drives AppPlugin through IPlugin2 as a host would, with a demo account and a bare Form as menu,
 * and checks the name, the embedding of the working window, and what Start, ResetCount and Stop do
 * to the session and labels. Private labels and buttons are reached by reflection through Field,
 * which SettingsDialogTests also imports.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Obsalin;
using Xunit;

// Mono's WinForms is not thread-safe: the form tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    public class PluginTests
    {
        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null and the
        /// call throw.
        /// </summary>
        internal static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static AppPlugin Load() => new AppPlugin(new Account { Code = "demo", Id = "7" }, new Form());

        [Fact]
        public void LoadingNamesThePluginAndHostsTheWorkingWindow()
        {
            IPlugin2 plugin = Load();
            // The expected name joins the account's code and id with no separator.
            Assert.Equal("demo7", plugin.Name());
            var template = plugin.PluginForm();
            Assert.Contains(((AppPlugin)plugin).FrmPlugin, template.Controls.Cast<Control>());
            Assert.False(((AppPlugin)plugin).FrmPlugin.TopLevel);
        }

        [Fact]
        public async System.Threading.Tasks.Task StartMarksTheSessionAndShowsIt()
        {
            var plugin = Load();
            await plugin.Start();
            var session = plugin.FrmPlugin.Session;
            Assert.True(session.IsProcessing);
            Assert.NotEqual("", session.LastProcess);
            Assert.Equal(session.LastProcess, Field<Label>(plugin.FrmPlugin, "LblLastProcess").Text);
        }

        [Fact]
        public void ResetCountZeroesTheCountersOnSessionAndScreen()
        {
            var plugin = Load();
            var session = plugin.FrmPlugin.Session;
            session.JmlInsert = 3; session.JmlUpdate = 4; session.JmlIgnored = 5;
            plugin.ResetCount();
            Assert.Equal(new[] { 0, 0, 0 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
            Assert.Equal("Insert: 0  Update: 0  Ignored: 0", Field<Label>(plugin.FrmPlugin, "LblCount").Text);
        }

        [Fact]
        public void StopClosesTheWorkingWindow()
        {
            var plugin = Load();
            // The template is shown first so Stop acts on a live window; it is disposed at the
            // end, since it outlives the working window.
            plugin.PluginForm().Show();
            plugin.Stop();
            Assert.True(plugin.FrmPlugin.IsDisposed);
            plugin.PluginForm().Dispose();
        }
    }
}

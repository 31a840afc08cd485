/*
 * Example host: does the host program's part for one account, a menu with Start, Stop and Reset
 * count buttons over the plug-in's template.
 */
using System;
using System.Windows.Forms;
using Obsalin;

static class Program
{
    [STAThread]
    static void Main()
    {
        var menu = new Form { Width = 320, Height = 90 };
        var account = new Account { Code = "demo", Id = "1" };
        IPlugin2 plugin = new AppPlugin(account, menu);
        menu.Text = plugin.Name();
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
        foreach (var (text, action) in new (string, Action)[] {
            ("Start", () => plugin.Start()), ("Stop", plugin.Stop), ("Reset count", plugin.ResetCount) })
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += (s, e) => action();
            buttons.Controls.Add(button);
        }
        menu.Controls.Add(buttons);
        menu.Shown += (s, e) => plugin.PluginForm().Show(menu);
        Application.Run(menu);
    }
}

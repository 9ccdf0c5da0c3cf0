/*
 * Tests drive the App in-process and reach its tray menu by reflection. They share the real
 * current-user registry key and log file, so the role is stored before an App is built, and log
 * checks read only lines added during the test.
 */
using draterex.connect.app;
using draterex.core.services.logging;
using draterex.core.services.reg;
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace draterex.connect.tests
{
    /// <summary>
    /// Each test starts the app as Program does; the opener is stubs/xdg-open, first on PATH.
    /// </summary>
    public class AppTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// AssertOpened looks for each target as a whole line of this file.
        /// </summary>
        const string OpenedLog = "/tmp/xdg-open.log";

        static object TrayIcon(App app)
        {
            return typeof(App).GetProperty("_trayIcon", Private).GetValue(app);
        }

        static ContextMenuStrip Menu(App app)
        {
            var trayIcon = TrayIcon(app);
            // The property's value has a type not referenced here. Its own private _trayIcon field
            // holds the NotifyIcon whose context menu is the tray menu.
            return ((NotifyIcon)trayIcon.GetType().GetField("_trayIcon", Private).GetValue(trayIcon)).ContextMenuStrip;
        }

        static ToolStripItem[] MenuItems(App app)
        {
            return Menu(app).Items.Cast<ToolStripItem>().ToArray();
        }

        static void StoreUserRole(string role)
        {
            // For a null role the value is deleted, without throwing if it is already missing, so
            // loading finds no stored role.
            if (role == null)
                Registry.CurrentUser.CreateSubKey(@"Software\Landera").DeleteValue("UserRole", false);
            else
                RegLandera.SetValue(role, "UserRole");
        }

        static void AssertOpened(string target)
        {
            // The opener runs in its own process, so this polls every 100 ms, up to 50 times
            // (about 5 s), before the final assert.
            for (int i = 0; i < 50 && !(File.Exists(OpenedLog) && File.ReadAllLines(OpenedLog).Contains(target)); i++)
                Thread.Sleep(100);
            Assert.Contains(target, File.ReadAllLines(OpenedLog));
        }


        [Fact]
        public void StartComposesTheMenuByIndexAndMarksTheAppRunning()
        {
            var items = MenuItems(new App());

            Assert.IsType<ToolStripSeparator>(items[0]);
            // Items are read by index: a separator at 0, then the three commands. The Exit label
            // assumes the dev build.
            Assert.Equal(new[] { "Manage packages on site", "Show log", "Exit  (DevApp)" }, items.Skip(1).Select(i => i.Text));
            Assert.Equal(1, RegLandera.GetValue("ConnectStatus"));
        }

        [Fact]
        public void LeftClickOnTheIconOpensTheMenu()
        {
            var app = new App();
            var trayIcon = TrayIcon(app);

            trayIcon.GetType().GetMethod("HandleTrayIconClick", Private)
                .Invoke(trayIcon, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });

            Assert.True(Menu(app).Visible);
            // Closing the shown menu keeps it from staying open after the test.
            Menu(app).Close();
        }

        [Fact]
        public void ExitClearsTheRunningFlagAndLogsIt()
        {
            var app = new App();
            var logged = File.ReadAllLines(Log.LoggerFullFilePath).Length;
            EventHandler clickExit = null;
            // The handler detaches itself first so Exit is clicked once, from inside the loop that
            // Application.Run starts below. Run returns when the app exits.
            clickExit = (s, e) => { Application.Idle -= clickExit; MenuItems(app).Last().PerformClick(); };
            Application.Idle += clickExit;

            Application.Run(app);

            Assert.Equal(0, RegLandera.GetValue("ConnectStatus"));
            Assert.Contains(File.ReadAllLines(Log.LoggerFullFilePath).Skip(logged), l => l.EndsWith("Application exited."));
        }

        [Fact]
        public void ExitWithOpenFormsClosesThemAndStillShutsDown()
        {
            var app = new App();
            var logged = File.ReadAllLines(Log.LoggerFullFilePath).Length;
            var forms = new[] { new Form(), new Form() };
            foreach (var form in forms)
                form.Show();

            typeof(App).GetMethod("HandleApplicationExit", Private).Invoke(app, new object[] { null, EventArgs.Empty });

            Assert.All(forms, form => Assert.True(form.IsDisposed));
            Assert.Contains(File.ReadAllLines(Log.LoggerFullFilePath).Skip(logged), l => l.EndsWith("Application exited."));
        }

        [Theory]
        [InlineData("USER", true)]
        [InlineData(null, false)]
        public void StoredUserShowsManagePackagesAndNoneHidesIt(string role, bool shown)
        {
            StoreUserRole(role);

            var items = MenuItems(new App());

            // Both the separator and Manage packages follow the stored role.
            Assert.Equal(shown, items[0].Available);
            Assert.Equal(shown, items[1].Available);
        }

        [Fact]
        public void MenuClicksReachTheOpenerWithTheirTargets()
        {
            StoreUserRole("USER");
            var items = MenuItems(new App());
            // Deleting the file leaves only the targets opened by these two clicks.
            File.Delete(OpenedLog);

            items[1].PerformClick();
            items[2].PerformClick();

            AssertOpened("https://landera.example?returnTo=user/own/addins");
            AssertOpened(Log.LoggerFullFilePath);
        }
    }
}

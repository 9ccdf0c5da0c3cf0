/*
 * Starts the tray application: App, a WinForms ApplicationContext, sets a registry status flag,
 * binds itself into a MEF container built from this assembly's catalog, and raises the app-started
 * event. TrayIcon is exported for composition and gets TrayMenu through its importing constructor.
 * On exit, App closes open forms, raises the shutdown event, disposes the container and, even if
 * any of that throws, resets the registry flag to 0.
 */
using draterex.connect._event;
using draterex.connect.version.service.version;
using draterex.core;
using draterex.core.services.reg;
using draterex.core.services.logging;
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Windows.Forms;

namespace draterex.connect.app
{
    [Export]
    class TrayIcon : IDisposable
    {
        readonly NotifyIcon _trayIcon;

        [ImportingConstructor]
        public TrayIcon(TrayMenu trayMenu)
        {
            // The icon starts as the loading image until SetIcon swaps it, and Visible = true
            // shows it as soon as it is constructed.
            _trayIcon = new NotifyIcon
            {
                Text = "Landera Connect",
                Icon = draterex.connect.Properties.Resources.icon_app_loading,
                ContextMenuStrip = trayMenu.GetContextMenu(),
                Visible = true
            };

            _trayIcon.MouseClick += HandleTrayIconClick;
        }

        public void AddMenuItem(ToolStripMenuItem menuItem)
        {
            this._trayIcon.ContextMenuStrip.Items.Add(menuItem);
        }

        public void SetIcon(System.Drawing.Icon icon)
        {
            _trayIcon.Icon = icon;
        }

        // Called when the container is disposed; an undisposed icon hangs Mono's shutdown.
        public void Dispose()
        {
            _trayIcon.Dispose();
        }


        void HandleTrayIconClick(object sender, MouseEventArgs e)
        {
            // Only a left click opens the menu here.
            if (e.Button == MouseButtons.Left)
            {
                draterex.utils.pinvoke.User32.SetForegroundWindow(_trayIcon.ContextMenuStrip.Handle);
                // Places the menu left of the cursor with its right edge 4 px past it, and 4 px
                // below; e.g. a cursor at (1000, 700) and a 200 px wide menu give (804, 704).
                var p = new System.Drawing.Point(
                    Control.MousePosition.X - _trayIcon.ContextMenuStrip.Width + 4,
                    Control.MousePosition.Y + 4
                );
                _trayIcon.ContextMenuStrip.Show(p);
            }
        }
    }

    public class App : ApplicationContext
    {
        /// <summary>
        /// Set by the container during composition, not by the constructor.
        /// </summary>
        [Import]
        TrayIcon _trayIcon { get; set; }


        public App()
        {
            try
            {
                // Subscribed first, so the exit cleanup also runs when a later start-up step fails
                // and calls Application.Exit.
                Application.ApplicationExit += HandleApplicationExit;

                Log.Start("Landera Connect started.");
                // ConstStatus is 1 while the app runs; HandleApplicationExit resets it to 0 in its
                // finally block.
                RegLandera.SetValue(1, "ConnectStatus");

                //DI/IoC container creation
                AppContainer.Bind(this, new AppCatalog());
                //app started event.
                OnAppStarted.Emit();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                Application.Exit();
            }
        }

        void HandleApplicationExit(object sender, EventArgs e)
        {
            try
            {
                // Forms are closed before the shutdown event so handlers see no open windows; the
                // copy is taken because closing a form removes it from OpenForms.
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Close();
                }
                //app shut event.
                OnAppShutdown.Emit();

                // Disposed only after the shutdown event, so handlers run while composed parts
                // still exist.
                AppContainer.Dispose();
                Log.Debug("Application exited.");
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            finally
            {
                RegLandera.SetValue(0, "ConnectStatus");
            }
        }
    }


    public class AppCatalog : AggregateCatalog
    {
        public AppCatalog()
        {
            // Takes the assembly of the runtime type, so a subclass in another assembly would scan
            // that assembly.
            Catalogs.Add(new AssemblyCatalog(this.GetType().Assembly));
        }
    }
}

/*
 * Tray command at position 210 that opens the package management web page through shell execution.
 * It implements the user-loaded and auth-missing handler interfaces, exported through
 * InheritedExport, and uses them to show or hide its item and separator together. Both handlers
 * finish synchronously.
 */
using draterex.connect._event;
using draterex.connect.app.models;
using draterex.connect.user;
using draterex.connect.user.services;
using draterex.utils.procs;
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using draterex.utils.text;
using System.Threading.Tasks;

namespace draterex.connect.app.ui.commands
{
    //manage packages 210
    class PackagesManageOnSite : ITrayCommandSeparated, IOnUserLoadedHandler, IOnAuthMissingHandler
    {
        public int SortIndex => 210;
        public ToolStripMenuItem MenuItem { get; private set; }
        /// <summary>
        /// Starts hidden and always toggles with MenuItem, so the separator TrayMenu inserts before
        /// the item never shows alone.
        /// </summary>
        public ToolStripSeparator Separator { get; } = new ToolStripSeparator { Visible = false };


        public PackagesManageOnSite()
        {
            // Hidden, as is the separator, until a logged-in user loads.
            MenuItem = new ToolStripMenuItem("Manage packages on site")
            {
                Visible = false
            };
            MenuItem.Click += HandleAction;
        }


        void HandleAction(object sender, EventArgs e)
        {
            // Shell execution of a URL opens it in the system's default handler.
            UtilsProcs.StartShellExecute("https://landera.example?returnTo=user/own/addins");
        }


        //draterex.connect._event.IOnUserLoadedHandler.
        public Task RunOnUserLoadedAsync(UserInfo user)
        {
            // A user with the NOT_LOGGED_IN role changes nothing here; hiding happens only in
            // RunOnAuthMissing.
            if(user.Role == UserRoleEnum.NOT_LOGGED_IN)
                return Task.CompletedTask;

            MenuItem.Visible = true;
            Separator.Visible = true;

            return Task.CompletedTask;
        }

        //draterex.connect._event.IOnAuthMissingHandler.
        public void RunOnAuthMissing()
        {
            MenuItem.Visible = false;
            Separator.Visible = false;
        }
    }
}

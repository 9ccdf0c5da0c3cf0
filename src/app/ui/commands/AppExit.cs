/*
 * Tray command at position 990, the last of the commands shown, that calls Application.Exit, which
 * in turn fires App's exit handler.
 */
using draterex.core.constants;
using draterex.connect.app.models;
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace draterex.connect.app.ui.commands
{
    //Exit 990
    class AppExit : ITrayCommand
    {
        public int SortIndex => 990;
        public AppExit()
        {
            // Appends "(DevApp)" to the caption when ConstEnv.IsDevApp is true.
            var caption = ConstEnv.IsDevApp ? "Exit  (DevApp)" : "Exit";
            MenuItem = new ToolStripMenuItem(caption)
            {
                Visible = true
            };
            MenuItem.Click += HandleExitClick;
        }

        public ToolStripMenuItem MenuItem { get; private set; }

        void HandleExitClick(object sender, EventArgs e = null)
        {
            Application.Exit();
        }
    }
}

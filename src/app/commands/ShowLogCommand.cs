/*
 * Tray command at sort position 910 that opens the log file through shell execution, so the
 * system's default handler for the file shows it.
 */
using draterex.connect.app.models;
using draterex.core.services.logging;
using draterex.utils.procs;
using draterex.utils.text;
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace draterex.connect.app.commands
{
    //show log 910
    class ShowLogCommand : ITrayCommand
    {
        public int SortIndex => 910;
        public ToolStripMenuItem MenuItem { get; private set; }


        public ShowLogCommand()
        {
            // Visibility is decided once here, from Log.LoggerFullFilePath.HasValue(), and not
            // rechecked later.
            MenuItem = new ToolStripMenuItem("Show log")
            {
                Visible = Log.LoggerFullFilePath.HasValue()
            };
            MenuItem.Click += HandleAction;
        }

        public void HandleAction(object sender, EventArgs e)
        {
            UtilsProcs.StartShellExecute(Log.LoggerFullFilePath);
        }
    }
}

/*
 * Builds the tray context menu from every ITrayCommand part that MEF imports, ordered by
 * SortIndex, with a separator placed before each command that implements ITrayCommandSeparated.
 */
using draterex.connect.app.models;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Forms;

namespace draterex.connect.app
{
    [Export]
    class TrayMenu
    {
        [ImportMany]
        IEnumerable<ITrayCommand> commands { get; set; }

        readonly ContextMenuStrip menu;

        public TrayMenu()
        {
            menu = new ContextMenuStrip
            {
                Cursor = Cursors.Hand
            };
        }


        public ContextMenuStrip GetContextMenu()
        {
            // With no commands imported, the menu is returned empty.
            if (commands == null || commands.Count() == 0)
                return menu;

            // Items are appended on each call, not replaced; TrayIcon's constructor calls this
            // once. E.g. 210, 910 and 990 give Manage packages, Show log, Exit.
            foreach (var cmd in commands.OrderBy(a => a.SortIndex))
            {
                if (cmd is ITrayCommandSeparated separated)
                {
                    menu.Items.Add(separated.Separator);
                }
                cmd.MenuItem.Margin = new Padding(3);
                menu.Items.Add(cmd.MenuItem);
            }

            return menu;
        }
    }
}

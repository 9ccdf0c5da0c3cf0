/*
 * Contracts for tray menu entries: each supplies its menu item and a sort position, and the
 * separated kind adds a separator shown before its item.
 */
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace draterex.connect.app.models
{
    [InheritedExport]
    interface ITrayCommand
    {
        int SortIndex { get; }
        ToolStripMenuItem MenuItem { get; }
    }

    /// <summary>
    /// Inherits ITrayCommand, so implementors are exported through that base interface's
    /// InheritedExport.
    /// </summary>
    interface ITrayCommandSeparated : ITrayCommand
    {
        ToolStripSeparator Separator { get; }
    }
}

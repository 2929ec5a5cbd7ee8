/*
 * Menu item tagged with a drive letter and an operation type; if unset, they default to '\0' and
 * Eject.
 */
using System;
using System.Windows.Forms;
using Ejecty.Components;

namespace Ejecty.Controls
{
    public class ToolStripMenuItemDrive : ToolStripMenuItem
    {
        public ToolStripMenuItemDrive()
        {
        }

        // Public
        public Char Drive 
            { get; set; }
        public DriveOperationType OperationType
            { get; set; }


    }
}

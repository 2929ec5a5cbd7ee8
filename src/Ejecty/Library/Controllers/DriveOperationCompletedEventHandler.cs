/*
 * Delegate signature for completion events that carry plain EventArgs and no drive data.
 */
using System;

namespace Ejecty.Library.Controllers
{
    public delegate void DriveOperationCompletedEventHandler(object sender, System.EventArgs e);
}

/*
 * Eject and close operations addressed by drive letter, each returning a Boolean result.
 */
using System;

namespace Ejecty.Library.Controllers
{
    public interface DriveOperations
    {
        Boolean Eject(Char drive);

        Boolean Close(Char drive);
    }
}

/*
 * Bit-flag load depths; a zero value matches no named member.
 */
using System;

namespace torlaNex.Remoting.Objects
{
    [Flags]
    public enum LoadLevel
    {
        Shallow = 0x1,
        DataOnly = 0x2,
        DataAndLinks = 0x4
    }

}

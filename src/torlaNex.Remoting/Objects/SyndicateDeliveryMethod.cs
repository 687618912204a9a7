/*
 * Delivery channels as bit flags that can be combined, for example FTP | SFTP gives 0x5.
 */
using System;

namespace torlaNex.Remoting.Objects
{
    [Flags]
    public enum SyndicateDeliveryMethod
    {
        None = 0x0,
        FTP = 0x1,
        FTPS = 0x2,
        SFTP = 0x4,
        HTTPPost = 0x8,
        AzureBlob = 0x10        
    }
}

/*
 * Onboarding lookup contract that maps a supplier id, supplier name and entity to a returned
 * Entity.
 */
using torlaNex.Remoting.Extension;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting.Onboarding
{
    public interface ILookupExtension
    {
        torlaNexContext Context { get; set; }

        string Test();

        Entity LookupEntity(int supplierId, string supplierName, Entity entity);
    }
}

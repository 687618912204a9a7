/*
 * Onboarding lookup contract that takes a supplier id, supplier name, entity and raw file bytes,
 * and returns an Entity.
 */
using torlaNex.Remoting.Extension;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting.Onboarding
{
    public interface IResourceLookupExtension
    {
        torlaNexContext Context { get; set; }

        string Test();

        Entity LookupEntity(int supplierId, string supplierName, Entity entity, byte[] fileData);
    }
}

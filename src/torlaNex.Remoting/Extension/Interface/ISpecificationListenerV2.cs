/*
 * Adds asynchronous template callbacks that receive the whole SpecificationTemplate instead of an
 * id; implementers must still provide every inherited ISpecificationListener member.
 */
using System.Threading.Tasks;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting.Extension.Interface
{
    public interface ISpecificationListenerV2 : ISpecificationListener
    {
        Task SpecificationTemplateCreatedAsync(SpecificationTemplate specificationTemplate);

        Task SpecificationTemplateUpdatedAsync(SpecificationTemplate specificationTemplate);

        Task SpecificationTemplateDeletedAsync(SpecificationTemplate specificationTemplate);
    }
}

/*
 * Holds a single settable string and has no data-contract attributes.
 */
namespace torlaNex.Remoting.Api.Beta.Dto.Shared
{
    public class DummyDto
    {
        public string DummyString { get; set; }
    }
}

/*
 * Onboarding contract that checks one specification field and reports its result as a string.
 */
using torlaNex.Remoting.Extension;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting.Onboarding
{
    public interface ISpecificationValidationExtension
    {
        torlaNexContext Context { get; set; }

        string Test();

        string ValidateSpecificationField(SpecificationField field);
    }
}

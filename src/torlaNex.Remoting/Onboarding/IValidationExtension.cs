/*
 * Onboarding contract that checks one field and reports its result as a string.
 */
using torlaNex.Remoting.Extension;
using torlaNex.Remoting.Objects;

namespace torlaNex.Remoting.Onboarding
{
    public interface IValidationExtension
    {
        torlaNexContext Context { get; set; }

        string Test();

        string ValidateField(Field field);
    }
}

/*
 * Pairs a string id with a localized value. ToString returns the id, or the type name when the id
 * is blank.
 */
namespace torlaNex.Remoting.Objects
{
    public class UIPhrase
    {
        public string Id { get; set; }

        public LocaleString Value { get; set; }

        public override string ToString()
        {
            if (string.IsNullOrWhiteSpace(Id))
            {
                return base.ToString();
            }

            return Id;
        }
    }
}

using System.Text.Json;

namespace torlaNex.Remoting.Exceptions
{
    /// <summary>
    /// Raised when entity JSON holds a token where none is expected.
    /// </summary>
    public class JsonTokenNotFoundException : JsonException
    {
        public JsonTokenNotFoundException(ref Utf8JsonReader reader)
            : base($"Unexpected token {reader.TokenType} at position {reader.TokenStartIndex}.")
        {
        }
    }
}

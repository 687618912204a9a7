using Newtonsoft.Json;

namespace torlaNex.Remoting.Objects
{
	/// <summary>
	/// The resolved values of a CVL field; it serializes as {"CVL": value}.
	/// </summary>
	public class MultivalueResult<T>
	{
		public MultivalueResult(T value)
		{
			this.Value = value;
		}

		[JsonProperty("CVL")]
		public T Value { get; }
	}
}

/*
 * String-to-string map that round-trips through Base64-encoded UTF-8 JSON.
 */
namespace JallaTor.Domain
{
	public class SealBatchComposition : Dictionary<string, string>
	{
		/// <summary>
		/// Serializes the entries as a JSON object, encodes the text as UTF-8 and returns it as
		/// Base64.
		/// </summary>
		public string ToBase64String()
		{
			var jsonString = System.Text.Json.JsonSerializer.Serialize(this);
			var bytes = System.Text.Encoding.UTF8.GetBytes(jsonString);
			return Convert.ToBase64String(bytes);
		}

		/// <summary>
		/// Reverses ToBase64String. Convert.FromBase64String throws FormatException on input that
		/// is not valid Base64.
		/// </summary>
		public static SealBatchComposition FromBase64String(string source)
		{
			var bytes = Convert.FromBase64String(source);
			return System.Text.Json.JsonSerializer.Deserialize<SealBatchComposition>(System.Text.Encoding.UTF8.GetString(bytes));
		}
	}
}

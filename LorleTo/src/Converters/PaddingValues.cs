namespace LorleTo.Converters
{
	/// <summary>
	/// The four paddings of a view, in pixels, as produced by a padding value converter. All sides
	/// start at 0.
	/// </summary>
	public class PaddingValues
	{
		public int PaddingLeft { get; set; }

		public int PaddingTop { get; set; }

		public int PaddingRight { get; set; }

		public int PaddingBottom { get; set; }
	}
}

namespace LorleTo.Fragments
{
	/// <summary>
	/// Picks whether the reading pane shows native views or HTML.
	/// </summary>
	public enum ReadingPaneMode {
		// here all native staff
		Native,
		// all stuff related to HTML reading pane ....
		Html
	}
}

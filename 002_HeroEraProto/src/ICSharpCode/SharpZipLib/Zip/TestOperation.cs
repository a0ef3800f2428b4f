namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// The operation in progress while an archive is being tested.
	/// </summary>
	public enum TestOperation
	{
		/// <summary>
		/// Setting up testing.
		/// </summary>
		Initialising,

		/// <summary>
		/// Testing an individual entry's header.
		/// </summary>
		EntryHeader,

		/// <summary>
		/// Testing an individual entry's data.
		/// </summary>
		EntryData,

		/// <summary>
		/// Testing an individual entry has completed.
		/// </summary>
		EntryComplete,

		/// <summary>
		/// Running miscellaneous tests.
		/// </summary>
		MiscellaneousTests,

		/// <summary>
		/// Testing is complete.
		/// </summary>
		Complete,
	}
}

namespace ICSharpCode.SharpZipLib.Tar
{
	
	/// <summary>
	/// Used to advise clients of progress messages while a
	/// <see cref="TarArchive"/> processes its entries.
	/// </summary>
	public delegate void ProgressMessageHandler(TarArchive archive, TarEntry entry, string message);
}

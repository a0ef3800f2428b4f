namespace ICSharpCode.SharpZipLib.Core
{

	/// <summary>
	/// Delegate invoked before and after a directory is processed.
	/// </summary>	
	public delegate void ProcessDirectoryDelegate(object sender, DirectoryEventArgs e);
}

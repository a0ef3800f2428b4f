namespace ICSharpCode.SharpZipLib.Core
{

	/// <summary>
	/// Delegate invoked when <see cref="FileSystemScanner"/> fails to process a file.
	/// </summary>
	public delegate void FileFailureDelegate(object sender, ScanFailureEventArgs e);
}

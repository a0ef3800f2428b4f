namespace ICSharpCode.SharpZipLib.Core
{

	/// <summary>
	/// Delegate invoked when <see cref="FileSystemScanner"/> has an <see cref="Exception"/> processing a directory. 
	/// </summary>
	public delegate void DirectoryFailureDelegate(object sender, ScanFailureEventArgs e);
}

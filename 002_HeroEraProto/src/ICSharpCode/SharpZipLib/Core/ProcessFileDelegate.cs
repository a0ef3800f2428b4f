namespace ICSharpCode.SharpZipLib.Core
{

	/// <summary>
	/// Delegate invoked before and after a file is processed
	/// </summary>
	public delegate void ProcessFileDelegate(object sender, ScanEventArgs e);
}

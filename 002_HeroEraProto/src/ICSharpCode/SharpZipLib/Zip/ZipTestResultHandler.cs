namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// A delegate invoked during <see cref="ZipFile.TestArchive(bool, TestStrategy, ZipTestResultHandler)">archive testing</see>.
	/// </summary>
	public delegate void ZipTestResultHandler(TestStatus status, string message);
}

namespace ICSharpCode.SharpZipLib.Core
{
	/// <summary>
	/// FileFilter provides an interface for Files and Directories to matched by wildcard.
	/// </summary>
	public interface IScanFilter
	{
		/// <summary>
		/// Test a name to see if it "is a match"/
		/// </summary>
		/// <param name="name">The name to test.</param>
		/// <returns>Returns true if name is a match; false otherwise.</returns>
		bool IsMatch(string name);
	}
}

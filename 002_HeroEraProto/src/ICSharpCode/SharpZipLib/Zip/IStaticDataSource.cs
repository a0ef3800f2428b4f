namespace ICSharpCode.SharpZipLib.Zip
{
	using System.IO;
	
	/// <summary>
	/// Represents a source of data that can be evaluated multiple times.
	/// </summary>
	public interface IStaticDataSource
	{
		/// <summary>
		/// Get a <see cref="Stream"/> providing data.
		/// </summary>
		/// <returns>Returns a <see cref="Stream"/> of data for this source.</returns>
		Stream GetSource();
	}
}

namespace ICSharpCode.SharpZipLib.Zip
{
	using System.IO;
	
	/// <summary>
	/// Provides a dynamic source of data for update transactions.
	/// </summary>
	public interface IDynamicDataSource
	{
		/// <summary>
		/// Returns an input stream for use when updating or adding 
		/// a <see cref="ZipEntry"/>.
		/// </summary>
		/// <param name="entry">The <see cref="ZipEntry"/> for which to open.</param>
		/// <param name="name">The file name for the source, as passed to <see cref="ZipFile.BeginUpdate()"/>.</param>
		/// <returns>Returns a stream for the entry requested.</returns>
		Stream GetSource(ZipEntry entry, string name);
	}
}

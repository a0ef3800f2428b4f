namespace ICSharpCode.SharpZipLib.Zip
{
	using System.IO;
	
	/// <summary>
	/// Defines facilities for data storage when processing <see cref="ZipFile"/> or <see cref="ZipOutputStream"/> instances.
	/// </summary>
	/// <remarks>
	/// Storage is typically provided to supply Zip file scratch processing.
	/// </remarks>
	public interface IArchiveStorage
	{
		/// <summary>
		/// Gets a value indicating how updates should be
		/// performed on an archive.
		/// </summary>
		FileUpdateMode UpdateMode
		{
			// This property is get-only, so the update mode is fixed by the storage implementation
			// rather than chosen per call. Code taking the Direct path still has to handle
			// OpenForDirectUpdate returning null, as its remarks allow.
			get;
		}

		/// <summary>
		/// Get a stream to use as temporary storage when updating a zip archive.
		/// </summary>
		/// <returns>
		/// A <see cref="Stream"/> to be used for temporary storage.
		/// </returns>
		Stream GetTemporaryOutput();

		/// <summary>
		/// Convert a temporary <see cref="Stream"/> to its final form.
		/// </summary>
		/// <returns>
		/// A <see cref="Stream"/> that can be used to read
		/// the final storage for the archive.
		/// </returns>
		Stream ConvertTemporaryToFinal();

		/// <summary>
		/// Make a temporary copy of the current archive.
		/// </summary>
		/// <returns>
		/// A <see cref="Stream"/> that can be used to read the temporary copy of the current archive.
		/// </returns>
		Stream MakeTemporaryCopy(Stream stream);

		/// <summary>
		/// Return a stream suitable for performing direct updates on the original source.
		/// </summary>
		/// <param name="stream">The current stream.</param>
		/// <returns>A stream suitable for direct updating.</returns>
		/// <remarks>If this is not possible a null value should be returned.</remarks>
		Stream OpenForDirectUpdate(Stream stream);
		
		/// <summary>
		/// Dispose of this <see cref="IArchiveStorage"/> instance.
		/// </summary>
		void Dispose();
	}
}

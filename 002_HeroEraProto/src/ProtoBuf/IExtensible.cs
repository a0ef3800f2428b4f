using System.IO;
namespace ProtoBuf
{
	/// <summary>
	/// Represents a type that can be extended with additional properties
	/// </summary>
	public interface IExtensible
	{
		/// <summary>
		/// Retrieves the <see cref="IExtension"/> instance for this instance, optionally creating it if it does not already exist.
		/// </summary>
		/// <param name="createIfMissing">Should a new instance be created is not already present?</param>
		/// <returns>An instance of <see cref="IExtension"/> associated with this object; if one does not already exist and createIfMissing is false, this may be null.</returns>
		IExtension GetExtensionObject(bool createIfMissing);
	}

	/// <summary>
	/// Provides an API for offloading extensions to a separate store
	/// </summary>
	public interface IExtension
	{
		/// <summary>
		/// Requests a stream into which new data can be saved
		/// </summary>
		/// <returns>A stream the extension data can be saved to</returns>
		Stream BeginAppend();

		/// <summary>
		/// Signals that a store has been completed
		/// </summary>
		/// <param name="stream">The stream that was used for saving</param>
		/// <param name="commit">Should the data committed or rolled back?</param>
		void EndAppend(Stream stream, bool commit);

		/// <summary>
		/// Requests a stream from which previously saved information can be extracted
		/// </summary>
		/// <returns>A stream the extension data can be loaded from</returns>
		Stream BeginQuery();

		/// <summary>
		/// Signals that a query operation is complete
		/// </summary>
		/// <param name="stream">The stream that was used for loading</param>
		void EndQuery(Stream stream);

		/// <summary>
		/// Returns the length of the extension store
		/// </summary>
		/// <returns>The length of the extension store</returns>
		int GetLength();
	}
}

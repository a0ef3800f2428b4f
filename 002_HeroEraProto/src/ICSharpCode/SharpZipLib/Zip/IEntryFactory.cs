namespace ICSharpCode.SharpZipLib.Zip
{
	using ICSharpCode.SharpZipLib.Core;
	
	/// <summary>
	/// An abstraction that controls the properties used to create <see cref="ZipEntry"/> values.
	/// </summary>
	/// <example>
	/// This sample shows how an <see cref="IEntryFactory"/> might be implemented to maintain
	/// backwards compatibility with previous SharpZipLib code.  This sample is for illustration
	/// purposes only.
	///	<code lang="CS">
	/// using ICSharpCode.SharpZipLib.Core;
	/// using ICSharpCode.SharpZipLib.Zip;
	/// using System;
	/// using System.IO;
	/// 
	/// class ZipCompatibilityEntryFactory : IEntryFactory
	/// {
	/// 	#region IEntryFactory Members
	/// 	
	/// 	INameTransform nameFactory;
	/// 	
	/// 	public INameTransform NameTransform {
	/// 		get {
	/// 			return nameFactory;
	/// 		}
	/// 		set {
	/// 			nameFactory = value;
	/// 		}
	/// 	}
	/// 	
	/// 	ZipEntry IEntryFactory.MakeFileEntry(string fileName)
	/// 	{
	/// 		var result = new ZipEntry(this.nameFactory.TransformFile(fileName));
	/// 		return result;
	/// 	}
	/// 	
	/// 	ZipEntry IEntryFactory.MakeDirectoryEntry(string directoryName)
	/// 	{
	/// 		string name = this.nameFactory.TransformDirectory(directoryName);
	/// 		var result = new ZipEntry(name);
	/// 		// Ensures compatiblity but may not be necessary.
	/// 		result.Size = 0;
	/// 		// Not required as defaults to Stored.
	/// 		result.CompressionMethod = CompressionMethod.Stored;
	/// 		return result;
	/// 	}
	/// 	#endregion
	/// }
	/// </code>
	/// </example>
	public interface IEntryFactory
	{
		/// <summary>
		/// Create a <see cref="ZipEntry"/> for a file given its name
		/// </summary>
		/// <param name="fileName">The name of the file to create an entry for.</param>
		/// <returns>A <see cref="ZipEntry"/> for the file.</returns>
		ZipEntry MakeFileEntry(string fileName);

		/// <summary>
		/// Create a <see cref="ZipEntry"/> for a directory given its name
		/// </summary>
		/// <param name="directoryName">The name of the directory to create an entry for.</param>
		/// <returns>A <see cref="ZipEntry"/> for the directory.</returns>
		ZipEntry MakeDirectoryEntry(string directoryName);

		/// <summary>
		/// Get/set the <see cref="INameTransform"/> applicable.
		/// </summary>
		INameTransform NameTransform 
		{
            // In the sample above, MakeFileEntry and MakeDirectoryEntry both call through this
            // transform without a null check. There it must be set before either method is used.
            get;
            // The sample applies the transform when an entry is made and stores the resulting
            // string, so replacing it affects only entries made afterwards.
            set;
		}
	}
}

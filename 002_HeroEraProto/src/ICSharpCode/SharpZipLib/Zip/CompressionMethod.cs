namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// Defines the possible values to be used for the <see cref="ZipEntry.CompressionMethod"/>.
	/// </summary>
	public enum CompressionMethod
	{
		/// <summary>
		/// The entry is stored (no compression)
		/// </summary>
		Stored    =  0,		
		/// <summary>
		/// The entry is Deflated
		/// </summary>
		Deflated  =  8,
		/// <summary>
		/// Deflate64 ie Enhanced Deflate not supported
		/// </summary>
		Deflate64 =  9,		
		/// <summary>
		/// The entry was bzip2'ed
		/// </summary>
		BZip2     = 11,		
		/// <summary>
		/// The entry uses WinZip AES encryption and the actual compression method is stored in the 
		/// <see cref="ZipEntry.AESKeySize">extra data</see>
		/// </summary>
		WinZipAES   = 99	
	}
}

namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// Determines whether Zip64 extensions are used when creating Zip files.
	/// </summary>
	/// <remarks>
	/// Note that Zip64 support is not always untilized within SharpZipLib.  Where
	/// support is present it will be utilized as appropriate.  Zip64 currently
	/// doesnt support the use of strong encryption or passwords.  Attempting to
	/// create such an archive may result in a invalid archive.
	/// <para>
	///	Older archivers may not understand Zip64 extensions.
	///	If backwards compatiblity is an issue be careful when using <see cref="UseZip64.On" />.
	/// </para>
	/// </remarks>
	public enum UseZip64
	{
		/// <summary>
		/// Zip64 extensions are never used.
		/// </summary>
		Off,
		/// <summary>
		/// Zip64 extensions are always used.
		/// </summary>
		On,
		/// <summary>
		/// Use Zip64 extensions when values dictate it is necessary.
		/// </summary>
		/// <remarks>
		/// This option is the default.  As such if you require backwards compatiblity you
		/// should make sure to disable Zip64.
		/// </remarks>
		Dynamic
	}
}

namespace ProtoBuf
{
	/// <summary>
	/// Used to hint at the how integers should be treated (zig-zag, two's-complement or fixed-length);
	/// the default (two's complement) is suitable for +ve numbers or the CLR [u]int 8/16/32 (but not
	/// [u]int64) data-types, with other scenarios (most notably, -ve numbers), ZigZag will offer
	/// more compact (variable-length) data, and Fixed will be more efficient for usually-large values
	/// </summary>
	public enum DataFormat
	{
		/// <summary>
		/// The default is "Default"
		/// </summary>
		Default,

		/// <summary>
		/// Signed integer encoding uses a zig-zag processing to improve handling of small negative numbers
		/// </summary>
		ZigZag,

		/// <summary>
		/// Integer encoding uses two's-complement handling of negative numbers; this is the default behaviour
		/// </summary>
		TwosComplement,

		/// <summary>
		/// (U)Int16/32 are encoded as fixed length values - not compatible with (U)Int64
		/// </summary>
		FixedSize,
		/// <summary>
		/// Sub-messages use "group" encoding rather than contracted length (this is slightly more complex at the protocol level,
		/// but can be useful for certain types of merge scenario)
		/// </summary>
		Group
	}
}

using System;

namespace ICSharpCode.SharpZipLib.Checksums
{
	/// <summary>
	/// Interface to compute a data checksum used by checked input/output streams.
	/// A checksum can be computed from bytes given to the update method and the
	/// so far accumulated checksum can be queried.  After creation, and a call
	/// to <see cref="Reset">Reset()</see> the checksum
	/// should be initialised to a state independent of the data see <see cref="Value">value</see>
	/// 
	/// The <see cref="Update(int)">Update</see> methods are the fundamental operation.
	/// The checksum can be anything from a simple <see cref="Adler32">Adler32</see> to a
	/// <see cref="Crc32">32 bit Cyclic Redundancy Check</see>
	/// 
	/// For an example of checksum usage see <see cref="CheckedInputStream">CheckedInputStreams</see>
	/// and <see cref="CheckedOutputStream">CheckedOutputStreams</see>
	/// </summary>
	public interface IChecksum
	{
		/// <summary>
		/// Returns the data checksum computed so far.
		/// </summary>
		long Value
		{
			// Value is a long so a 32-bit unsigned checksum fits without turning negative: a
			// checksum of 0xFFFFFFFF reads as 4294967295, where an int would give -1. Compare it
			// as a long, since casting to int folds values above 2147483647 to negatives.
			get;
		}
		
		/// <summary>
		/// Resets the data checksum as if no update was ever called.
		/// </summary>
		void Reset();
		
		/// <summary>
		/// Add specified byte to data checksum.
		/// </summary>
		/// <param name="value">the byte to add to the checksum</param>
		/// <remarks>Some digest classname only work with bytes, and discard the upper eight bits of the int.</remarks>
		/// <exception cref="RankException">Bad Value</exception>
		/// <exception cref="DivideByZeroException">Illegal Divisor of Zero</exception>
		void Update(int value);
		
		/// <summary>
		/// Updates the data checksum with the bytes taken from
		/// the array.
		/// </summary>
		/// <param name="buffer">
		/// buffer an array of bytes
		/// </param>
		/// <exception cref="NullReferenceException">Input Array was null</exception>
		void Update(byte[] buffer);
		
		/// <summary>
		/// Adds the byte array to the data checksum.
		/// </summary>
		/// <param name="buffer">The buffer which contains the data</param>
		/// <param name="offset">The offset in the buffer where the data starts</param>
		/// <param name="count">The number of data bytes to update the CRC with</param>
		/// <exception cref="NullReferenceException">Input Array was null</exception>
		/// <exception cref="IndexOutOfRangeException">Offset and count are less than zero or the offset and count exceed the array length.</exception>
		void Update(byte[] buffer, int offset, int count);
	}
}

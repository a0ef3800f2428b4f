namespace com.zalvevex.conquer.model.helper{
	/// <summary>
	/// The tokens and parser rules share one numeric space with single characters.
	/// </summary>
	enum ParserToken
	{
		// Tokens
		None = System.Char.MaxValue + 1,
		Number,
		True,
		False,
		Null,
		CharSeq,
		// Single char
		Char,

		// Parser rules
		Text,
		Object,
		ObjectPrime,
		Pair,
		PairRest,
		Array,
		ArrayPrime,
		Value,
		ValueRest,
		String,

		// End of input
		End,

		// The empty rule
		Epsilon
	}
}

/// <summary>
/// A delegate type that takes no arguments and returns an IJsonWrapper.
/// </summary>
public delegate IJsonWrapper WrapperFactory ();

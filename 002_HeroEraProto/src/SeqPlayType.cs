/// <summary>
/// Lists the ways a sequence can play: once, looping, ping-pong or normal.
/// </summary>
public enum SeqPlayType
{
    Once,
    Loop,
    PingPong,
    Normal
}

/// <summary>
/// One world or faction chat message as the chat windows show it.
/// </summary>
public class ChatData
{
	public long senderID;

	public string senderName = string.Empty;

	public string content = string.Empty;
}

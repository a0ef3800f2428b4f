/// <summary>
/// Who a chat line comes from: the player, another player or the system. The country chat names
/// MY and OTHER stand for the same two kinds as My_Chat and Friend_Chat. CampBattle is the camp
/// battle's tab of the chat window, the country channel (JL_ChatType.Chat_MyCountry).
/// </summary>
public enum ChatType
{
	My_Chat = 1,
	Friend_Chat = 2,
	System_Chat = 3,
	MY = My_Chat,
	OTHER = Friend_Chat,
	CampBattle = (int)JL_ChatType.Chat_MyCountry,
}

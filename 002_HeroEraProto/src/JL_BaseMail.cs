using System.Collections.Generic;

/// <summary>
/// One mail as the mail window shows it: title, text, time, read flag and attachments.
/// </summary>
public class JL_BaseMail
{
	public int Mail_ID;

	public string Mail_Title = string.Empty;

	public string Mail_Content = string.Empty;

	/// <summary>
	/// Creation time as shown, already turned into local time text.
	/// </summary>
	public string Mail_CreateTime = string.Empty;

	/// <summary>
	/// 0 unread, 1 read.
	/// </summary>
	public int Mail_IsRead;

	public List<Mail_ContentAttach> Mail_AttachList = new List<Mail_ContentAttach>();

	/// <summary>
	/// The row picked in the mail list.
	/// </summary>
	public bool IsSelect;
}

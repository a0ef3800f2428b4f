using System.Collections.Generic;

/// <summary>
/// One LINE timeline task from the TimeLine table: its goal, reward and the text shared.
/// </summary>
public class LineTeskShaer
{
	public int ID { get; set; }

	public int Type { get; set; }

	public int Times { get; set; }

	public List<int[]> Reward { get; set; }

	public string Purpose { get; set; }

	public string Description { get; set; }

	public string GameName { get; set; }

	public string GameTitle { get; set; }

	public string GameContent { get; set; }

	public int TypeId { get; set; }
}

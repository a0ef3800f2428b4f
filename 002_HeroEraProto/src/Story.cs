/// <summary>
/// The opening story of the main scene, walked one StoryType step a frame from TextShow to
/// StoryEnd. While it runs the main scene holds back its popups and the guide waits.
/// </summary>
public class Story : MonoSingleton<Story>
{
	private bool m_IsRunning;

	private StoryType m_Step = StoryType.None;

	public bool IsRunning
	{
		get
		{
			return this.m_IsRunning;
		}
	}

	public StoryType Step
	{
		get
		{
			return this.m_Step;
		}
	}

	public void InitData()
	{
		this.m_Step = StoryType.None;
	}

	public void RunStory()
	{
		this.m_Step = StoryType.TextShow;
		this.m_IsRunning = true;
	}

	private void Update()
	{
		if (!this.m_IsRunning)
		{
			return;
		}
		if (this.m_Step == StoryType.StoryEnd)
		{
			this.m_IsRunning = false;
			return;
		}
		this.m_Step++;
	}
}

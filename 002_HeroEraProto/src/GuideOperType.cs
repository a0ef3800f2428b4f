/// <summary>
/// Operation kinds start at 1, so the default value 0 names no member.
/// </summary>
public enum GuideOperType : int
{
	UI_Object = 1,//UI界面上的建筑
	Scene_Object,//场景中的建筑
	ProgramCtrl,
	SeqText,
	MonsterClick,
	CityBossClick
}

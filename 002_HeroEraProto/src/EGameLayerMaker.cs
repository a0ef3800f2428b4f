/// <summary>
/// Each member is a single bit (1 &lt;&lt; layer index) so members can be OR-ed into one mask. For
/// example, HERO | SCENE_ENTITY = 1024 + 2048 = 3072.
/// </summary>
public enum EGameLayerMaker
{
	EN_GLM_DEFAULT 			= 1 << 0,	/// 默认
	EN_GLM_TRANSPARENTFX   = 1 << 1,
	EN_GLM_NOTPICK 			= 1 << 2,	/// 不进行碰撞检测
	EN_GLM_UNKNOW 			= 1 << 3,	/// 未知
	EN_GLM_WATER 			= 1 << 4,	/// 水面层
	EN_GLM_NGUI2D 			= 1 << 8,	/// NGUI UI层2D
	EN_GLM_NGUI3D 			= 1 << 9,	/// NGUI UI层3D
	/// <summary>
	/// Bit 10 gives 1024. To test membership, AND with a mask and compare the result with zero.
	/// </summary>
	EN_GLM_HERO 			= 1 << 10,	/// 英雄层
	EN_GLM_SCENE_ENTITY	= 1 << 11,	/// 场景物件层
	EN_GLM_MOVE_GRID 		= 1 << 12,	/// 移动层
	/// <summary>
	/// Bits 5-7, 13 and 14 are unused, so a new member here must not reuse a bit already taken.
	/// </summary>
	EN_GLM_GUIDE 			= 1 << 15,	/// 引导层
}

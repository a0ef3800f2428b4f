/// <summary>
/// Tga is 0 and the default, so an unset field picks TGA.
/// </summary>
public enum IMGFormat
{
	Tga,  // BroPng自动做成PNG但在安卓上解码不了，放回到TGA做透明通道
	Jpg, // 子游戏资源自动做成JPG
}

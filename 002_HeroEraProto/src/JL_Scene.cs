/// <summary>The base of a scene's own data (the main scene and its variants).</summary>
public class JL_Scene
{
}

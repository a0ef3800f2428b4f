/// <summary>
/// One callback that receives a drag direction as an EDragglePanelDirection.
/// </summary>
public interface IDragglePanelContentDragDirection
{
	void DragDirection(EDragglePanelDirection direction);
}

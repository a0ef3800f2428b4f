/*
 * Switches a card between face-down and face-up when the sequencer event fires, acting on the
 * object driven by the owning timeline. With Flip true it hides the icon, quality, name, count and
 * cover children and sets the background sprite to "pai1". With Flip false it shows them again and
 * uses "pai2". ProcessEvent and StopEvent do nothing, so the card stays as set after the sequence
 * stops.
 */
using UnityEngine;

[USequencerFriendlyName("Flip")]
[USequencerEvent("AtlasSetting/Flip")]
class SeqFlip : USEventBase
{
    public bool Flip = false;

    public override void FireEvent()
    {
        this.FlipCard(this.Flip);
    }

    void FlipCard(bool isFlip)
    {
        // The card comes from the parent's USTimelineEvent, cast to USTimelineBase to reach its
        // TimelineContainer, so this event must sit directly under such a timeline object.
        Transform obj = (this.transform.parent.GetComponent<USTimelineEvent>() as USTimelineBase).TimelineContainer.AffectedObject;
        if (isFlip)
        {
            obj.Find("icon").GetComponent<UISprite>().gameObject.SetActive(false);
            obj.Find("quality").GetComponent<UISprite>().gameObject.SetActive(false);
            obj.Find("name").GetComponent<UILabel>().gameObject.SetActive(false);
            obj.Find("count").GetComponent<UILabel>().gameObject.SetActive(false);
            obj.Find("cover").gameObject.SetActive(false);
            obj.Find("bk").GetComponent<UISprite>().spriteName = "pai1";
        }
        else
        {
            obj.Find("icon").GetComponent<UISprite>().gameObject.SetActive(true);
            obj.Find("quality").GetComponent<UISprite>().gameObject.SetActive(true);
            obj.Find("name").GetComponent<UILabel>().gameObject.SetActive(true);
            obj.Find("count").GetComponent<UILabel>().gameObject.SetActive(true);
            obj.Find("cover").gameObject.SetActive(true);
            obj.Find("bk").GetComponent<UISprite>().spriteName = "pai2";
        }
    }

    public override void ProcessEvent(float deltaTime)
    {       
    }

    public override void StopEvent()
    {
    }
}

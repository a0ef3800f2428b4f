/*
 * Types textToPrint into a UILabel at printRatePerCharacter seconds per character, and shows the
 * whole text at once when the rate is non-positive. FireEvent finds and shows the label and
 * records the text that was current before. StopEvent and UndoEvent hide the label and restore
 * that record. SetPrintText lets calling code put content into an NGUIPrintText found under a
 * sequencer.
 */
using UnityEngine;

[USequencerEvent("NGUI/PrintText")]
[USequencerFriendlyName("PrintText")]
public class NGUIPrintText : USEventBase
{
    public float printRatePerCharacter;

    private UILabel label;
    public string textToPrint = string.Empty;
    private string priorText = string.Empty;
    private string currentText = string.Empty;

    public void Clear()
    {
        if (label)
        {
            label.text = string.Empty;
        }
    }

    public override void FireEvent()
    {
        label = AffectedObject.GetComponent<UILabel>();

        if (!label)
        {
            Logger.LogError("NGUI/PrintText must assign to an UILabel object!");
            return;
        }

        priorText = currentText;
        currentText = textToPrint;
        if (printRatePerCharacter <= 0)
        {
            label.text = textToPrint;
        }
        else
        {
            label.text = string.Empty;
        }
        label.gameObject.SetActive(true);
    }

    public override void ProcessEvent(float deltaTime)
    {
        if (!label)
        {
            return;
        }
        if (printRatePerCharacter > 0)
        {
            // The characters shown are the whole rate periods elapsed: a rate of 0.05 and
            // deltaTime 0.23 give 4 characters, and once this reaches the length the full text
            // stays.
            int len = (int)(deltaTime / printRatePerCharacter);
            if (len < textToPrint.Length)
            {
                label.text = textToPrint.Substring(0, len);
            }
            else
            {
                label.text = textToPrint;
            }
        }
    }

    public override void StopEvent()
    {
        UndoEvent();
    }

    public override void UndoEvent()
    {
        // Only this bookkeeping field is restored; the label's text is left as it is.
        currentText = priorText;
        if (label)
        {
            label.gameObject.SetActive(false);
        }
    }

    public static NGUIPrintText SetPrintText(USSequencer seq,string content)
    {
        if (seq == null)
        {
            Logger.LogError("USSequencer is null. Content : {0}",content);
            return null;
        }

        NGUIPrintText instance = seq.GetComponentInChildren<NGUIPrintText>();
        if (instance)
        {
            instance.textToPrint = content;
        }

        return instance;
    }
}

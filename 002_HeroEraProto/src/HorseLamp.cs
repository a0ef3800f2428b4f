/*
 * Scrolls queued messages one at a time from the right edge of the panel's clip area to beyond its
 * left edge. Each message waits a fixed delay before it starts to move. Run adds three fixed
 * strings to the queue.
 */
using System.Collections.Generic;
using UnityEngine;

public class HorseLamp : MonoBehaviour
{
	private const float moveSpeed = 0.2f;
	private const float delaySecond = 3f;

	private string currentText;
	private UILabel labelText;
	private UIPanel panel;
	private float posXBegin;
	private float posXEnd;
	private List<string> listTextBuffer = new List<string>();
	private float curDelay = delaySecond;
	private bool isMoving;

	// Use this for initialization
	void Start()
	{
		panel = gameObject.GetComponent<UIPanel>();
		labelText = transform.Find("text").GetComponent<UILabel>();

		// In NGUI, clipRange x is the centre and z the width, so begin is the right edge and end
		// the left edge. Placing the label at the end lets the first Update load a queued message.
		posXBegin = panel.clipRange.x + panel.clipRange.z / 2;
		posXEnd = panel.clipRange.x - panel.clipRange.z / 2;

		labelText.transform.localPosition = new Vector3(posXEnd, labelText.transform.localPosition.y, labelText.transform.localPosition.z);
		labelText.text = string.Empty;
	}

	// Update is called once per frame
	void Update()
	{
		Vector3 pos = labelText.transform.localPosition;
		if(pos.x > posXEnd)
		{
			if(curDelay <= 0)
			{
				// Moves left at moveSpeed per second, but only after curDelay has counted down
				// from delaySecond.
				labelText.transform.Translate(-moveSpeed * Time.deltaTime, 0, 0, Space.Self);
			}
			else
			{
				curDelay -= Time.deltaTime;
			}
		}
		else
		{
			if(listTextBuffer.Count > 0)
			{
				labelText.text = listTextBuffer[0];
				listTextBuffer.RemoveAt(0);

				labelText.transform.localPosition = new Vector3(posXBegin, labelText.transform.localPosition.y, labelText.transform.localPosition.z);
				// The end point moves left by the label's scaled width so the text leaves the area
				// fully. Example: centre 0, width 400 and a label width of 100 at scale 1 give a
				// start of 200 and an end of -300.
				posXEnd = panel.clipRange.x - panel.clipRange.z / 2 - labelText.relativeSize.x * labelText.transform.localScale.x;
				curDelay = delaySecond;
			}
		}
	}

	public void Run()
	{
		listTextBuffer.Add("广播消息1234567890");
		listTextBuffer.Add("12345");
		listTextBuffer.Add("ABCDEFGHIJKLMNOPQRSTUVWXYZ");
	}
}

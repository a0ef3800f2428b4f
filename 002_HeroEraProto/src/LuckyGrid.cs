/*
 * Scrolls a three-item digit reel downward inside a UIPanel until it stops at the end of a
 * precomputed digit sequence. Run builds that sequence, and after the given delay Update starts
 * moving the items. Whenever the bottom item leaves the panel, it is moved above the top item and
 * given the next digit. Speed ramps up over the first accelBegin steps and down over the last
 * accelEnd; once the sequence is used up, the reel snaps into place and calls the callback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class LuckyGrid : MonoBehaviour
{
    private bool isRunning = false;
    private bool isWillStop = false;

    private List<int> listFillNum = new List<int>();

    private float moveSpeed;
    private UIPanel panel;
    private float itemHeight;
    private int curProgress;
    private float centerPos;
    private float delayTime;

    private Action recallFinish;

    private GameObject[] listItem = new GameObject[ItemNum];
    private const int ItemNum = 3;

    private const int accelEnd = 10;
    private const int accelBegin = 10;
    private const float maxSpeed = 2f;

    void Awake()
    {
        panel = GetComponent<UIPanel>();
        itemHeight = GetComponent<UIGrid>().cellHeight;
        for (int i = 0; i < ItemNum; ++i)
        {
            // Requires children Item1 to Item3, each with a "num" sprite, plus UIPanel and UIGrid
            // components on this object.
            listItem[i] = transform.Find(string.Format("Item{0}", i + 1)).gameObject;
        }
        Reset();
        centerPos = listItem[0].transform.localPosition.y;
    }

    public void Reset()
    {
        for (int i = 0; i < ItemNum; ++i)
        {
            // Sprite names end in (11 - i) % 10, so the items show 1, 0 and 9 from top down; Run
            // parses that last digit.
            listItem[i].transform.Find("num").GetComponent<UISprite>().spriteName = string.Format("caishendao_{0}", (11 - i) % 10);
        }
    }

    void Update()
    {
        if (isRunning)
        {
            #region 移动位置
            for (int i = 0; i < listItem.Length; ++i)
            {
                listItem[i].transform.Translate(new Vector3(0, -moveSpeed * Time.deltaTime, 0));
            }

            #endregion

            #region 纠正位置
            if (isWillStop)
            {
                float dis = listItem[0].transform.localPosition.y - centerPos;
                // Items move down, so this fires once the top item reaches or passes the center;
                // the three items then snap one cell apart.
                if (dis <= 0.1f)
                {
                    listItem[0].transform.localPosition = new Vector3(0, centerPos, 0);
                    listItem[1].transform.localPosition = new Vector3(0, centerPos - itemHeight, 0);
                    listItem[2].transform.localPosition = new Vector3(0, centerPos - 2 * itemHeight, 0);
                    isRunning = false;
                    if (recallFinish != null)
                    {
                        recallFinish();
                    }
                }
            }
            #endregion

            #region 把移除界面外的数字设置为填充值
            int last = listItem.Length - 1;
            Vector3 outView = listItem[last].transform.localPosition;
            outView.y += itemHeight / 2;
            Vector3 outView1 = listItem[last].transform.parent.TransformPoint(outView);
            // Tests the top edge of the bottom item, half a cell above its position, in world
            // space.
            if (!panel.IsVisible(outView1))
            {
                Vector3 pos = listItem[0].transform.localPosition;
                pos.y += itemHeight;
                Vector3 outTop = listItem[last].transform.parent.TransformPoint(pos);
                listItem[last].transform.position = outTop;

                // Rotates the array so that index 0 stays the top item.
                GameObject tmp = listItem[last];
                listItem[last] = listItem[1];
                listItem[1] = listItem[0];
                listItem[0] = tmp;
                tmp.transform.Find("num").GetComponent<UISprite>().spriteName = string.Format("caishendao_{0}", listFillNum[curProgress]);
                ++curProgress;
                if (curProgress >= listFillNum.Count)
                {
                    curProgress = listFillNum.Count - 1;
                    isWillStop = true;
                }
                else
                {
                    // With 19 digits, curProgress 4 gives a speed of 2 * 5 / 10 = 1; at 15 the
                    // slowdown branch, assigned last, gives 2 * 4 / 10 = 0.8.
                    if (curProgress + 1 < accelBegin)
                    {
                        moveSpeed = maxSpeed * ((curProgress + 1) * 1f / accelBegin);
                    }
                    if (curProgress > listFillNum.Count - accelEnd)
                    {
                        moveSpeed = maxSpeed * ((listFillNum.Count - curProgress) * 1f / accelEnd);
                    }
                }
            }
            #endregion
        }
    }

    public void Run(float delayTime, int randNum, int resultValue, Action recall)
    {
        listFillNum.Clear();

        string spriteName = listItem[0].transform.Find("num").GetComponent<UISprite>().spriteName;
        int curVal = int.Parse(spriteName.Substring(spriteName.Length - 1));
        // With a top digit of 7, randNum 12 and resultValue 3, the sequence is 8, 9, then 0 to 9,
        // 0, 1, then 0 to 4, 19 digits in all; a top digit of 9 starts a full 0 to 9 run.
        for (int i = (curVal + 1) % 10; i <= 9; ++i)
        {
            listFillNum.Add(i);
        }

        for (int i = 0; i < randNum; ++i)
        {
            listFillNum.Add(i % 10);
        }
        for (int i = 0; i <= resultValue + 1; ++i)
        {
            listFillNum.Add(i % 10);
        }

        recallFinish = recall;
        curProgress = 0;
        // Equals the first ramp step, 2 * 1 / 10.
        moveSpeed = 0.2f;
        isWillStop = false;
        this.delayTime = delayTime;
        StartCoroutine(DoAction());
    }

    IEnumerator DoAction()
    {
        yield return new WaitForSeconds(delayTime);
        isRunning = true;
    }
}

/*
 * Runs a row of ActiveChangeNum digit wheels as a slot-style counter. Update ticks every wheel
 * once per reshValue seconds. Begin releases the wheels from right to left with a waitTime delay
 * between each. Stop turns a number into per-wheel offsets in ShowValueArr, which Start sizes to
 * NumArr, then halts each wheel on its digit, also from right to left. The S and B keys call
 * Stop(TestNum) and Begin.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// （拉霸沙漏）UI变化特效
/// </summary>
public class ActiveSetValue : MonoBehaviour
{
    public ActiveChangeNum[] NumArr;
    public int TestNum = 255;
    public float reshValue = 0.08f;
    private float waitTime = 0.8f;
    private float[] ShowValueArr;
    private float reshSpeed = 0;

    void Start()
    {
        ShowValueArr = new float[NumArr.Length];
    }
    void Update()
    {
        // Countdown timer: the wheels only step when it runs out, then it restarts at reshValue.
        reshSpeed -= Time.deltaTime;
        if (reshSpeed <= 0)
        {
            for (int i = 0; i < NumArr.Length; i++)
            {
                if (NumArr[i] != null)
                {
                    NumArr[i].UpdateData();
                }
            }
            reshSpeed = reshValue;
        }

        if (Input.GetKeyDown(KeyCode.S))
        {
            Stop(TestNum);
        }
        if (Input.GetKeyDown(KeyCode.B))
        {
            Begin();
        }
    }
    /// <summary>
    /// 停止数值变化
    /// </summary>
    public void Stop(int value)
    {
        //去掉下层无效数值
        SetUIChange(value);
        StartCoroutine(SetUIShow_Stop());
    }
    IEnumerator SetUIShow_Stop()
    {
        for (int i = NumArr.Length - 1; i >= 0; i--)
        {
            if (NumArr[i] != null)
            {
                yield return new WaitForSeconds(waitTime);
                NumArr[i].IsStop = true;
                NumArr[i].SetValue(ShowValueArr[i]);
            }
        }
        StopCoroutine("SetUIShow_Begin");
    }
    /// <summary>
    /// 开始数值变化
    /// </summary>
    public void Begin()
    {
        StartCoroutine(SetUIShow_Begin());
    }
    IEnumerator SetUIShow_Begin()
    {
        for (int i = NumArr.Length - 1; i >= 0; i--)
        {
            if (NumArr[i] != null)
            {
                yield return new WaitForSeconds(waitTime);
                NumArr[i].IsStop = false;
            }
        }
    }
    /// <summary>
    /// 给UI设置初始化数据
    /// </summary>
    public void SetUIChange(int value)
    {
        string Value = value.ToString();
        int tem = Value.Length;
        for (int i = ShowValueArr.Length - 1; i >= 0; i--)
        {
            if (tem >= 1)
            {
                // Digits are taken from the right, one tenth of the strip per digit. For 255 with
                // three wheels this gives 0.2, 0.5, 0.5. Extra leading wheels get 0, and leading
                // digits beyond the wheel count are dropped.
                ShowValueArr[i] = int.Parse(Value[--tem].ToString()) * 0.1f;
            }
            else
            {
                ShowValueArr[i] = 0;
            }          
        }
    }
}

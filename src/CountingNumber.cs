using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
public class CountingNumber : MonoBehaviour
{
    /// <summary>
    /// Picks the curve used by ChangeTo; a value other than Linear, Easein or Easeout leaves
    /// changeFun unchanged.
    /// </summary>
    public EaseType changeType;
    private Text ChangingText;

    private int NowChangingNumber;
    private int Time_num=100;
    private int NowMaxNumber;
    private float Duration;
    private bool IsStart;
    private string MatchString = "";
    private float Times;
    private RangeInterpolator changeFun;

    /// <summary>
    /// 从起始值开始按changeType变换至目标值，通用方法
    /// </summary>
    /// <param name="time_num">起始数字</param>
    /// <param name="NowMaxNumber">达到的数字</param>
    /// <param name="duration">整个变化过程的时间</param>
    /// <param name="NowText">要变更的Text对象</param>
    /// <param name="matchString">改变的数字的字符串格式如“{0:N1}”、“{0:N2}”</param>
    public void OnChangeNumInit(int time_num, int NowMaxNumber, float duration, Text NowText, string matchString = "{0}")
    {
        ChangingText = NowText;
        Time_num = time_num;
        this.NowMaxNumber = NowMaxNumber;
        this.Duration = duration;
        MatchString = matchString;
        // Shows the start value at once, before the first Update advances it.
        ChangingText.text = string.Format(MatchString, time_num);
        ChangeTo();
    }
    public void ChangeTo()//按changeType选择变化曲线并开始变化
    {
        // Resets progress so ChangeTo can restart the count from Time_num without calling
        // OnChangeNumInit again.
        NowChangingNumber = Time_num;
        Times = 0f;
        IsStart = true;
        switch (changeType)
        {
            case EaseType.Linear:
                changeFun = CreateInterpolator<LinearInterpolator>();
                break;
            case EaseType.Easein:
                changeFun = CreateInterpolator<QuadraticCurve>();
                break;
            case EaseType.Easeout:
                changeFun = CreateInterpolator<SineCurve>();
                break;
        }
    }

    private RangeInterpolator CreateInterpolator<T>() where T : RangeInterpolator, new()
    {
        RangeInterpolator interpolator = new T();
        // The interpolator spans start to target over Duration, and Number_AddToMaxByIn_Number
        // adds its result to Time_num as an offset.
        interpolator.ReassignWindow(Time_num, NowMaxNumber, Duration);
        return interpolator;
    }

    /// <summary>
    /// 每帧推进数字变化
    /// </summary>
    private void Number_AddToMaxByIn_Number()
    {
        if (IsStart == false) return;
        // Progress advances by a fixed 0.02 per Update call, not by elapsed time, so with Duration
        // 1 the count ends after 50 frames.
        Times += 0.02f;
        int New_num = Time_num + changeFun.ComputeLevel(Times);
        // Text is rewritten only when the integer shown would change.
        if (New_num != NowChangingNumber)
        {
            NowChangingNumber = New_num;
            ChangingText.text = string.Format(MatchString, NowChangingNumber);
        }
        if (Times >= Duration)
        {
            BackToNoraml();
        }
    }
    /// <summary>
    /// 变化结束——显示目标值并停止
    /// </summary>
    private void BackToNoraml()
    {
        // The last write shows NowMaxNumber exactly, whatever value the curve reached on the final
        // step.
        ChangingText.text = string.Format(MatchString, NowMaxNumber);
        Times = 0f;
        IsStart = false;
    }

    private void OnDestroy()

    {

    }

    void Update()
    {
        Number_AddToMaxByIn_Number();
    }

    public bool IsInt(string KHJEPNNAHJF)

    {

        // An optional sign followed by any number of digits, so "-42" matches, as do "" and "+",
        // while "4.2" does not.
        return Regex.IsMatch(KHJEPNNAHJF, @"^[+-]?\d*$");

    }

}

/// <summary>
/// Drives a UI slider and label that show a value out of a maximum, and animates changes one unit
/// at a time. Init records the current and maximum values and draws them. After Init, SetValue
/// starts a coroutine that steps toward the new value, redrawing and waiting EffectInterval seconds
/// after each step. Before Init, SetValue just draws the value directly. On disable, the display
/// jumps straight to the target value.
/// </summary>
[System.Reflection.ObfuscationAttribute(Exclude = true)] //混淆声明)]
public class QMProgressHandler : UnityEngine.MonoBehaviour
{
    #region process == Slider + Label;

    public QMUILabelExtend mValueLabel;
    public UISlider mSlider;

    public float EffectInterval = 0.01f;//每个阶段的Delta
    private int mCurrentValue;
    private int mMaxValue;
    private int mNewValue;
    private string mValueEx = string.Empty;
    private bool mInited = false;

    public void Init(string valueExStr, int currentValue, int maxValue)
    {
        mValueEx = valueExStr;
        Init(currentValue, maxValue);
    }

    public void Init(int currentValue, int maxValue)
    {
        mInited = true;
        mCurrentValue = currentValue;
        mMaxValue = maxValue;
        SetLabelAndSlider(mCurrentValue);
    }

    public void SetValue(int newValue)
    {
        if (mInited)
        {
            mNewValue = newValue;
            StopCoroutine(Strings.EncodedStringCache.aeR());
            StartCoroutine(StartEffect());
        }
        else
        {
            // Before Init, mMaxValue is still 0, so the label shows a maximum of 0 and the slider
            // is set to 0.
            SetLabelAndSlider(newValue);
        }
    }

    private System.Collections.IEnumerator StartEffect()
    {
        // Each step moves by exactly 1. A change from 10 to 40 takes 30 steps, about 0.3 seconds
        // at the default interval of 0.01.
        while (mCurrentValue != mNewValue)
        {
            if (mCurrentValue > mNewValue)
            {
                mCurrentValue--;
            }
            else
            {
                mCurrentValue++;
            }
            SetLabelAndSlider(mCurrentValue);
            yield return new UnityEngine.WaitForSeconds(EffectInterval);
        }
        yield return 0;
    }

    private void SetLabelAndSlider(int value)
    {
        string sValue = Display.LocalizedText2.ApplyColor(value.ToString(), Display.ColorTag.Tone22);

        if (mValueLabel != null)
        {
            mValueLabel.SetText(mValueEx + sValue + Strings.EncodedStringCache.GetString46() + mMaxValue);
        }

        // The slider fraction is value divided by max, or 0 when max is 0. For example, 25 of 100
        // gives 0.25, and a value above the max gives more than 1.
        double result = mMaxValue != 0 ? (double)(value) / (double)mMaxValue : 0d;
        if (mSlider != null)
        {
            mSlider.sliderValue = (float)result;
        }
    }

    private void OnDisable()
    {
        StopCoroutine(Strings.EncodedStringCache.aeR());
        // The counter snaps to the target, so the shown value is final while the object is
        // disabled and when it is next drawn.
        mCurrentValue = mNewValue;
        SetLabelAndSlider(mNewValue);
    }

    #endregion

}

/*
 * Shows short tip banners. Each request's label is either matched against the banner built last,
 * which then only gets RefreshTime called on its LowTipMove, or turned into a new banner cloned
 * from one of two template children of m_LowGroup. The builder methods size the clone's background
 * from the measured text width plus a fixed padding, then fill in the text, activate the clone and
 * record it in currentLowTip, the only state shared between calls. Each panel hook runs its base
 * step first, then casts the argument to PanelCallbacks and passes its Label to one ShowOr method,
 * which picks the builder.
 */
using UnityEngine;
using UnityEngine.UI;
namespace MineNix
{
    /// <summary>
    /// Every overridden hook except LeaveUI needs a PanelCallbacks argument: a null argument fails
    /// when Label is read, and an argument of another type fails at the cast.
    /// </summary>
    public class LowTipPanel: UIPanelBase
    {
        /// <summary>
        /// Holds the two templates at child 0 and child 1. Instantiate with a parent appends clones
        /// as later children, so these two indices keep pointing at the templates.
        /// </summary>
        public Transform m_LowGroup;
        /// <summary>
        /// Only this most recent banner is compared against new labels, and earlier banners are
        /// neither tracked nor removed here. Unity's overloaded null check also treats a destroyed
        /// banner as null, so a new one gets built.
        /// </summary>
        GameObject currentLowTip;
        /// <summary>
        /// Builds a banner from template 0, whose child 0 is the background and child 1 the Text.
        /// </summary>
        private void CreatLowTip(string str)
        {
            GameObject temp = GameObject.Instantiate(this.m_LowGroup.GetChild(0).gameObject, m_LowGroup);
            // The height is read from the fresh copy, so it equals the template's height and is
            // kept unchanged below.
            Vector2 tempSize = temp.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta;
            var text = temp.transform.GetChild(1).GetComponent<Text>();
            // The width is the measured label width plus 552 padding, so a label measuring 300
            // gives an 852 wide background.
            var textLength = TextWidthMeasurer.MeasureStringWidthG(text, str) + 552;
            // When the label holds a colour tag, the measured width of a fixed tag pair is taken
            // off. If that pair measures 120, the example above ends at 732.
            if (str.Contains("<color="))
            {
                var temp_String = "<color=#50B8CC></color>";
                textLength -= TextWidthMeasurer.MeasureStringWidthG(text, temp_String);
            }
            // Only the x size changes; y stays at the template height read earlier.
            temp.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(textLength, tempSize.y);
            temp.transform.GetChild(1).GetComponent<Text>().text = str;
            // Instantiate copies the template's active state, so the clone is switched on
            // explicitly, after its size and text are set.
            temp.SetActive(true);
            // This clone becomes the banner that later labels are compared with.
            currentLowTip = temp;
        }
        /// <summary>
        /// With no current banner, or with a different label, a fresh banner is built from template
        /// 0 with padding 552.
        /// </summary>
        public void LowTipCreat(string str)
        {
            // String == is an exact ordinal match, so a label that differs by case or by one
            // character builds a new banner.
            if(currentLowTip!=null)
            {
                // The Text is found under either template's layout, so any banner can be compared.
                if(currentLowTip.GetComponentInChildren<Text>().text== str)
                {
                    // The clone must carry a LowTipMove from its template, or this call throws.
                    currentLowTip.GetComponent<LowTipMove>().RefreshTime();
                }
                else
                {
                    CreatLowTip(str);
                }
            }
            else
            {
                CreatLowTip(str);
            }
        }

        /// <summary>
        /// The base entry step runs before any banner is built.
        /// </summary>
        public override void EnterUI(object _param = null)
        {
            base.EnterUI(_param);
            PanelCallbacks param = (PanelCallbacks)_param;
            LowTipCreat(param.Label);
        }

        /// <summary>
        /// currentLowTip is not cleared here, so after the panel is re-entered an identical label
        /// still refreshes the old banner reference.
        /// </summary>
        public override void LeaveUI()
        {
            base.LeaveUI();
        }

        /// <summary>
        /// The base ShowOnResume step runs, then the label takes the same path as in EnterUI.
        /// </summary>
        public override void OnRefreshTip(object _param = null)
        {
            base.ShowOnResume(_param);
            PanelCallbacks param = (PanelCallbacks)_param;
            LowTipCreat(param.Label);
        }

        /// <summary>
        /// The base HidePanel step runs first, then ShowOrCloseTipLine0 picks the builder.
        /// </summary>
        public override void OnEnterShowTipLine0(object _param = null)
        {
            base.HidePanel(_param);
            PanelCallbacks param = (PanelCallbacks)_param;
            ShowOrCloseTipLine0(param.Label);
        }

        /// <summary>
        /// The base HideOnClose step runs first. OnPauseTipLine0 below feeds the same
        /// ShowOrPauseTipLine0 after ShowOnFocus instead.
        /// </summary>
        public override void OnEnterPauseTipLine0(object _param = null)
        {
            base.HideOnClose(_param);
            PanelCallbacks param = (PanelCallbacks)_param;
            ShowOrPauseTipLine0(param.Label);
        }

        public override void OnPauseTipLine0(object _param = null)
        {
            base.ShowOnFocus(_param);
            PanelCallbacks param = (PanelCallbacks)_param;
            ShowOrPauseTipLine0(param.Label);
        }

        /// <summary>
        /// The base ShowOnFocus step runs, then ShowOrReplayTipLine0 builds from template 1 in both
        /// of its branches.
        /// </summary>
        public override void OnReplayTipLine0(object _param = null)
        {
            base.ShowOnFocus(_param);
            PanelCallbacks param = (PanelCallbacks)_param;
            ShowOrReplayTipLine0(param.Label);
        }

        /// <summary>
        /// OnReplayTipLine1 and OnShowTipLine1 both run HideOnLeave and then ShowOrReplayTipLine1,
        /// so these two hooks behave identically.
        /// </summary>
        public override void OnReplayTipLine1(object _param = null)
        {
            base.HideOnLeave(_param);
            PanelCallbacks param = (PanelCallbacks)_param;
            ShowOrReplayTipLine1(param.Label);
        }

        public override void OnShowTipLine1(object _param = null)
        {
            base.HideOnLeave(_param);
            PanelCallbacks param = (PanelCallbacks)_param;
            ShowOrReplayTipLine1(param.Label);
        }

        /// <summary>
        /// After HideOnLeave, ShowOrRefreshTipLine1 clones template 0 in either branch, with
        /// padding 552 or 17.
        /// </summary>
        public override void OnRefreshTipLine1(object _param = null)
        {
            base.HideOnLeave(_param);
            PanelCallbacks param = (PanelCallbacks)_param;
            ShowOrRefreshTipLine1(param.Label);
        }

        /// <summary>
        /// Builds from template 1, whose layout is swapped: child 0 is the Text and child 1 the
        /// background. The indices below are reversed relative to CreatLowTip.
        /// </summary>
        private void CreatLowTip1(string str)
        {
            GameObject temp = GameObject.Instantiate(this.m_LowGroup.GetChild(1).gameObject, m_LowGroup);
            Vector2 tempSize = temp.transform.GetChild(1).GetComponent<RectTransform>().sizeDelta;
            var text = temp.transform.GetChild(0).GetComponent<Text>();
            // The padding here is 53, so a label measuring 300 gives 353.
            var textLength = TextWidthMeasurer.MeasureStringWidthG(text, str) + 53;
            // In C# source, "\\f" is the two characters backslash and f, not a form feed. When
            // they appear, the measured width of "resumeTimer" is subtracted.
            if (str.Contains("\\f"))
            {
                var temp_String = "resumeTimer";
                textLength -= TextWidthMeasurer.MeasureStringWidthG(text, temp_String);
            }
            temp.transform.GetChild(1).GetComponent<RectTransform>().sizeDelta = new Vector2(textLength, tempSize.y);
            temp.transform.GetChild(0).GetComponent<Text>().text = str;
            temp.SetActive(true);
            currentLowTip = temp;
        }

        /// <summary>
        /// Uses the same template 1 layout as CreatLowTip1, with padding 49.
        /// </summary>
        private void CreatLowTip2(string str)
        {
            GameObject temp = GameObject.Instantiate(this.m_LowGroup.GetChild(1).gameObject, m_LowGroup);
            Vector2 tempSize = temp.transform.GetChild(1).GetComponent<RectTransform>().sizeDelta;
            var text = temp.transform.GetChild(0).GetComponent<Text>();
            var textLength = TextWidthMeasurer.MeasureStringWidthG(text, str) + 49;
            // The subtracted string is the same marker that is tested for. A label measuring 300
            // whose marker measures 100 therefore ends at 300 + 49 - 100 = 249.
            if (str.Contains("++++++++++++++index="))
            {
                var temp_String = "++++++++++++++index=";
                textLength -= TextWidthMeasurer.MeasureStringWidthG(text, temp_String);
            }
            temp.transform.GetChild(1).GetComponent<RectTransform>().sizeDelta = new Vector2(textLength, tempSize.y);
            temp.transform.GetChild(0).GetComponent<Text>().text = str;
            temp.SetActive(true);
            currentLowTip = temp;
        }

        /// <summary>
        /// Clones the first template, where child 0 is the background and child 1 the Text.
        /// </summary>
        private void CreatLowTip3(string str)
        {
            GameObject temp = GameObject.Instantiate(this.m_LowGroup.GetChild(0).gameObject, m_LowGroup);
            Vector2 tempSize = temp.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta;
            var text = temp.transform.GetChild(1).GetComponent<Text>();
            // The padding is 1727. When the label contains the fixed marker tested below, the
            // width of "key" is taken off, not the marker's own width.
            var textLength = TextWidthMeasurer.MeasureStringWidthG(text, str) + 1727;
            if (str.Contains("被删掉了"))
            {
                var temp_String = "key";
                textLength -= TextWidthMeasurer.MeasureStringWidthG(text, temp_String);
            }
            temp.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(textLength, tempSize.y);
            temp.transform.GetChild(1).GetComponent<Text>().text = str;
            temp.SetActive(true);
            currentLowTip = temp;
        }

        /// <summary>
        /// Uses the template 1 layout again, with the largest padding, 1980.
        /// </summary>
        private void CreatLowTip4(string str)
        {
            GameObject temp = GameObject.Instantiate(this.m_LowGroup.GetChild(1).gameObject, m_LowGroup);
            Vector2 tempSize = temp.transform.GetChild(1).GetComponent<RectTransform>().sizeDelta;
            var text = temp.transform.GetChild(0).GetComponent<Text>();
            var textLength = TextWidthMeasurer.MeasureStringWidthG(text, str) + 1980;
            // When the label contains the fixed marker, the measured width of "half" is
            // subtracted.
            if (str.Contains("请求打开的UI是："))
            {
                var temp_String = "half";
                textLength -= TextWidthMeasurer.MeasureStringWidthG(text, temp_String);
            }
            temp.transform.GetChild(1).GetComponent<RectTransform>().sizeDelta = new Vector2(textLength, tempSize.y);
            temp.transform.GetChild(0).GetComponent<Text>().text = str;
            temp.SetActive(true);
            currentLowTip = temp;
        }

        /// <summary>
        /// Uses the template 0 layout with the smallest padding, 17.
        /// </summary>
        private void CreatLowTip5(string str)
        {
            GameObject temp = GameObject.Instantiate(this.m_LowGroup.GetChild(0).gameObject, m_LowGroup);
            Vector2 tempSize = temp.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta;
            var text = temp.transform.GetChild(1).GetComponent<Text>();
            var textLength = TextWidthMeasurer.MeasureStringWidthG(text, str) + 17;
            // A label containing "DelayEffect" has the measured width of "icon" removed.
            if (str.Contains("DelayEffect"))
            {
                var temp_String = "icon";
                textLength -= TextWidthMeasurer.MeasureStringWidthG(text, temp_String);
            }
            temp.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(textLength, tempSize.y);
            temp.transform.GetChild(1).GetComponent<Text>().text = str;
            temp.SetActive(true);
            currentLowTip = temp;
        }

        /// <summary>
        /// A changed label is built by CreatLowTip2 from template 1, while a first banner comes
        /// from CreatLowTip3 and template 0. The first banner and its replacements therefore use
        /// different templates.
        /// </summary>
        public void ShowOrReplayTipLine1(string str)
        {
            if (currentLowTip != null)
            {
                if (currentLowTip.GetComponentInChildren<Text>().text == str)
                {
                    currentLowTip.GetComponent<LowTipMove>().RefreshTime();
                }
                else
                {
                    CreatLowTip2(str);
                }
            }
            else
            {
                CreatLowTip3(str);
            }
        }

        /// <summary>
        /// Repeat check compares the Text of the current banner, whichever template it came from.
        /// </summary>
        public void ShowOrReplayTipLine0(string str)
        {
            if (currentLowTip != null)
            {
                if (currentLowTip.GetComponentInChildren<Text>().text == str)
                {
                    currentLowTip.GetComponent<LowTipMove>().RefreshTime();
                }
                else
                {
                    // Both branches use template 1: a changed label gets padding 1980 here, and a
                    // first banner gets padding 53 below.
                    CreatLowTip4(str);
                }
            }
            else
            {
                CreatLowTip1(str);
            }
        }

        /// <summary>
        /// Each ShowOr method below follows the same pattern, differing only in which builder makes
        /// the new banner.
        /// </summary>
        public void ShowOrExtendTipLine0(string str)
        {
            if (currentLowTip != null)
            {
                if (currentLowTip.GetComponentInChildren<Text>().text == str)
                {
                    currentLowTip.GetComponent<LowTipMove>().RefreshTime();
                }
                else
                {
                    // A changed label gets template 1 through CreatLowTip1, while a first banner
                    // comes from template 0 through CreatLowTip.
                    CreatLowTip1(str);
                }
            }
            else
            {
                CreatLowTip(str);
            }
        }

        /// <summary>
        /// Both branches clone template 0. They differ only in padding, 17 for a changed label and
        /// 552 for a first banner, and in the marker each adjusts for.
        /// </summary>
        public void ShowOrHoldTipLine1(string str)
        {
            if (currentLowTip != null)
            {
                if (currentLowTip.GetComponentInChildren<Text>().text == str)
                {
                    currentLowTip.GetComponent<LowTipMove>().RefreshTime();
                }
                else
                {
                    CreatLowTip5(str);
                }
            }
            else
            {
                CreatLowTip(str);
            }
        }

        /// <summary>
        /// Mirrors ShowOrReplayTipLine1 with the builders swapped: a first banner comes from
        /// template 1 through CreatLowTip2, and replacements come from template 0 through
        /// CreatLowTip3.
        /// </summary>
        public void ShowOrReplayTipLine1Swapped(string str)
        {
            if (currentLowTip != null)
            {
                if (currentLowTip.GetComponentInChildren<Text>().text == str)
                {
                    currentLowTip.GetComponent<LowTipMove>().RefreshTime();
                }
                else
                {
                    CreatLowTip3(str);
                }
            }
            else
            {
                CreatLowTip2(str);
            }
        }

        /// <summary>
        /// A changed label is built with padding 552 and a first banner with 17, both from template
        /// 0.
        /// </summary>
        public void ShowOrRefreshTipLine1(string str)
        {
            if (currentLowTip != null)
            {
                if (currentLowTip.GetComponentInChildren<Text>().text == str)
                {
                    currentLowTip.GetComponent<LowTipMove>().RefreshTime();
                }
                else
                {
                    CreatLowTip(str);
                }
            }
            else
            {
                CreatLowTip5(str);
            }
        }

        /// <summary>
        /// A changed label is built with padding 53 and a first banner with 1980, both from
        /// template 1.
        /// </summary>
        public void ShowOrCloseTipLine0(string str)
        {
            if (currentLowTip != null)
            {
                if (currentLowTip.GetComponentInChildren<Text>().text == str)
                {
                    currentLowTip.GetComponent<LowTipMove>().RefreshTime();
                }
                else
                {
                    CreatLowTip1(str);
                }
            }
            else
            {
                CreatLowTip4(str);
            }
        }

        /// <summary>
        /// The branches match ShowOrReplayTipLine1: CreatLowTip2 for a changed label, and
        /// CreatLowTip3 when no banner exists.
        /// </summary>
        public void ShowOrPauseTipLine1(string str)
        {
            if (currentLowTip != null)
            {
                if (currentLowTip.GetComponentInChildren<Text>().text == str)
                {
                    currentLowTip.GetComponent<LowTipMove>().RefreshTime();
                }
                else
                {
                    CreatLowTip2(str);
                }
            }
            else
            {
                CreatLowTip3(str);
            }
        }

        /// <summary>
        /// A changed label clones template 0 through CreatLowTip5, while a first banner clones
        /// template 1 through CreatLowTip4.
        /// </summary>
        public void ShowOrPauseTipLine0(string str)
        {
            if (currentLowTip != null)
            {
                if (currentLowTip.GetComponentInChildren<Text>().text == str)
                {
                    currentLowTip.GetComponent<LowTipMove>().RefreshTime();
                }
                else
                {
                    CreatLowTip5(str);
                }
            }
            else
            {
                CreatLowTip4(str);
            }
        }
    }
}

/*
 * Turns a button press on a text item into a callback with that item's index. initTextAction sets
 * the label and index, Awake wires the button, and clicks reach itemClickComplete only while
 * clickFlag is true.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace MineNix
{
    public class TextClickAction : MonoBehaviour
    {
        //click action
        public delegate void ItemClickHandler(int index);

        public TextClickAction.ItemClickHandler itemClickComplete;

        public bool clickFlag = true;

        private int itemIndex;

        //text content
        public UnityEngine.UI.Text infoText;

        public void TextUnSelectAction()
        {

        }

        private void Awake()
        {
            // Needs a Button on the same GameObject, or GetComponent finds none and this line
            // throws.
            this.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnButtonClick));
        }

        public void TextSelectAction()
        {

        }

        public void initTextAction(string text, int index)
        {
            this.infoText.text = text;
            this.itemIndex = index;
        }

        private void OnButtonClick()
        {
            // Setting clickFlag to false makes clicks do nothing.
            if (!this.clickFlag)
            {
                return;
            }
            // A handler must be assigned first, since the delegate is called without a null check.
            this.itemClickComplete(this.itemIndex);
        }
    }
}

/*
 * Keeps one button state and shows it on the Image attached to the same GameObject: normal is
 * white and clickable, the selected state is red and clickable, and the disabled state is gray
 * with raycasts off. Each setter and the Status property stores the new state first and then runs
 * RefreshVisuals or RefreshTints. The two refresh paths set identical colors and raycast flags for
 * each state, so either one gives the same result. The getters and CurrentState all return the
 * stored field.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MineNix
{
    public class ButtonShowEffect : MonoBehaviour
    {
            
            public enum ButtonState
        {
			normal,
	        selecct,
	        unenable
        }
        /// <summary>
        /// Starts as normal, the first enum member, but nothing touches the Image until a setter or
        /// Status runs.
        /// </summary>
        private ButtonState currentState;

            private void ShowDisabledTint()
        {

            // GetComponent returns null when no Image is attached, so this line would throw a
            // NullReferenceException.
            GetComponent<Image>().color = Color.gray;
            // With raycastTarget off, the Image takes no pointer hits, so the disabled button
            // ignores clicks.
            GetComponent<Image>().raycastTarget = false;
        }

        public ButtonState GetStateValue()
        {
            return currentState;
        }

            private void RefreshVisuals()
        {
            // There is no default branch, so a value cast outside the three members is stored but
            // leaves the Image unchanged.
            switch (currentState)
            {
                case ButtonState.normal:
                    ShowNormalPassive();
                    break;
                case ButtonState.selecct:
                    ShowSelected();
                    break;
                case ButtonState.unenable:
                    ShowDisabled();
                    break;
            }
        }

        public ButtonState GetStateCopy()
        {
            return currentState;
        }

            private void ShowSelectedTint()
        {
            GetComponent<Image>().color = Color.red;
            GetComponent<Image>().raycastTarget = true;
        }

        public ButtonState GetCurrentStateValue()
        {
            return currentState;
        }


        public ButtonState GetActiveStateValue()
        {
            return currentState;
        }

        /// <summary>
        /// Goes through RefreshVisuals, where normal stays clickable, as SetStateTints and Status
        /// keep it.
        /// </summary>
        public void SetStateVisuals(ButtonState newState)
        {
            // The field is assigned before the refresh because RefreshVisuals reads currentState
            // rather than the argument.
            currentState = newState;
            RefreshVisuals();
        }

            private void RefreshTints()
        {
            switch (currentState)
            {
                case ButtonState.normal:
                    ShowNormalTint();
                    break;
                case ButtonState.selecct:
                    ShowSelectedTint();
                    break;
                case ButtonState.unenable:
                    ShowDisabledTint();
                    break;
            }
        }

        public ButtonState GetDisplayStateValue()
        {
            return currentState;
        }

            private void ShowNormalTint()
        {
            GetComponent<Image>().color = Color.white;
            GetComponent<Image>().raycastTarget = true;
        }

        /// <summary>
        /// This property is read-only; Status is the write-only counterpart and refreshes the Image
        /// through RefreshTints.
        /// </summary>
        public ButtonState CurrentState
        {
            get
            {
                return currentState;
            }
        }

        public void SetStateTints(ButtonState newState)
        {
            currentState = newState;
            // For example, SetStateTints(unenable) turns the Image gray and switches raycasts off,
            // which is the same as passing unenable to SetStateVisuals.
            RefreshTints();
        }

            private void ShowSelected()
        {
            GetComponent<Image>().color = Color.red;
            GetComponent<Image>().raycastTarget = true;
        }

        public void SetStateVisualsAgain(ButtonState newState)
        {
            currentState = newState;
            RefreshVisuals();
        }

            private void ShowDisabled()
        {

            GetComponent<Image>().color = Color.gray;
            GetComponent<Image>().raycastTarget = false;
        }

            private void ShowNormalPassive()
        {

            // Like ShowNormalTint, the normal state here stays clickable, so
            // SetStateVisuals(normal) leaves a white button that takes input.
            GetComponent<Image>().color = Color.white;
            GetComponent<Image>().raycastTarget = true;
        }

        public ButtonState Status
        {
            set
            {
                // The value is stored before RefreshTints, which reads the field to pick a tint.
                currentState = value;
                RefreshTints();
            }
        }

        public void SetStateVisualsOnce(ButtonState newState)
        {
            currentState = newState;
            RefreshVisuals();
        }
    }
}

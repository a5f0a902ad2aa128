/*
 * Turns a press on this UI element into either a click or a horizontal drag that spins rotateTar
 * about the world up axis. OnPointerDown records the press position and arms Update, which decides
 * between click and rotation each frame until the left button is released.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace MineNix
{
	public class PlayerRotate : MonoBehaviour, IPointerDownHandler, IEventSystemHandler
	{
		private void Update()
		{
			if (this.isPressed && this.rotateTar != null)
			{
				// Offset from the press point, e.g. pressing at x=100 and moving to 140 gives -40,
				// beyond the 35 pixel dead zone, so rotation begins.
				float num = this.pressMouseX - Input.mousePosition.x;
				if (Input.GetMouseButtonUp(0))
				{
					this.isRotating = false;
					this.isPressed = false;
					if (this.isClick && this.clickAction != null)
					{
						this.clickAction();
					}
				}
				if (this.isRotating)
				{
					float num2 = this.lastMouseX - Input.mousePosition.x;
					this.lastMouseX = Input.mousePosition.x;
					// A 10 pixel leftward move this frame at rotateSpeed 1 turns the target 10
					// degrees.
					this.rotateTar.transform.forward = Quaternion.AngleAxis(this.rotateSpeed * num2, Vector3.up) * this.rotateTar.transform.forward;
					this.isClick = false;
				}
				if (num > 35f || num < -35f)
				{
					this.isRotating = true;
					return;
				}
				if (num > -35f && num < 35f)
				{
					this.isClick = true;
				}
			}
		}

		public void OnPointerDown(PointerEventData eventData)
		{
			this.lastMouseX = Input.mousePosition.x;
			this.pressMouseX = Input.mousePosition.x;
			this.isPressed = true;
		}

		public void OnCllick(Action action)
		{
			this.clickAction = action;
		}

		public GameObject rotateTar;

		private bool isRotating;

		private bool isPressed;

		private bool isClick;

		private float lastMouseX;

		private float pressMouseX;

		public PlayerRotate.ClickHandler m_OnCllickEvent;

		private System.Action clickAction;

		private float rotateSpeed = 1f;

		public delegate void ClickHandler();
	}
}

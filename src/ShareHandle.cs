/*
 * Projects a RectTransform onto the screen and returns a rectangle of the same size, centered on
 * the screen, as offsets plus width and height.
 */
using UnityEngine;

public class ShareHandle : MonoBehaviour
{
	public static Vector4Data OnShare(RectTransform rectTransform, Camera camera)
	{
		Rect rect = GetScreenRect(rectTransform, camera);
		int width = (int)rect.width;
		int height = (int)rect.height;
		// Only the measured size is kept: a 400-pixel-wide rect on a 1080-wide screen gives offset
		// 340.
		int num = (Screen.width - width) / 2;
		int num2 = (Screen.height - height) / 2;
		return new Vector4Data(num, num2, width, height);
	}

	private static Rect GetScreenRect(RectTransform target, Camera camera, bool roundToPixels = false)
	{
		Vector3[] array = new Vector3[4];
		Vector3[] array2 = new Vector3[4];
		target.GetWorldCorners(array);
		for (int i = 0; i < 4; i++)
		{
			array2[i] = camera.WorldToScreenPoint(array[i]);
			if (roundToPixels)
			{
				array2[i].x = (int)array2[i].x;
				array2[i].y = (int)array2[i].y;
			}
		}
		// Corner 0 is bottom-left and corner 2 is top-right, so their difference gives the size.
		return new Rect(array2[0].x, array2[0].y, array2[2].x - array2[0].x, array2[2].y - array2[0].y);
	}
}

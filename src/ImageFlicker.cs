/*
 * Fades the object's CanvasGroup alpha from 1 down to 0 and back up, over and over, at m_Speed
 * alpha per second. Each OnEnable adds a CanvasGroup if one is missing and restarts the cycle at
 * full opacity.
 */
using UnityEngine;
 
public class ImageFlicker : MonoBehaviour {
 
	
	private CanvasGroup alphaLight;
	private float value;
	private bool b1;
	private bool b2;
	public float m_Speed = 0.5f;
	
	void OnEnable()
	{
		this.SetupCanvasGroup();
	}
 
	void Update () {
		
		if(b1)
		{
			if(value>0)
			{
			    this.FadeOut();
			}
			else
			{
			    // Both checks run in the same Update, so once b2 is set here FadeIn already starts
			    // this frame.
			    b2 =true;
			    b1= false;
			}
		}
		
		if(b2)
		{
			if(value < 1)
			{
				this.FadeIn();
			}
			else
			{
			 	b2 = false;
			    b1 = true;
			}
		}
		
	}
	


private void SetupCanvasGroup()
{
this.alphaLight = this.gameObject.GetComponent<CanvasGroup>();
		if (this.alphaLight == null) {
			this.alphaLight = this.gameObject.AddComponent<CanvasGroup>();
		}
		this.b1 = true;
		this.b2 = false;
		this.alphaLight.alpha = 1;
		this.value = this.alphaLight.alpha;
}
private void FadeOut()
{
this.value -= Time.deltaTime * this.m_Speed;
			this.alphaLight.alpha = this.value;
}
private void FadeIn()
{
this.value += Time.deltaTime * this.m_Speed;
			this.alphaLight.alpha = this.value;
}

}

/*
 * Counts frames in real-time windows of at least updateInterval seconds and shows the resulting
 * rate on this object's Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowFPS : MonoBehaviour
{
	public float updateInterval = 0.5f;
	public int fpsTarget;
	
	private float lastInterval;
	private int frames;
	private float fps;
	private Text label;
	
	// Use this for initialization
	void Start () {
		ResetCounter();
	}
	
	// Update is called once per frame
	void Update () {
		frames++;
		float t = Time.realtimeSinceStartup;
		if (t >= lastInterval+updateInterval)
		{
			// Uses actual elapsed time: 31 frames in 0.52 s gives about 59.6.
			fps = frames / (t-lastInterval);
			frames = 0;
			lastInterval = t;
		}
		label.text = "" + fps;
	}
	
	private void ResetCounter()
	{
		lastInterval = Time.realtimeSinceStartup;
		frames = 0;
		label = GetComponent<Text>();
	}
}

using UnityEngine;

public class FPSDisplay : MonoBehaviour
{
	public GameObject popup;
	private TextMesh text;
	private TextMesh shadow;
	private float lastTime;
	private bool displayFPS = true;

	private float avgFps = 60;
	private float avgTime = 0.2f;

	void Start ()
	{
		text = popup.GetComponent<TextMesh>();
		shadow = popup.transform.GetChild(0).GetComponent<TextMesh>();
		lastTime = Time.realtimeSinceStartup;
	}

	void Update () {
		if (displayFPS) {
			var dTime = (float)(Time.realtimeSinceStartup - lastTime);
			lastTime = Time.realtimeSinceStartup;

			var c = 1.0f / dTime;
			float c_dTime = avgTime + dTime;
			// Time-weighted average: the old value weighs avgTime, the frame its dTime. 60 fps,
			// then a 1/30 s frame: (12 + 1) / 0.2333 ≈ 55.7.
			avgFps = ((avgFps * avgTime) + (c * dTime)) / c_dTime;

			c = avgFps;

			Color c1 = Color.yellow;
			Color c2 = Color.red;
			// Red at 0 fps, reaching yellow at 60 and above.
			Color c3 = Color.Lerp(c2, c1, c / 60);

			text.color = c3;
			text.text = c.ToString("0.0");
			shadow.text = text.text;
		}
	}
}

/*
 * Shows a smoothed frame rate on the popup's TextMesh and its first child's, red at 0 through
 * yellow at 60 and above.
 */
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
			var dTime = Time.realtimeSinceStartup - lastTime;
			lastTime = Time.realtimeSinceStartup;

			var c = 1.0f / dTime;
			// The old average weighs 0.2 and the new frame weighs its own length: at 60 with a
			// 0.02 s frame, (12 + 1) / 0.22 ≈ 59.1.
			avgFps = ((avgFps * avgTime) + (c * dTime)) / (avgTime + dTime);

			text.color = Color.Lerp(Color.red, Color.yellow, avgFps / 60);
			text.text = avgFps.ToString("0.0");
			shadow.text = text.text;
		}
	}
}

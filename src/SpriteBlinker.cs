/*
 * Fades the sprite's colour to blinkColor and back over each cycle of twice blinkDelay, starting
 * from the colour it had when enabled.
 */
using UnityEngine;

public class SpriteBlinker : MonoBehaviour {
	public float blinkDelay = 1.0f;
	public Color blinkColor;

	private SpriteRenderer mSpriteRenderer;
	private float mCurrTime;
	private Color mOriginalColor;

	void OnEnable () {
		mSpriteRenderer = GetComponent<SpriteRenderer>();
		mCurrTime = blinkDelay * 2.0f;
		mOriginalColor = mSpriteRenderer.color;
	}

	void Update () {
		mCurrTime -= Time.deltaTime;
		if (mCurrTime < 0) {
			mCurrTime = blinkDelay * 2.0f;
		}
		// With blinkDelay 1, a timer of 2 gives 1 (original colour) and a timer of 1 gives 0
		// (blinkColor).
		float percent = Mathf.Abs(mCurrTime - blinkDelay) / blinkDelay;
		mSpriteRenderer.color = Color.Lerp(blinkColor, mOriginalColor, percent);
	}
}

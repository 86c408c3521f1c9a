/*
 * Shows the base renderer and hides the active one on enable, then swaps which one is visible
 * every swapDelay seconds.
 */
using UnityEngine;

public class SpriteSwapper : MonoBehaviour {
	public float swapDelay = 1.0f;
	public SpriteRenderer baseSprite;
	public SpriteRenderer activeSprite;

	private float mCurrTime;

	void OnEnable () {
		mCurrTime = swapDelay;
		baseSprite.enabled = true;
		activeSprite.enabled = false;
	}

	void Update () {
		mCurrTime -= Time.deltaTime;
		if (mCurrTime < 0) {
			mCurrTime = swapDelay;
			baseSprite.enabled = !baseSprite.enabled;
			activeSprite.enabled = !activeSprite.enabled;
		}
	}
}

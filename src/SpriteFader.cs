/*
 * Fades the sprite's alpha over fadeDuration after a FadeIn or FadeOut message, then disables
 * itself; FadeOut runs the range backwards.
 */
using UnityEngine;

public class SpriteFader : MonoBehaviour {
	public float fadeDuration = 0.5f;
	public float startAlpha = 1.0f;
	public float endAlpha = 0.0f;

	private SpriteRenderer spr;
	private float currentTime;
	private float _startAlpha;
	private float _endAlpha;

	void OnEnable() {
		spr = GetComponent<SpriteRenderer>();
		currentTime = 0.0f;
	}

	void Update() {
		currentTime += Time.deltaTime;
		currentTime = Mathf.Min (currentTime, fadeDuration);
		Color curColor = spr.color;
		// Halfway, at 0.25 of 0.5 s, FadeIn with the defaults gives alpha 0.5; until either
		// message arrives, both ends are 0.
		curColor.a = Mathf.Lerp(_startAlpha,_endAlpha,currentTime / fadeDuration);
		spr.color = curColor;

		if (currentTime >= fadeDuration) {
			enabled = false;
		}
	}

	void FadeIn() {
		enabled = true;
		_startAlpha = startAlpha;
		_endAlpha = endAlpha;
	}

	void FadeOut() {
		enabled = true;
		_startAlpha = endAlpha;
		_endAlpha = startAlpha;
	}
}

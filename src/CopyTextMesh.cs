/*
 * Each frame copies the source object's TextMesh text into this object's TextMesh, once Start has
 * found both.
 */
using UnityEngine;

public class CopyTextMesh : MonoBehaviour {
	public GameObject source;

	private TextMesh mSourceTextMesh;
	private TextMesh mDestTextMesh;

	void Start() {
		if (source) {
			mSourceTextMesh = source.GetComponent<TextMesh>();
		}
		mDestTextMesh = GetComponent<TextMesh>();
	}

	void Update() {
		if (mSourceTextMesh && mDestTextMesh) {
			mDestTextMesh.text = mSourceTextMesh.text;
		}
	}
}

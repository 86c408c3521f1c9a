using UnityEngine;
using System.Collections;

/// <summary>
/// Import a achievement backdrop in format 480x360 in the "Resources/trophy" folder and use only this text and viola !
/// </summary>
public class AchievementPopup : MonoBehaviour
{

	private string currentPopupId;        // current trophy id
	private int popupWaiting;		// popup waiting count

	public GameObject popupRoot;

	public Transform image;				// transform for image (480x360)
	public Transform text;				// transform for text  (480x360)

	private void Awake ()
	{
		// Unsubscribed in OnDestroy so the static event stops calling a destroyed popup.
		MPAchievementManager.achievementUnlockedEvent += TryPrintTrophy;
	}

	void OnDestroy() {
		MPAchievementManager.achievementUnlockedEvent -= TryPrintTrophy;
	}

	///	Try to print
	public void TryPrintTrophy(string id)
	{
		popupRoot.SetActive(true);
		StartCoroutine(PrintTrophy(id));
	}

	private IEnumerator PrintTrophy(string id)
	{
		// Counts popups waiting or showing; the root is hidden only when this returns to zero.
		popupWaiting++;
		float length = 3f;

		Debug.Log("Achievement : " + id  + " Completed !");

		// Polls once a second until the current popup closes, so a queued one may wait up to a
		// second extra.
		while (currentPopupId != null)
		{
			yield return new WaitForSeconds(1);
		}

		Debug.Log("Print Achievement " + id);
		currentPopupId = id;

		// Texture comes from Resources/trophy/<id>; changing sharedMaterial affects every renderer
		// using it.
		if (text != null && image != null)
		{
			// update image texture
			image.GetComponent<Renderer>().sharedMaterial.mainTexture = (Texture)Resources.Load("trophy/"+currentPopupId);
		}
		yield return new WaitForSeconds(length);            // delay

		Debug.Log("Closing popup trophy id=" + currentPopupId);
		popupWaiting--;
		currentPopupId = null;

		// close if not used
		if (popupWaiting == 0) {
			popupRoot.SetActive(false);
		}
	}
}

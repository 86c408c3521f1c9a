using UnityEngine;
using UnityEngine.SceneManagement;

public class EventController : MonoBehaviour {

	public GameObject genericPopup;
	GameObject mCurrentPopup = null;

	protected void ShowPopup(GameObject prefab){
				
		// No-op when a popup is already showing or the prefab is null.
		if (mCurrentPopup != null)
			return;
		
		if(prefab == null)
			return;
		
		//instantiate the popup
		mCurrentPopup = (GameObject)Instantiate (prefab);
		mCurrentPopup.transform.parent = prefab.transform.parent;//sign the popup to the canvas in order to respect the possition.
		mCurrentPopup.transform.localPosition = prefab.transform.localPosition;
		mCurrentPopup.transform.localRotation = prefab.transform.localRotation;
		mCurrentPopup.transform.localScale = prefab.transform.localScale;

		//wake up the popup and panel
		mCurrentPopup.SetActive (true);
	}

	protected void HidePopup ()
	{
		
		if (mCurrentPopup != null) {		
						
			GameObject.Destroy (mCurrentPopup);
			// Destroy happens at frame end, so the field is cleared now to make IsPopupShown false
			// at once.
			mCurrentPopup = null;
		}
	}

	protected bool IsPopupShown(){
		return mCurrentPopup != null;
	}

	
}

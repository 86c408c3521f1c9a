using UnityEngine;

public class Localizer : MonoBehaviour
{

	void Awake ()
	{
		// Set before detecting, so system languages outside this set fall back to English.
		MPLocaleManager.instance.SetAvailableLanguages(MPLocaleManager.MPLanguageSet.MP_LANGSET_PEFIGS);
		MPLocaleManager.instance.AutoDetectLanguage();
	}

	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
	}
}

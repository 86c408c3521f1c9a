/*
 * Shows the string for textId on this object's GUIText and TextMesh, whichever exist. It looks the
 * string up in MPLocaleManager's active table or, when isPreloadable is set, in its preloaded
 * table. It refreshes when enabled and polls the manager every frame, reloading only when the
 * tracked language changes.
 */
using UnityEngine;

public class MPLocalizableText : MonoBehaviour
{
	public string textId = "LANG_ID";
	public bool isPreloadable = false;
	
	private MPLocaleManager.MPLanguage _currentLanguage;
	/// <summary>
	/// Each refresh sets this flag and the first read of NeedUpdate clears it, so that read reports
	/// true once.
	/// </summary>
	private bool _needUpdate = false;
	private string _text = string.Empty;
	private GUIText _guitxt;
	private TextMesh _meshtxt;
	private bool _init = false;
	
	// property accessor
	public string text
	{
		get
		{
			// Both accessors redo the lookup, so a value given to the setter is at once replaced
			// by the text for textId.
			UpdateTextId();
			return _text;
		}
		set
		{
			_text = value;
			UpdateTextId();
		}
	}

	public bool NeedUpdate
	{
		get
		{
			if (_needUpdate)
			{
				_needUpdate = false;
				return true;
			}

			return false;
		}
	}
	
	void Awake()
	{		
	}

	void OnEnable()
	{
		Init();
		UpdateTextId();
	}

	void Init()
	{
		// Runs once, so components added after the first enable are not picked up.
		if (_init == false)
		{
			_currentLanguage = MPLocaleManager.instance.GetCurrentLanguage(); 
			_guitxt = gameObject.GetComponent<GUIText>();
			_meshtxt = gameObject.GetComponent<TextMesh>();
			_init = true;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{	
		if (isPreloadable == true)
		{
			if (_currentLanguage != MPLocaleManager.instance.GetCurrentPreloadableLanguage())
			{
				_currentLanguage = MPLocaleManager.instance.GetCurrentPreloadableLanguage();
				UpdatePreloadableText();
			}
		}
		else
		{
			if (_currentLanguage != MPLocaleManager.instance.GetCurrentLanguage())
			{
				_currentLanguage = MPLocaleManager.instance.GetCurrentLanguage();
				UpdateText();
			}
		}
	}
	
	public void UpdatePreloadableText()
	{
		_needUpdate = true;
		// Uses the cached language, which Init takes from GetCurrentLanguage; if the preloadable
		// language differs, Update switches to it on the next frame.
		_text = MPLocaleManager.instance.GetPreloadedString(_currentLanguage, textId);
		updateGuiText();
		updateMeshText();
	}

	public void UpdateText()
	{
		_needUpdate = true;
		_text = MPLocaleManager.instance.GetString(textId);
		updateGuiText();
		updateMeshText();
	}

	public void UpdateTextId()
	{
		if (_init == false)
		{
			Init ();
		}

		if (isPreloadable == true)
		{
			UpdatePreloadableText();
		}
		else
		{
			UpdateText();
		}
	}

	private void updateGuiText()
	{
		if (_guitxt != null)
		{
			_guitxt.text = _text;
		}
	}

	private void updateMeshText()
	{
		if (_meshtxt != null)
		{
			_meshtxt.text = _text;
		}
	}
	
	private string getText()
	{
		if (_guitxt != null)
		{
			return _guitxt.text;
		}
		else if (_meshtxt != null)
		{
			return _meshtxt.text;
		}
		
		// should never happen
		return string.Empty;
	}
}

/*
 * Loads translated strings from CSV tables read by MPCSVReader and answers lookups by key. All
 * state is static: one table holds the active language's strings, and another holds preloaded
 * strings for every language in the preload file. A bit mask limits which languages may be chosen.
 * The shared instance runs PreloadLanguages on first access. SetLanguage or AutoDetectLanguage
 * must run before GetString finds anything, because the active table starts empty and a miss
 * returns the key itself.
 */
using UnityEngine;
using System.Collections;

public class MPLocaleManager
{
	private static MPLocaleManager __localeManager = null;
	/// <summary>
	/// Created on first access, which also reads the preload file; every field it touches is
	/// static, so any instance sees the same tables.
	/// </summary>
	public static MPLocaleManager instance {
		get {
			if (__localeManager == null) {
				__localeManager = new MPLocaleManager();
				__localeManager.Init();
				Debug.Log("MPLocaleManager Init !");
			}
			
			return __localeManager;
		}
	}
	
	// Preload file name
	private static string preloadFileName = "lang_preload";
	
	// lang file names : must have differents names !!!
	private static string[] langFiles = new string[]
	{
		null,
		"lang_en",
		"lang_fr",
		"lang_sp",
		"lang_it",
		"lang_ge",
		"lang_po",
		"lang_du",
		"lang_da",
		"lang_no",
		"lang_sw",
		"lang_su",
		"lang_ja",
		"lang_ch"
	};
	
	// current language list
	private static Hashtable _currentLangHT = new Hashtable();
	
	// preload language list
	private static Hashtable _preloadLangHT = new Hashtable();
	
	// current language
	private static MPLanguage _currentLanguage = MPLanguage.MP_LANG_OTHER;
	
	// preloadable languages (for GUITexts)
	private static MPLanguage _currentPreloadableLanguage = MPLanguage.MP_LANG_OTHER;
	
	// mask of available languages within one titleset
	private static MPLanguageSet _langSet = MPLanguageSet.MP_LANGSET_EXTENDED;

	public void AutoDetectLanguage()
	{
		MPLanguage lang = MPLanguage.MP_LANG_OTHER;
		
		// System languages without a case, Chinese included, stay MP_LANG_OTHER, which SetLanguage
		// turns into English.
		switch (Application.systemLanguage)
		{
		case SystemLanguage.Danish:		lang = MPLanguage.MP_LANG_DA; break;
		case SystemLanguage.Dutch:		lang = MPLanguage.MP_LANG_DU; break;
		case SystemLanguage.English:	lang = MPLanguage.MP_LANG_EN; break;
		case SystemLanguage.Finnish:	lang = MPLanguage.MP_LANG_SU; break;
		case SystemLanguage.French:		lang = MPLanguage.MP_LANG_FR; break;
		case SystemLanguage.German:		lang = MPLanguage.MP_LANG_GE; break;
		case SystemLanguage.Italian:	lang = MPLanguage.MP_LANG_IT; break;
		case SystemLanguage.Japanese:	lang = MPLanguage.MP_LANG_JA; break;
		case SystemLanguage.Norwegian:	lang = MPLanguage.MP_LANG_NO; break;
		case SystemLanguage.Portuguese:	lang = MPLanguage.MP_LANG_PO; break;
		case SystemLanguage.Spanish:	lang = MPLanguage.MP_LANG_SP; break;
		case SystemLanguage.Swedish:	lang = MPLanguage.MP_LANG_SW; break;
		default: break;
		}
		
		SetLanguage(lang); 
		
		Debug.Log("###############################################################");
		Debug.Log("MP LANG " + _currentLanguage + " used ######################");
		Debug.Log("###############################################################");
	}

	/*
	/ Initialization
	/
	*/
	public void Init()
	{
		PreloadLanguages();
	}
	
	/// <summary>
	/// Once a language is set, it is reapplied: a language now outside the mask falls back to
	/// English, and one still inside returns early without reloading.
	/// </summary>
	public void SetAvailableLanguages(MPLanguageSet langSet) {
		_langSet = langSet;

		if (_currentLanguage != MPLanguage.MP_LANG_OTHER) {
			SetLanguage (_currentLanguage);
		}
	}

	public void EnableLanguage(MPLanguageSet langSet) {
		SetAvailableLanguages (_langSet | langSet);
	}

	public void DisableLanguage(MPLanguageSet langSet) {
		// This clears the given bits: EFIGS with FR disabled keeps EN, IT, GE and SP.
		SetAvailableLanguages (_langSet & ~(_langSet & langSet));
	}
	/**
	 * Clear language
	 */
	public void Clean()
	{
		// _currentLanguage is left as is, so a later SetLanguage with that same language returns
		// early and the active table stays empty.
		if (_currentLangHT != null)
		{
			_currentLangHT.Clear();
		}
		if (_preloadLangHT != null)
		{
			_preloadLangHT.Clear();
		}
	}

	public void PreloadLanguages()
	{
		_preloadLangHT.Clear();

		string[,] str = null;
		
		Debug.Log ("<PreloadLanguages> Try to load preload file!");
		try
		{
			// The table is indexed [column, row], with column 0 the key and column 1 the value; a
			// null result or a UnityException leaves the preload table empty.
			str = MPCSVReader.Read(preloadFileName);
			if (str == null)
			{
				Debug.LogWarning ("<PreloadLanguages> " + preloadFileName + " not found...");
				return;
			}
		}
		catch (UnityException)
		{
			Debug.LogWarning ("<PreloadLanguages> error while loading " + preloadFileName + "...");
			return;
		}

		MPLanguage langParsed = MPLanguage.MP_LANG_OTHER;
		// Add into current language HT
		for (int i = 0; i < str.GetLength (1); i++)
		{			
			if (str [0, i] != null && str [0, i].Length > 0)
			{
				// A row whose key starts with # switches the language for the rows after it; its
				// value is read as the MPLanguage number, and a bad number keeps the previous
				// language.
				if (str[0, i].StartsWith("#")) {
					int lang;
					if (int.TryParse(str[1,i],out lang)) {
							langParsed = (MPLanguage)lang;						
					} else {
						Debug.LogError("Bad format for line " + i + " :" + str[0,i] + ";" + str[1,i]);
					}
				} else {
					if (langParsed == MPLanguage.MP_LANG_OTHER) {
						Debug.LogError ("language = MPLanguage.MP_LANG_OTHER !");
					}
					// After a row keyed # with value 2, a row keyed TITLE is stored under 2_TITLE;
					// rows before any # row get the 0_ prefix. Values are stored as read, and a
					// repeated key makes Add throw.
					string t_key = (int)langParsed + "_" + str [0, i];
					string t_val = str [1, i];
					_preloadLangHT.Add (t_key, t_val);
				}
			}
		}
	}

	public void SetLanguage(MPLanguage lang)
	{
		// Each language's bit is 1 shifted by its number. With PEFIGS (126), JA gives 4096 & 126 =
		// 0, so English is used. OTHER's bit 1 is in no named set, so it becomes English too.
		if ((_langSet & (MPLanguageSet)(1 << (int)lang)) == MPLanguageSet.MP_LANGSET_UNSET) {
			lang = MPLanguage.MP_LANG_EN;
		}

		if (_currentLanguage == lang) {
			return;
		}
		_currentLangHT.Clear ();
		
		// OTHER only gets here if bit 0 is in the mask, and it is still mapped to English; the
		// preloadable language follows the choice.
		_currentLanguage = (lang != MPLanguage.MP_LANG_OTHER ? lang : MPLanguage.MP_LANG_EN);
		_currentPreloadableLanguage = _currentLanguage;
		
		Debug.Log("Curr lang = " + _currentLanguage);

		// The file name is picked by enum value, so the langFiles order must match MPLanguage. A
		// null table leaves the language set with no strings.
		string[,] str = MPCSVReader.Read(langFiles[(int)_currentLanguage]);
		if (str == null)
		{
			return;
		}
		
		// Add into current language HT
		for (int i = 0; i < str.GetLength(1); i++)
		{			
			if (str[0, i] != null && str[0, i].Length > 0)
			{
				string t_key = str[0, i];
				string t_val = str[1, i];
				// Turns a backslash followed by n in the file into a line break.
				t_val = t_val.Replace("\\n", "\n");
				
				// Only rows with a non-empty key are kept; a repeated key makes Add throw partway,
				// keeping the rows read so far.
				_currentLangHT.Add(t_key, t_val);
			}
		}
	}

	public void SetPreloadableLanguage(MPLanguage lang)
	{
		_currentPreloadableLanguage = lang;
	}

	public MPLanguage GetCurrentPreloadableLanguage()
	{
		return _currentPreloadableLanguage;
	}

	public MPLanguage GetCurrentLanguage()
	{
		return _currentLanguage;
	}

	/// <summary>
	/// Lookup order: hardware-prefixed key, brand-prefixed key, plain key; NONE means no prefix.
	/// A missing text comes back as its key.
	/// </summary>
	public string GetString(string key)
	{
		if (key == null)
		{
			return "ERROR";
		}

		string langKey;
		if (MPHardwareManager.instance.hardware != MPHardwareManager.MPHardware.MP_HARDWARE_NONE)
		{
			// The prefix arrays are indexed by the hardware or brand enum value; a prefix p plus
			// START wins over plain START.
			langKey = MPHardwareManager.hardwarePrefix[(int)MPHardwareManager.instance.hardware] + key;
			if (_currentLangHT.ContainsKey(langKey))
			{
				return (string)_currentLangHT[langKey];
			}
		}
		
		if (MPHardwareManager.instance.brand != MPHardwareManager.MPBrand.MP_BRAND_NONE)
		{
			langKey = MPHardwareManager.brandPrefix[(int)MPHardwareManager.instance.brand] + key;
			if (_currentLangHT.ContainsKey(langKey))
			{
				return (string)_currentLangHT[langKey];
			}
		}
		
		if (_currentLangHT.ContainsKey(key))
		{
			return (string)_currentLangHT[key];
		}

		return key;
	}

	public string GetPreloadedString(MPLanguage lang, string key)
	{
		if (key == null)
		{
			return "ERROR";
		}
		
		string langKey;
		// Keys match the PreloadLanguages format, so language 2 and TITLE give 2_TITLE; a miss
		// returns that composed key, not the bare key.
		langKey = (int)lang + "_" + key;
		if (_preloadLangHT.ContainsKey(langKey))
		{
			return (string)_preloadLangHT[langKey];
		}

		return langKey;
	}

	public enum MPLanguage
	{
		/// <summary>
		/// These numbers index langFiles and set each language's bit in MPLanguageSet; MP_MAX_LANG
		/// counts the entries before it, and MP_FIRST_LANG equals English (1).
		/// </summary>
		MP_LANG_OTHER = 0,
		MP_LANG_EN,
		MP_LANG_FR,
		MP_LANG_SP,
		MP_LANG_IT,
		MP_LANG_GE,
		MP_LANG_PO,
		MP_LANG_DU,
		MP_LANG_DA,
		MP_LANG_NO,
		MP_LANG_SW,
		MP_LANG_SU,
		MP_LANG_JA,
		MP_LANG_CH,
		MP_MAX_LANG,
		MP_FIRST_LANG = MP_LANG_EN
	}

	public enum MPLanguageSet
	{
		/// <summary>
		/// Each flag is 1 shifted by the language number: EN 2, FR 4, SP 8, IT 16, GE 32, PO 64. No
		/// named set holds JA, CH or bit 0, and STANDARD has the same members as EXTENDED.
		/// </summary>
		MP_LANGSET_UNSET,
		MP_LANGSET_EN = 1 << (int)MPLanguage.MP_LANG_EN,
		MP_LANGSET_FR = 1 << (int)MPLanguage.MP_LANG_FR,
		MP_LANGSET_SP = 1 << (int)MPLanguage.MP_LANG_SP,
		MP_LANGSET_IT = 1 << (int)MPLanguage.MP_LANG_IT,
		MP_LANGSET_GE = 1 << (int)MPLanguage.MP_LANG_GE,
		MP_LANGSET_PO = 1 << (int)MPLanguage.MP_LANG_PO,
		MP_LANGSET_DU = 1 << (int)MPLanguage.MP_LANG_DU,
		MP_LANGSET_DA = 1 << (int)MPLanguage.MP_LANG_DA,
		MP_LANGSET_NO = 1 << (int)MPLanguage.MP_LANG_NO,
		MP_LANGSET_SW = 1 << (int)MPLanguage.MP_LANG_SW,
		MP_LANGSET_SU = 1 << (int)MPLanguage.MP_LANG_SU,
		MP_LANGSET_JA = 1 << (int)MPLanguage.MP_LANG_JA,
		MP_LANGSET_CH = 1 << (int)MPLanguage.MP_LANG_CH,
		
		MP_LANGSET_USA = MP_LANGSET_EN | MP_LANGSET_FR | MP_LANGSET_SP | MP_LANGSET_PO,
		MP_LANGSET_EFIGS = MP_LANGSET_EN | MP_LANGSET_FR | MP_LANGSET_IT | MP_LANGSET_GE | MP_LANGSET_SP,
		MP_LANGSET_PEFIGS = MP_LANGSET_EN | MP_LANGSET_FR | MP_LANGSET_IT | MP_LANGSET_GE | MP_LANGSET_SP | MP_LANGSET_PO,
		MP_LANGSET_EXTENDED = MP_LANGSET_EN | MP_LANGSET_FR | MP_LANGSET_IT | MP_LANGSET_GE | MP_LANGSET_SP | MP_LANGSET_PO | MP_LANGSET_SU | MP_LANGSET_SW | MP_LANGSET_DA | MP_LANGSET_DU | MP_LANGSET_NO,
		MP_LANGSET_STANDARD = MP_LANGSET_EN | MP_LANGSET_FR | MP_LANGSET_IT | MP_LANGSET_GE | MP_LANGSET_SP | MP_LANGSET_PO | MP_LANGSET_SU | MP_LANGSET_SW | MP_LANGSET_DA | MP_LANGSET_DU | MP_LANGSET_NO
	}
}

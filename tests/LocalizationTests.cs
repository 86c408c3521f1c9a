/*
 * Drives the localization components through a test scene. titleScene sets the UI culture before
 * building a Localizer, a TextMesh and an MPLocalizableText, so the language picked on activation
 * comes from that culture. The tests then check that text follows SetLanguage after one frame and
 * that preloadable text follows SetPreloadableLanguage on its own. They also check that lookups
 * prefer hardware- and brand-specific entries, and that Clean empties both the current and the
 * preloaded tables until PreloadLanguages refills them. MPLocaleManager.instance is shared by
 * every step, so each assertion depends on the state the calls before it left.
 */
using System.Globalization;
using UnityEngine;
using Xunit;
using Lang = MPLocaleManager.MPLanguage;
using LangSet = MPLocaleManager.MPLanguageSet;

public class LocalizationTests : SceneTest
{
	/// <summary>
	/// The culture is set and every component is added before SetActive(true), because the text is
	/// expected to be already localized right after activation.
	/// </summary>
	static TextMesh titleScene(string culture)
	{
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		GameObject go = Make("Title");
		go.AddComponent<Localizer>();
		TextMesh mesh = go.AddComponent<TextMesh>();
		go.AddComponent<MPLocalizableText>().textId = "Txt_ChangeProfile";
		go.SetActive(true);
		return mesh;
	}

	[Fact]
	public void LocalizerPicksTheSystemLanguageAndEnglishForAnUnknownOne()
	{
		Assert.Equal("Changer de profil", titleScene("fr-FR").text);
		Assert.Equal(Lang.MP_LANG_FR, MPLocaleManager.instance.GetCurrentLanguage());
		// Dutch is known but outside PEFIGS; Russian is not known at all.
		Assert.Equal("Change profile", titleScene("nl-NL").text);
		// pt-PT falls inside PEFIGS and gets Portuguese, while nl-NL just before it fell back to
		// English.
		Assert.Equal("Mudar de perfil", titleScene("pt-PT").text);
		Assert.Equal("Change profile", titleScene("ru-RU").text);
	}

	[Fact]
	public void LocalizableTextFollowsLanguageChanges()
	{
		TextMesh mesh = titleScene("fr-FR");
		GameObject gui = Make("Gui");
		GUIText guiText = gui.AddComponent<GUIText>();
		MPLocalizableText preloaded = gui.AddComponent<MPLocalizableText>();
		preloaded.textId = "Txt_ChangeProfile";
		preloaded.isPreloadable = true;
		gui.SetActive(true);
		Assert.Equal("Changer de profil", guiText.text);

		MPLocaleManager.instance.SetLanguage(Lang.MP_LANG_EN);
		// SetLanguage does not rewrite existing text at once: the mesh keeps the French string
		// until one frame has run.
		Assert.Equal("Changer de profil", mesh.text);
		Run(Dt);
		Assert.Equal("Change profile", mesh.text);
		Assert.Equal("Change profile", guiText.text);

		// SetPreloadableLanguage moves only the MPLocalizableText marked isPreloadable, so the
		// plain mesh stays on English.
		MPLocaleManager.instance.SetPreloadableLanguage(Lang.MP_LANG_GE);
		Run(Dt);
		Assert.Equal("Profil wechseln", guiText.text);
		Assert.Equal("Change profile", mesh.text);
	}

	[Fact]
	public void LocaleManagerSetsAndLooksUpWithPrefixes()
	{
		MPLocaleManager locale = MPLocaleManager.instance;
		locale.SetAvailableLanguages(LangSet.MP_LANGSET_PEFIGS);
		// With only PEFIGS available, asking for Dutch leaves English as the current language.
		locale.SetLanguage(Lang.MP_LANG_DU);
		Assert.Equal(Lang.MP_LANG_EN, locale.GetCurrentLanguage());

		locale.EnableLanguage(LangSet.MP_LANGSET_DU);
		locale.SetLanguage(Lang.MP_LANG_DU);
		// The next asserts trace the lookup rule. An unknown key comes back as itself. Once a
		// brand is set, that brand's entry replaces the plain one, and an entry for the exact
		// hardware wins over the brand entry. A hardware with no entry of its own, MP_XBOXONE
		// here, falls back to the brand entry.
		Assert.Equal("plain\nline", locale.GetString("Key"));
		Assert.Equal("Missing", locale.GetString("Missing"));
		MPHardwareManager.instance.brand = MPHardwareManager.MPBrand.MP_PLAYSTATION;
		Assert.Equal("brand", locale.GetString("Key"));
		MPHardwareManager.instance.hardware = MPHardwareManager.MPHardware.MP_PS4;
		Assert.Equal("ps4", locale.GetString("Key"));
		MPHardwareManager.instance.hardware = MPHardwareManager.MPHardware.MP_XBOXONE;
		Assert.Equal("brand", locale.GetString("Key"));
		MPHardwareManager.instance.Init();

		// Disabling the current language drops to English.
		locale.DisableLanguage(LangSet.MP_LANGSET_DU);
		Assert.Equal(Lang.MP_LANG_EN, locale.GetCurrentLanguage());
		// GetMenusText is expected to return the English text, matching the language the disable
		// left behind.
		Assert.Equal("Change profile", Make("Text").AddComponent<TextManager>().GetMenusText("Txt_ChangeProfile"));
	}

	[Fact]
	public void PreloadTableIsReadBySectionAndCleanEmptiesBoth()
	{
		MPLocaleManager locale = MPLocaleManager.instance;
		// After PreloadLanguages every section can be read by language. A key missing from a
		// section comes back with a numeric prefix and an underscore, not as the bare key that
		// GetString returns.
		locale.PreloadLanguages();
		Assert.Equal("Cambia profilo", locale.GetPreloadedString(Lang.MP_LANG_IT, "Txt_ChangeProfile"));
		Assert.Equal("Mudar de perfil", locale.GetPreloadedString(Lang.MP_LANG_PO, "Txt_ChangeProfile"));
		Assert.Equal("2_Missing", locale.GetPreloadedString(Lang.MP_LANG_FR, "Missing"));
		// Read returns null for a table name that has no data.
		Assert.Null(MPCSVReader.Read("lang_none"));

		locale.SetLanguage(Lang.MP_LANG_IT);
		// Clean empties both tables: GetString then returns the bare key and the preloaded lookup
		// returns the prefixed key. After PreloadLanguages runs again, GetString serves the
		// language set before the reload, Spanish here.
		locale.Clean();
		Assert.Equal("Txt_ChangeProfile", locale.GetString("Txt_ChangeProfile"));
		Assert.Equal("4_Txt_ChangeProfile", locale.GetPreloadedString(Lang.MP_LANG_IT, "Txt_ChangeProfile"));
		locale.SetLanguage(Lang.MP_LANG_SP);
		locale.PreloadLanguages();
		Assert.Equal("Cambiar de perfil", locale.GetString("Txt_ChangeProfile"));
	}
}

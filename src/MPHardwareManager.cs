/*
 * Holds the current platform brand and hardware model as static values behind a lazily created
 * singleton, along with prefix strings per brand and hardware. The instance property builds the
 * manager on first access and calls Init, which resets both values to their NONE members. The
 * instance properties read and write the same static fields, so every reference sees one shared
 * state.
 */
using UnityEngine;

public class MPHardwareManager {


    public enum MPBrand
    {
        MP_BRAND_NONE,
        MP_EDITOR,
        MP_PLAYSTATION,
        MP_NINTENDO,
        MP_MICROSOFT,
        MP_MAX_BRAND
    };

    public enum MPHardware
    {
        MP_HARDWARE_NONE,
        MP_EDITOR,
        MP_PS3,
        MP_PS4,
        MP_PSVITA,
        MP_WIIU,
        MP_3DS,
        MP_XBOX360,
        MP_XBOXONE,
        MP_MAX_HARDWARE
    };

    /// <summary>
    /// Entries follow MPHardware values in order, e.g. MP_XBOXONE (8) pairs with "XBOXONE_" and
    /// MP_HARDWARE_NONE with ""; MP_MAX_HARDWARE (9) has no entry.
    /// </summary>
    public static string[] hardwarePrefix = new string[]
    {
        "",
        "EDITOR_",
        "PS3_",
        "PS4_",
        "PSVITA_",
        "WIIU_",
        "3DS_",
        "XBOX360_",
        "XBOXONE_"
    };


    /// <summary>
    /// Entries follow MPBrand values in order, e.g. MP_MICROSOFT (4) pairs with "MICROSOFT_";
    /// MP_MAX_BRAND (5) has no entry.
    /// </summary>
    public static string[] brandPrefix = new string[]
    {
        "",
        "EDITOR_",
        "PLAYSTATION_",
        "NINTENDO_",
        "MICROSOFT_"
    };


    static MPHardwareManager __hwManager = null;

    static MPBrand _brand = MPBrand.MP_BRAND_NONE;
    static MPHardware _hardware = MPHardware.MP_HARDWARE_NONE;

    public MPBrand brand
    {
        get{return _brand;}
        set{_brand = value;}
    }

    public MPHardware hardware
    {
        get { return _hardware; }
        set { _hardware = value; }
    }


    public static MPHardwareManager instance
    {
        get
        {
            if (__hwManager == null)
            {
                __hwManager = new MPHardwareManager();
                __hwManager.Init();
                Debug.Log("MPHardwareManager Init !");
            }
            return __hwManager;
        }
    }

    public void Init()
    {
		
        _brand = MPBrand.MP_BRAND_NONE;
        _hardware = MPHardware.MP_HARDWARE_NONE;
    }

}

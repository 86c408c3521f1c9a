/*
 * Adjusts a camera's culling mask for the HUD layers. It does this for its own GameObject at
 * Start, or for any camera passed to the static HandleCamera.
 */
using UnityEngine;
using System.Collections.Generic;

public class MPCameraController : MonoBehaviour
{
    const bool SINGLE_SCREEN_IS_TV = true;

    public bool isHUDCam;

    private List<string> toIgnore;

    void Start()
    {
        if (toIgnore == null) toIgnore = new List<string>();
        toIgnore.Add("MPCameraController");

        HandleCamera(this.gameObject, isHUDCam, toIgnore);

    }

    public static GameObject HandleCamera(GameObject cameraObject, bool isHud, List<string> typesToIgnore, bool delayPositionReset = false)
    {
        Camera camera = cameraObject.GetComponent<Camera>();

        int hudLayerGamePad = LayerMask.NameToLayer("HUD_GP");
        int hudLayerTV = LayerMask.NameToLayer("HUD_TV");


        if (isHud)
        {
			// HUD cameras gain the HUD_TV layer; an undefined layer (-1) shifts as 31.
			camera.cullingMask |= 1 << hudLayerTV;
			
        }

        // Every handled camera loses HUD_GP, whether it is HUD or not. For example, if HUD_GP is
        // layer 9, the mask is ANDed with ~512, which clears bit 9 and keeps the rest.
        camera.cullingMask &= ~(1 << hudLayerGamePad);

		return null;
    }
}

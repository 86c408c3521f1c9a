/*
 * Passes every camera in the scene to the camera controller, except those whose name contains TV
 * or GamePad. A camera counts as HUD when its name or tag contains hudCameraTag.
 */
using UnityEngine;
using System.Collections.Generic;


public class MPAdaptAllCameras : MonoBehaviour {

    public List<string> typesToIgnore;

    public string hudCameraTag = "UI";


    void OnAdaptCameras() {


        Camera[] cameraObjects = GameObject.FindObjectsOfType<Camera>();

        Debug.LogWarning("adapting " + cameraObjects.Length + " cams    ");

        foreach (Camera camera in cameraObjects) {

            if (!camera.name.Contains("TV") && !camera.name.Contains("GamePad")) {

                bool isHud = camera.name.Contains(hudCameraTag) || camera.tag.Contains(hudCameraTag);

                GameObject newCam = MPCameraController.HandleCamera(camera.gameObject, isHud, typesToIgnore, true);

                // When HandleCamera returns a new camera object, a CopyCamera added to it is
                // pointed at the source camera.
                if (newCam) {

                    CopyCamera copyCamScript = newCam.AddComponent<CopyCamera>();
                    copyCamScript.target = camera;

                }


            }



        }

    }



}

using UnityEngine;
using System.Collections.Generic;
using System;

// Adds one or more layers to the culling mask for all cameras in the scene
public class AddLayerToCameras : MonoBehaviour
{
	public List< string > LayersToAdd;
	public bool onlyUICamera = true;
	
	void AddLayers ()
	{
		Camera[] cameras = FindObjectsOfType<Camera>();
		
        foreach(Camera cam in cameras){

			if( cam.tag.Contains("UI") || !onlyUICamera ){
				int cm = cam.cullingMask;
	            foreach(string l in LayersToAdd)
		        {
			        // An unknown layer name gives -1 and is skipped.
			        int layer = LayerMask.NameToLayer(l);
			        if(layer >= 0)
			        {
			            cm |= 1 << layer;
			        }
				}
				cam.cullingMask = cm;
			}
        }
	}
}

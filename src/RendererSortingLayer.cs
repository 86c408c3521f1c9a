/*
 * Applies sortingOrder to this object's Renderer each time the component is enabled.
 */
using UnityEngine;

public class RendererSortingLayer : MonoBehaviour 
{
	public int sortingOrder;

	void OnEnable()
	{
		gameObject.GetComponent<Renderer>().sortingOrder = sortingOrder;
	}
}

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// On an Activate or Activate12345 message, sets each entry's target active or inactive and
/// destroys inactive ones when asked. It then empties the list, so later messages do nothing.
/// </summary>
public class ObjectActivator : MonoBehaviour 
{
	[System.Serializable]
	public class ActivableObject
	{
		public bool active = true;
		public bool destroyIfInactive;
		public GameObject target;
	}
	public List<ActivableObject> objects;
	
	void Activate()
	{
		foreach(ActivableObject a in objects)
		{
			Debug.Log("Activating : " + a.target.name);
			if(a.active)
			{
				a.target.SetActive(true);
			}
			else
			{
				a.target.SetActive(false);
				if(a.destroyIfInactive)
				{
					// Unity defers Destroy to the end of the frame, after the deactivation above.
					Destroy(a.target);
				}
			}
		}
		objects.Clear();
	}
	
	void Activate12345()
	{
		foreach(ActivableObject a in objects)
		{
			if(a.active)
			{
				a.target.SetActive(true);
			}
			else
			{
				a.target.SetActive(false);
				if(a.destroyIfInactive)
				{
					Destroy(a.target);
				}
			}
		}
		objects.Clear();
	}
}

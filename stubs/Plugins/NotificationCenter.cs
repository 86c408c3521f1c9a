// Stand-in for the community NotificationCenter script: observers register for a notification
// name; posting sends that name as a message, with a Notification, to each live observer.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NotificationCenter
{
	static NotificationCenter s_defaultCenter;

	Dictionary<string, List<Component>> m_observers = new Dictionary<string, List<Component>>();

	public static NotificationCenter DefaultCenter
	{
		get
		{
			if (s_defaultCenter == null)
			{
				s_defaultCenter = new NotificationCenter();
			}
			return s_defaultCenter;
		}
	}

	public void AddObserver(Component observer, string name)
	{
		if (!m_observers.ContainsKey(name))
		{
			m_observers[name] = new List<Component>();
		}
		if (!m_observers[name].Contains(observer))
		{
			m_observers[name].Add(observer);
		}
	}

	public void PostNotification(Component sender, string name)
	{
		PostNotification(sender, name, null);
	}

	public void PostNotification(Component sender, string name, Hashtable data)
	{
		List<Component> observers;
		if (!m_observers.TryGetValue(name, out observers))
		{
			return;
		}
		observers.RemoveAll(o => !o);
		Notification notification = new Notification(sender, name, data);
		foreach (Component observer in observers.ToArray())
		{
			observer.SendMessage(name, notification, SendMessageOptions.DontRequireReceiver);
		}
	}
}

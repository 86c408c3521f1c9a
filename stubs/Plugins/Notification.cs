// Stand-in for the community NotificationCenter script's Notification: who posted, the name and
// the optional data.
using System.Collections;
using UnityEngine;

public class Notification
{
	public Component sender;
	public string name;
	public Hashtable data;

	public Notification(Component sender, string name, Hashtable data)
	{
		this.sender = sender;
		this.name = name;
		this.data = data;
	}
}

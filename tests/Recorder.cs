/*
 * Each handler appends the message name and its argument to two parallel lists, so calls[i] and
 * args[i] describe the same delivery. Handlers taking a Notification store either the notification
 * itself or one entry from its data.
 */
using System.Collections.Generic;
using UnityEngine;

// Records the messages a test object receives, in order.
public class Recorder : MonoBehaviour
{
	public List<string> calls = new List<string>();
	public List<object> args = new List<object>();

	void record(string name, object arg)
	{
		calls.Add(name);
		args.Add(arg);
	}

	void OnSelect() { record("OnSelect", null); }
	void OnUnselect() { record("OnUnselect", null); }
	void OnValid() { record("OnValid", null); }
	void OnHover(bool on) { record("OnHover", on); }
	void Ping(object arg) { record("Ping", arg); }
	void OnOpenPS(Notification n) { record("OnOpenPS", n); }
	void OnClosePS(Notification n) { record("OnClosePS", n); }
	void OnSetMenuState(Notification n) { record("OnSetMenuState", n.data["state"]); }
	void OnLoadScene(Notification n) { record("OnLoadScene", n.data["scene"]); }
}

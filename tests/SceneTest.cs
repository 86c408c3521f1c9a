using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene, with no app-wide subscribers left by earlier scenes.
public abstract class SceneTest
{
	protected const float Dt = 0.125f;

	protected SceneTest()
	{
		EngineHost.Clear();
		foreach (FieldInfo f in typeof(MPAppEvents).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
		{
			f.SetValue(null, null);
		}
		MPInputWrapper.enableMouseInputs = true;
		Steamworks.SteamFriends.SetPersonaName("Player");
	}

	// As a scene loads: made inactive, filled by the test, then activated.
	protected static GameObject Make(string name, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		go.transform.parent = parent == null ? null : parent.transform;
		return go;
	}

	protected static T Add<T>(string name, GameObject parent = null) where T : Component, new()
	{
		GameObject go = Make(name, parent);
		T c = go.AddComponent<T>();
		go.SetActive(true);
		return c;
	}

	// An MPInputManager action holding one key.
	protected static void KeyAction(GameObject manager, string name, KeyCode key)
	{
		Add<MPInputKey>(name, manager).key = key;
	}

	protected static void Run(float seconds)
	{
		EngineHost.RunFrames((int)(seconds / Dt), Dt);
	}
}

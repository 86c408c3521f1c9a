/*
 * Exercises the message-driven helper components on live objects. It covers
 * MPMessage.SendMessageTo, the delayed broadcast of SendMessageAfter, the Activate and
 * enable/disable switches, ObjectActivator lists and deferred destroys. It then checks objects
 * kept across a level load, MPTools.Invoke, and the post and search containers with their pooling
 * and data encoding. Each test builds objects with Make or Add, activates them and advances time
 * with Run, so assertions between Run calls check what has happened by that frame.
 */
using System.Collections.Generic;
using UnityEngine;
using WiiUPlugins;
using Xunit;

public class MessageTests : SceneTest
{
	[Fact]
	public void MessagesSendActivateEnableAndDestroy()
	{
		Recorder r = Add<Recorder>("R");
		// SendMessageTo reports delivery with a bool and returns false for an empty message or a
		// null target, so only this first call reaches calls.
		Assert.True(MPMessage.SendMessageTo("Ping", r.gameObject));
		Assert.False(MPMessage.SendMessageTo(string.Empty, r.gameObject));
		Assert.False(MPMessage.SendMessageTo("Ping", null));
		Assert.Single(r.calls);

		GameObject parent = Make("Parent");
		Recorder child = Add<Recorder>("Child", parent);
		SendMessageAfter after = parent.AddComponent<SendMessageAfter>();
		after.delay = 0.5f;
		after.message = "Ping";
		after.broadcast = true;
		parent.SetActive(true);
		// With delay 0.5 nothing has arrived after exactly 0.5 s; one more frame delivers it.
		// broadcast reaches the child Recorder under the parent, and the component disables itself
		// after sending.
		Run(0.5f);
		Assert.Empty(child.calls);
		Run(Dt);
		Assert.Single(child.calls);
		Assert.False(after.enabled);

		GameObject target = Make("Target");
		GameObject doomed = Make("Doomed");
		GameObject go = Make("Switches");
		go.AddComponent<ActivateTargetOnMessage>().target = target;
		go.AddComponent<ObjectEnabler>().target = doomed;
		go.AddComponent<ScriptEnabler>().targets = new List<MonoBehaviour> { r };
		go.SetActive(true);
		// Each message name is handled by a different component on the same object: Activate by
		// ActivateTargetOnMessage, the Target pair by ObjectEnabler and the Script pair by
		// ScriptEnabler.
		go.SendMessage("Activate");
		Assert.True(target.activeSelf);
		go.SendMessage("OnEnableTarget");
		Assert.True(doomed.activeSelf);
		go.SendMessage("OnDisableTarget");
		Assert.False(doomed.activeSelf);
		go.SendMessage("OnDisableScript");
		Assert.False(r.enabled);
		go.SendMessage("OnEnableScript");
		Assert.True(r.enabled);

		ObjectActivator activator = target.AddComponent<ObjectActivator>();
		// show keeps the default field values and ends active. hide sets active to false with
		// destroyIfInactive, so after Activate go is inactive and later destroyed. The objects
		// list is empty once every entry has been handled.
		ObjectActivator.ActivableObject show = new ObjectActivator.ActivableObject { target = doomed };
		ObjectActivator.ActivableObject hide = new ObjectActivator.ActivableObject { target = go, active = false, destroyIfInactive = true };
		activator.objects = new List<ObjectActivator.ActivableObject> { show, hide };
		target.SendMessage("Activate");
		Assert.True(doomed.activeSelf);
		Assert.False(go.activeSelf);
		Assert.Empty(activator.objects);
		doomed.AddComponent<DestroyOnMessage>();
		// DestroyObject defers destruction: doomed still exists until the next frame, and that
		// same frame also removes go, marked by hide above.
		doomed.SendMessage("DestroyObject");
		Assert.True(doomed);
		Run(Dt);
		Assert.False(doomed);
		Assert.False(go);
	}

	[Fact]
	public void KeptObjectsSurviveALoadAndToolsInvokeLater()
	{
		Recorder kept = Add<Recorder>("Kept");
		kept.gameObject.SetActive(false);
		// The component is added while the object is inactive, and the object is then reactivated.
		// The test expects it to survive LoadLevel while dropped does not.
		kept.gameObject.AddComponent<DontDestroyObject>();
		kept.gameObject.SetActive(true);
		Recorder dropped = Add<Recorder>("Dropped");
		int calls = 0;
		// A delay equal to the Run length fires within that Run. The second Invoke, queued after
		// the level load, is expected to fire as well.
		MPTools.Invoke(() => calls++, 0.5f);
		Run(0.5f);
		Assert.Equal(1, calls);
		Application.LoadLevel("Next");
		Run(Dt);
		Assert.True(kept);
		Assert.False(dropped);
		MPTools.Invoke(() => calls++, 0f);
		Run(Dt);
		Assert.Equal(2, calls);
	}

	[Fact]
	public void PostsSearchesAndPostParameters()
	{
		PostHash hash = new PostHash();
		MiiversePost a = new MiiversePost { postID = "a", osTime = 5 };
		MiiversePost b = new MiiversePost { postID = "b", osTime = 9 };
		hash.Add("a", a);
		hash.Add("b", b);
		// The times come from osTime: oldest 5 and newest 9. Removing b leaves 5 as the newest. An
		// empty hash reports long.MaxValue as oldest and long.MinValue as newest. Contains on
		// SearchTermToPost finds a post under any search term.
		Assert.Equal(5, hash.GetOldestPostTime());
		Assert.Equal(9, hash.GetNewestPostTime());
		SearchTermToPost terms = new SearchTermToPost();
		terms["cats"] = new PostHash();
		terms["dogs"] = hash;
		Assert.True(terms.Contains(b));
		Assert.True(hash.Remove(b));
		Assert.False(terms.Contains(b));
		Assert.Equal(5, hash.GetNewestPostTime());
		hash.Remove(a);
		Assert.Equal(long.MaxValue, hash.GetOldestPostTime());
		Assert.Equal(long.MinValue, hash.GetNewestPostTime());

		SearchParameters search = new SearchParameters { searchKey = "cats" };
		((PoolableObject)search).CheckOut();
		Assert.Null(search.searchKey);
		int id = search.ID;
		((PoolableObject)search).CheckOut();
		Assert.NotEqual(id, search.ID);
		search.searchKey = "dogs";
		Assert.Equal(new SearchParameters { searchKey = "dogs" }, search);
		Assert.NotEqual(new SearchParameters { searchKey = "cats" }, search);
		Assert.Equal("dogs", search.Clone().searchKey);

		PostParameters post = PostParameters.Instance();
		// Each character is stored as two bytes, high byte first, so "Ab" becomes 00 41 00 62.
		post.SetAppDataAsString("Ab");
		Assert.Equal(new byte[] { 0x00, 0x41, 0x00, 0x62 }, post.appData);
		// A screenshot is kept only when it is 800 by 450 in ARGB32. Attaching one in the default
		// format or 640 wide leaves none attached, dropping the previous one.
		post.AttachScreenshot(new Texture2D(800, 450, TextureFormat.ARGB32, false));
		Assert.NotNull(post.GetAttachedScreenshot());
		post.AttachScreenshot(new Texture2D(800, 450));
		Assert.Null(post.GetAttachedScreenshot());
		post.AttachScreenshot(new Texture2D(640, 450, TextureFormat.ARGB32, false));
		Assert.Null(post.GetAttachedScreenshot());
	}
}

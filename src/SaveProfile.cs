using System.Collections.Generic;

/// <summary>
/// A user's progress: finished levels, found toys and found secrets, each kept as "W&lt;world&gt;_L&lt;level&gt;".
/// </summary>
public class SaveProfile
{
	public List<string> finishedLevels = new List<string>();
	public List<string> toysFound = new List<string>();
	public List<string> secretsFound = new List<string>();

	public void OnFinishedLevel(int world, int level)
	{
		record(finishedLevels, world, level);
	}

	public void OnToyFound(int world, int level)
	{
		record(toysFound, world, level);
	}

	public void OnSecretFound(int world, int level)
	{
		record(secretsFound, world, level);
	}

	private static void record(List<string> list, int world, int level)
	{
		string key = "W" + world + "_L" + level;
		if (!list.Contains(key))
		{
			list.Add(key);
		}
	}
}

/*
 * A debug shortcut that marks every level finished and every toy and secret found, unlocks the
 * related achievements, and then saves the profile.
 */
using UnityEngine;

public class CheatsMgr : MonoBehaviour
{
	public bool unlockAllLvl = false;
 		
	void Update () 
	{
		if(MPInputManager.IsStarting("WorldRight", 1) && MPInputManager.IsUsed("WorldLeft", 1))
		{
			unlockAllLvl = true;
			Debug.Log("Unlocking all level");
		}
		
		if(unlockAllLvl)
		{
			unlockAllLvl = false;
			// This covers worlds 1 to 4 and levels 1 to 5. Level 5 of each world is only marked
			// finished and gets no toy or secret.
			for(int world = 1; world < 5; ++world)
			{
				for(int level = 1; level < 6; ++level)
				{		
					StaticSave.GetCurrentProfile().OnFinishedLevel(world,level);
					if(level != 5)
					{
						MPAchievementManager.Unlock("Toy_W"+world+"_L"+level);
						StaticSave.GetCurrentProfile().OnToyFound(world, level);
						StaticSave.GetCurrentProfile().OnSecretFound(world, level);
					}
				}
				MPAchievementManager.Unlock("Secret_W" + world);
			}
			StaticSave.Save();
		}
	}
}

/*
 * Static calls for controller color. The splash video scripts call SetColor when their video ends.
 */
using UnityEngine;

public class PS4ControllerColor
{
	
	public static void SetMPColor()
    {
    }
	
	public static void SetColor(int r, int g, int b)
	{
	}
    
   	public static void SetWorldColor(int w)//World for color change
	{
	}
     
}

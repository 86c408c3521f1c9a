// Stand-in for 2D Toolkit's tk2dTextMesh: the text it would show; Commit builds no mesh here.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text = string.Empty;

	public void Commit()
	{
	}
}

using UnityEngine;

/// <summary>
/// Reads a text resource of ';'-separated lines.
/// </summary>
public class MPCSVReader
{
	/// <summary>
	/// Returns str[column, row], or null when the resource is missing. Short lines leave their
	/// last columns null.
	/// </summary>
	public static string[,] Read(string resourceName)
	{
		TextAsset asset = Resources.Load(resourceName) as TextAsset;
		if (asset == null)
		{
			return null;
		}

		string[] lines = asset.text.Replace("\r\n", "\n").Split('\n');
		int columns = 0;
		foreach (string line in lines)
		{
			columns = Mathf.Max(columns, line.Split(';').Length);
		}

		string[,] str = new string[columns, lines.Length];
		for (int row = 0; row < lines.Length; row++)
		{
			string[] fields = lines[row].Split(';');
			for (int col = 0; col < fields.Length; col++)
			{
				str[col, row] = fields[col];
			}
		}
		return str;
	}
}

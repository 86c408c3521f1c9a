using System;
using UnityEngine;

// Prints the callbacks a menu item's SelectableItem sends to it.
public class ItemPrinter : MonoBehaviour
{
	void Selected()
	{
		Console.WriteLine("> selected: " + name);
	}

	void Validated(SelectableItem item)
	{
		Console.WriteLine("> validated: " + item.name);
	}
}

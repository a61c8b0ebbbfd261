/*
 * Start swaps a TextMesh's text for its translation from the table that Init fills, so Init must
 * run before objects start; text that has no entry is kept.
 */
using System.Collections.Generic;
using UnityEngine;

public class Translatable : MonoBehaviour
{
	private static Dictionary<string, string> translations = new Dictionary<string, string>();

	// Loads the "key=text" lines of Resources/Translations/<system language>.txt, if there is one.
	public static void Init()
	{
		translations.Clear();
		TextAsset table = Resources.Load("Translations/" + Application.systemLanguage) as TextAsset;
		if (table == null)
			return;
		foreach (string line in table.text.Split('\n'))
		{
			int separator = line.IndexOf('=');
			// Skips lines that have no '=' or have an empty key.
			if (separator > 0)
				translations[line.Substring(0, separator)] = line.Substring(separator + 1).TrimEnd('\r');
		}
	}

	void Start()
	{
		TextMesh textMesh = GetComponent<TextMesh>();
		string translation;
		if (translations.TryGetValue(textMesh.text, out translation))
			textMesh.text = translation;
	}
}

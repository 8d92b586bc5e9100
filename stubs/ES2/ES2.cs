// Replacement for Easy Save 2 (ES2), the paid Unity save asset that no registry serves, written from the game's
// calls: each value is kept under its key in one file in Application.persistentDataPath, written at every save,
// so that a later run reads what an earlier one wrote.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class ES2
{
	static string SaveFile => Path.Combine(Application.persistentDataPath, "es2save.txt");

	public static void Save<T>(T value, string key)
	{
		var values = Read();
		values[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllLines(SaveFile, values.Select(v => v.Key + "=" + v.Value));
	}

	public static T Load<T>(string key)
	{
		if (!Read().TryGetValue(key, out var value))
			throw new KeyNotFoundException("ES2: no value is saved under the key '" + key + "'");
		return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
	}

	public static bool Exists(string key) => Read().ContainsKey(key);

	static Dictionary<string, string> Read() =>
		File.Exists(SaveFile)
			? File.ReadAllLines(SaveFile).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();
}

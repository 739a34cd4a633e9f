/*
 * Turns CSV text assets under Resources/Table into typed row objects, cached per row type.
 * GetTable loads a table on its first request. ReadTable splits the text with a quote-aware
 * scanner, then for each data line sets the public field that each header column names, using
 * Parse to convert the cells. Lookups are linear Find scans that give null when no row matches,
 * and a cached table is never reloaded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Assets.Scripts.Cores;
using UnityEngine;

namespace Assets.Scripts.App
{
	// Each row type T has its table in Resources/Table/<T's name>.csv, read once on first use.
	public class GameFactory : Presenter
	{
		private readonly Dictionary<Type, List<dfFactoryItemBase>> tables = new Dictionary<Type, List<dfFactoryItemBase>>();

		public T GetFactoryItem<T>(int index) where T : dfFactoryItemBase
		{
			// The first row with that iFactoryIndex wins; if none has it, the result is null.
			return (T)GetTable(typeof(T)).Find(row => row.iFactoryIndex == index);
		}

		public dfItemInfo GetItemInfo(string itemCode)
		{
			return (dfItemInfo)GetTable(typeof(dfItemInfo)).Find(row => ((dfItemInfo)row).itemcode == itemCode);
		}

		public IEnumerator<dfFactoryItemBase> GetEnumerator<T>()
		{
			return GetTable(typeof(T)).GetEnumerator();
		}

		private List<dfFactoryItemBase> GetTable(Type type)
		{
			List<dfFactoryItemBase> table;
			if (!tables.TryGetValue(type, out table))
			{
				// A missing asset makes Load return null, so reading text throws and nothing is
				// cached for that type.
				tables[type] = table = ReadTable(type, Resources.Load<TextAsset>("Table/" + type.Name).text);
			}
			return table;
		}

		// The first line names the fields of the row type; a field may be quoted ("" inside quotes is one quote).
		private static List<dfFactoryItemBase> ReadTable(Type type, string csv)
		{
			List<List<string>> lines = new List<List<string>>();
			List<string> line = new List<string>();
			StringBuilder field = new StringBuilder();
			bool quoted = false;
			// The added newline closes a last line that has none, and it ensures csv[i + 1] exists
			// after any quote.
			csv += "\n";
			for (int i = 0; i < csv.Length; ++i)
			{
				char c = csv[i];
				// Inside quotes, a doubled quote appends one quote and skips the second: "a""b"
				// reads as a"b.
				if (quoted && c == '"' && csv[i + 1] == '"')
					field.Append(csv[++i]);
				else if (c == '"')
					quoted = !quoted;
				else if (quoted || (c != ',' && c != '\n' && c != '\r'))
					field.Append(c);
				else if (c != '\r')
				{
					line.Add(field.ToString());
					field.Clear();
					if (c == '\n')
					{
						// A blank line yields a single empty field and is skipped.
						if (line.Count > 1 || line[0].Length > 0)
							lines.Add(line);
						line = new List<string>();
					}
				}
			}

			List<dfFactoryItemBase> table = new List<dfFactoryItemBase>();
			for (int i = 1; i < lines.Count; ++i)
			{
				dfFactoryItemBase row = (dfFactoryItemBase)Activator.CreateInstance(type);
				for (int col = 0; col < lines[0].Count; ++col)
				{
					// GetField finds public fields, including the inherited iFactoryIndex; an
					// unknown header name gives null, and SetValue then throws.
					System.Reflection.FieldInfo info = type.GetField(lines[0][col]);
					info.SetValue(row, Parse(info.FieldType, lines[i][col]));
				}
				table.Add(row);
			}
			return table;
		}

		// Array items are separated by '|'.
		private static object Parse(Type type, string text)
		{
			if (type.IsEnum)
				return Enum.Parse(type, text);
			if (!type.IsArray)
				return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
			// Empty parts are dropped: "3|5" gives {3, 5}, and "" gives an empty array.
			string[] items = text.Split('|', StringSplitOptions.RemoveEmptyEntries);
			Array array = Array.CreateInstance(type.GetElementType(), items.Length);
			for (int i = 0; i < items.Length; ++i)
				array.SetValue(Parse(type.GetElementType(), items[i]), i);
			return array;
		}
	}
}

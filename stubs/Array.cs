// Stand-in for the engine script language's dynamic array (it can't be had here), as far as the
// scripts use it.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		public int length => items.Count;
		public object this[int index] => items[index];

		public void Add(object value) => items.Add(value);
	}
}

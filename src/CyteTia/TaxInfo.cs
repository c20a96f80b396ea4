/*
 * Plain tax records with an id, a name and an empty int list; DivisionTaxInfo adds a rate and a
 * count that starts at one.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CyteTia
{
	public class TaxInfo
	{
		public int id;

		public string name;

		public int curSelectIndex;

		public List<int> taxList = new List<int>();
	}

	public class DivisionTaxInfo
	{
		public int id;

		public int rate;

		public string name;

		public int count = 1;

		public List<int> taxList = new List<int>();
	}
}

/*
 * A data record pairing gender and job bytes with a model GameObject and an int useTime.
 */
using System;
using DG.Tweening;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.UI;

namespace CyteTia
{
   internal class MovieModelData
	{
		public byte gender;
		public byte job;
		public UnityEngine.GameObject model;
		public int useTime;
	}
}

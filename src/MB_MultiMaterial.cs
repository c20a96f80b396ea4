using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class MB_MultiMaterial
{
	public Material combinedMaterial;

	/// <summary>
	/// Starts as an empty list, so a new instance never has it null.
	/// </summary>
	public List<Material> sourceMaterials = new List<Material>();
}

using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class MB_AtlasesAndRects
{
	public Texture2D[] atlases;

	/// <summary>
	/// Unity's serializer skips Dictionary fields, so this map is not saved with the object.
	/// </summary>
	public Dictionary<Material, Rect> mat2rect_map;

	public string[] texPropertyNames;
}

/*
 * Base for terrain pieces: a width plus a cursor over the vertices handed out so far.
 */
using UnityEngine;

public abstract class TerrainBlock : MonoBehaviour 
{
	[HideInInspector]
	public int Width;

    public int CurrentCount { get; set; }
    public int CountLeft { get; set; }
}

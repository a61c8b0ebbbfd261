/*
 * Builds a hill of Length points on the first GetVerts call. Each point's height comes from Perlin
 * noise seeded with the previous point's height, multiplied by a growing octave factor, scaled by
 * Height and lifted by lastVertexPoint. Later calls hand out the next count points and advance the
 * inherited CurrentCount and CountLeft cursor.
 */
using UnityEngine;
using System.Collections.Generic;

public class HillGenerator2000 : TerrainBlock 
{
	public int Length;

    [Range(-1f,1f)]
	public float Height;

	public float Scale;
	public float Operator;

    float octave = 1f;

    float previousHeight;

    private int pointCount;

    private Vector2[] points;

	// Use this for initialization
	void Awake () 
	{
        Width = Length;
	}

	public Vector2[] GetVerts(int count, float lastVertexPoint)
	{
        if (points == null)
        {
            Width = Length;
            points = new Vector2[Length];
            CountLeft = points.Length;
            octave = 1f;

                for (int i = 0; i < Length; i++)
                {
                    // Chaining each height into the next sample keeps neighbouring points related.
                    // Octave grows by 0.1 per point, so point 10 is multiplied by 2.0.
                    points[i] = Noise(i, previousHeight, lastVertexPoint);
                    previousHeight = points[i].y;
                    octave += .1f;
                }
        }

        List<Vector2> returnList = new List<Vector2>();
		for (int i = CurrentCount; i < CurrentCount + count; i++) 
		{       
			returnList.Add(points[i]);
		}

		// Moves the shared cursor so the next call continues where this one stopped.
		CountLeft -= count;
		CurrentCount += count;

		return returnList.ToArray();
	}

    // Generates a random value based on perlin noise
    private Vector2 Noise(float index, float y, float offset)
    {
        // Higher previous heights widen the y scale, which slows how fast the noise changes.
        float newScale = Scale + (y * 2);

        float noise = Mathf.PerlinNoise((index + 1) / Scale, y / (newScale)) * octave;

        noise *= Height;

        return new Vector2(index, noise + offset);
    }
}

/*
 * A checkpoint's objectives, and whether a win has marked it completed.
 */
using System.Collections.Generic;

public class CheckpointData
{
	public List<Objective> Objectives;
	public bool Completed;
}

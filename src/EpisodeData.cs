/*
 * An episode as its ordered checkpoints, reached with the 1-based CurrentCheckpoint minus one.
 */
using System.Collections.Generic;

public class EpisodeData
{
	public List<CheckpointData> Checkpoints;
}

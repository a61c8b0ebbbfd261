/*
 * Decides whether the episode is won or lost when something enters the finish trigger. Only bodies
 * whose root is named "Boss" or tagged "Container" count, and only once per line, while the player
 * is alive. A player's tire, head or body wins the episode. In episode 5 it goes through
 * EscobarFinish instead, which compares the sack count with the BallSack objective. Anything else
 * that arrives first kills the player, points the camera at the line and finishes as a loss.
 */
using UnityEngine;
using Enums;

public class FinishLine : MonoBehaviour
{
    public bool visited { get; set; }

    private bool isRunning;
    private string  dialogue;
    private bool runDialog = false;

    // Use this for initialization
    void Start()
    {
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.transform.root.gameObject.name.Contains("Boss") || other.transform.root.tag.Contains("Container"))
        {
            if (!GameManager.IsDead && !visited)
            {
                // Marked before the part check, so a first contact from any other collider settles
                // the race as lost.
                visited = true;
                if (other.CompareTag("front_tire") || other.CompareTag("rear_tire") || other.CompareTag("Head") || other.CompareTag("Body"))
                {
                    if (!other.transform.root.name.Contains("Boss"))
                    {
                        if (GameInfo.CurrentEpisode == 5)
                            EscobarFinish();
                        else
                            GameEvents.instance.FinishEpisode(true);
                        return;
                    }
                }

                IngameCharacterController.instance.Die(DeathType.BossLose);
                SmoothCamera2D.instance.SetTarget(this.transform);
                GameEvents.instance.FinishEpisode(false);
            }
        }
    }

    private void EscobarFinish()
    {
        // GameInfo episode and checkpoint numbers start at 1, hence the minus one.
        CheckpointData currentCP = PlayerProgression.Episodes[GameInfo.CurrentEpisode - 1].Checkpoints[GameInfo.CurrentCheckpoint - 1];
        foreach (var objective in currentCP.Objectives)
        {
            if (objective is BallSack)
            {
                BallSack sack = objective as BallSack;
                if (SackCounter.instance != null)
                {
                    // With a requirement of 10, a count of 12 wins and a count of 9 loses.
                    if (SackCounter.instance.SackCount >= sack.Requirement)
                    {
                        visited = true;
                        GameEvents.instance.FinishEpisode(true);
                    }
                    else
                    {
                        visited = true;
                        IngameCharacterController.instance.Die(DeathType.BossLose);
                        SmoothCamera2D.instance.SetTarget(this.transform);
                        GameEvents.instance.FinishEpisode(false);
                    }
                }
                else
                {
                    // With no SackCounter in the scene, the run counts as lost.
                    IngameCharacterController.instance.Die(DeathType.BossLose);
                    SmoothCamera2D.instance.SetTarget(this.transform);
                    GameEvents.instance.FinishEpisode(false);
                }
            }
        }
    }
}

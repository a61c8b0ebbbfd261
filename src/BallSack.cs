/// <summary>
/// Requirement is the number of sacks to collect before the finish line.
/// </summary>
public class BallSack : Objective
{
}

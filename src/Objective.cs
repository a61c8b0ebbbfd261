/// <summary>
/// A checkpoint goal that holds only the count it requires.
/// </summary>
public class Objective
{
	public int Requirement;
}

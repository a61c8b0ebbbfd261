/*
 * A Button that also holds the Episode its endless preview click sends.
 */
using Enums;

public class EndlessButton : Button 
{
	public Episode Episode;
}

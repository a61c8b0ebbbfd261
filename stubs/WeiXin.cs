// Share stand-in for the WeiXin SDK: keeps what was shared instead of sending it.
using System.Collections.Generic;

public static class WeiXin
{
	public static List<string> Shared = new List<string>();

	public static void Share(string text, bool moments)
	{
		Shared.Add((moments ? "moments: " : "friend: ") + text);
	}
}

// Stand-in for the on-screen score flash add-on (not the add-on): Push prints the message.
using System;

public static class ScoreFlash
{
	public static void Push (object message)
	{
		Console.WriteLine ("flash: " + message);
	}
}

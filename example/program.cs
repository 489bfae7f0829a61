/*
 * Starts the hunt scene: --tablet for a tablet screen, --no-gyro for a phone without a gyroscope.
 * Reads the player's commands from standard input, one a line, and prints the screen after each;
 * the saved keys are kept in playerprefs.txt in the folder it starts in.
 */
using System;
using System.Globalization;
using System.Linq;

class program
{
	static void Main(string[] args)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		game session = new game("playerprefs.txt", args.Contains("--tablet"), !args.Contains("--no-gyro"));
		Console.WriteLine("commands: wait SECONDS | tap BUTTON | pick | aim PITCH YAW");
		session.wait(game.step);
		Console.WriteLine(session.screen());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim() != "")
				Console.WriteLine(session.run(line));
		}
	}
}

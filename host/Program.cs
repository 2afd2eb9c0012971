// The start: plays Unity's part. Builds the first scene, then reads typed commands (one a line) from standard input.
using System;

public static class Program
{
	public static int Main(string[] args)
	{
		Host host = new Host();
		host.Start();
		string line;
		while (!host.Quit && (line = Console.ReadLine()) != null) host.Run(line);
		return 0;
	}
}

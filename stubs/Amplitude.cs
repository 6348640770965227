// Stand-in for the Amplitude analytics SDK: initializing it is printed, and nothing is sent.
using System;

public class Amplitude
{
	public static readonly Amplitude Instance = new Amplitude();

	public void init(string apiKey)
	{
		Console.WriteLine("Amplitude initialized");
	}
}

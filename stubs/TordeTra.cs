// Stand-in for the TordeTra ads and analytics plug-in: it shows and sends nothing, and prints a line a call.
using System;

public class TordeTra {
	public static readonly TordeTra Instance=new TordeTra();

	public void ShowBanner() {
		Console.WriteLine("TordeTra: ShowBanner");
	}

	public void HideBanner() {
		Console.WriteLine("TordeTra: HideBanner");
	}

	public void ShowSequence(int sequence) {
		Console.WriteLine("TordeTra: ShowSequence "+sequence);
	}

	public void LogScreen(string screen) {
		Console.WriteLine("TordeTra: LogScreen "+screen);
	}
}

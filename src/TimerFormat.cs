using UnityEngine;

/// <summary>
/// Text and size of the countdown label that both scripts draw.
/// </summary>
public class TimerFormat {
	/// <summary>
	/// Whole seconds as m:ss. Example: 159 gives 2:39.
	/// </summary>
	public static string FormatTime(int seconds) {
		return (seconds / 60) + ":" + (seconds % 60).ToString("00");
	}

	/// <summary>
	/// Scales a font size from the 800-pixel reference width, truncated, as GetWidth does.
	/// Example: on a 1600-pixel screen, 20 gives 40.
	/// </summary>
	public static int getFontSize(int size) {
		float percentage = (size*100)/800f;
		return (int)(Screen.width * percentage /100);
	}
}

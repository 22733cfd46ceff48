using UnityEngine;

public class TimerFormat {

	/// <summary>
	/// Minutes and seconds, two digits each. For example, 150 gives "02:30".
	/// </summary>
	public static string FormatTime(int seconds)
	{
		return (seconds / 60).ToString("00") + ":" + (seconds % 60).ToString("00");
	}

	/// <summary>
	/// Scales a font size from the 800-wide design to the screen's width, truncating. For example,
	/// on a 1600-wide screen getFontSize(22) returns 44.
	/// </summary>
	public static int getFontSize(int size)
	{
		float percent = (size * 100.0f) / 800.0f;
		return (int)(Screen.width * percent / 100.0f);
	}
}

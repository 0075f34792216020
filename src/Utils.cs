using UnityEngine;

/// <summary>
/// Screen-scaling helpers. resX and resY record the screen size at the time the class is first used
/// and act as the reference resolution.
/// </summary>
public class Utils
{
	public Utils ()
	{
	}
	
	public static float resX = Screen.width;
	public static float resY = Screen.height;
	/// <summary>
	/// Scale factor relative to 160 dpi, for example 2 on a 320 dpi screen.
	/// </summary>
	public static float resize = Screen.dpi/160;
	
	/// <summary>
	/// Gives a GUI matrix that scales from the recorded resolution to the current one. It is the
	/// identity while the screen size has not changed.
	/// </summary>
	public static Matrix4x4 resizeScreen ()
	{
		return Matrix4x4.TRS( Vector3.zero, Quaternion.identity, new Vector3(Screen.width / resX, Screen.height / resY, 1 ));
	}
	/// <summary>
	/// Adds inAmount times 255 to each channel on the 0..255 scale, caps the result at 250 and keeps alpha.
	/// </summary>
	public static Color Lighten(Color inColor, float inAmount)
	{
		return new Color(Mathf.Min(250, inColor.r * 255 + 255 * inAmount) / 255, 
		                 Mathf.Min(250, inColor.g * 255 + 255 * inAmount) / 255, 
		                 Mathf.Min(250, inColor.b * 255 + 255 * inAmount) / 255, inColor.a);
	}
}

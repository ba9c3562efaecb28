/// <summary>
/// Scales a GUI texture with the screen's width from its size on a reference screen.
/// </summary>
public class Guitexscale {
	public static float ydashval;
	public static float zval;

	/// <summary>
	/// Sets ydashval and zval so that Screen.width/ydashval and Screen.width/zval are the x by y size
	/// on a refwidth-wide screen, scaled to the screen's width.
	/// </summary>
	public static void buttoncalculations(float x,float y,float refwidth,float refheight){
		ydashval=refwidth/x;
		zval=refwidth/y;
	}
}

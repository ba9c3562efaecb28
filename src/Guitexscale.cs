/// <summary>
/// Scales a GUI texture with the screen's width from its size on a reference screen.
/// </summary>
public class Guitexscale {
	public static float widthdivisor;
	public static float heightdivisor;

	/// <summary>
	/// Sets widthdivisor and heightdivisor so that Screen.width/widthdivisor and
	/// Screen.width/heightdivisor are the x by y size on a refwidth-wide screen, scaled to the screen's
	/// width.
	/// </summary>
	public static void buttoncalculations(float x,float y,float refwidth,float refheight){
		widthdivisor=refwidth/x;
		heightdivisor=refwidth/y;
	}
}

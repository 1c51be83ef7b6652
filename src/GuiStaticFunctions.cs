using UnityEngine;

public class GuiStaticFunctions : MonoBehaviour {

	//Esta classe é apenas uma coleção de funções capazes de funcionar independete de instancia.
	public static TextAnchor default_anchor = TextAnchor.MiddleCenter;		
	public static GUIStyle textstyle = new GUIStyle();
	public static Color shadowColor = new Color(0.1f,0.1f,0.1f,0.7f);
	public static Font font  = Resources.Load("newGUI/fontATope") as Font;
	public static Rect r = new Rect(0,0,10,10);
	
	//Shows a label scaled to the screen width, in black or white
	public static void showLabel(float x, float y, float w, float h, float fs, string text, bool color){
		textstyle.font = font;
		textstyle.normal.textColor = Color.white;
        textstyle.alignment = default_anchor;
        textstyle.wordWrap = true;
		
		// Because of how the buttons were designated for a normal screen resolution, i need to calculate a trasnform so 
		// that the guistyle fits my needs instead of calculating the size everytime.                                                              
		
		float factor = (fs/120)*(Screen.width/800f);
		// Coordinates are divided by factor because the GUI matrix below scales by factor, so
		// on-screen position equals the input. Example: fs 120 on a 1600-wide screen gives factor
		// 2, and x 400 becomes 200.
		r.x = x / factor;
		r.y = y / factor;
		r.width = w / factor;
		r.height = h / factor;
		Matrix4x4 savedMatrix = GUI.matrix;
		// Scaling the matrix enlarges the font too, which is how fs and screen width set text
		// size.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero,Quaternion.identity,Vector3.one*factor);
        if (color) { textstyle.normal.textColor = Color.black; }
        else { textstyle.normal.textColor = Color.white;}
		GUI.Label(r, text, textstyle);
		// Restore the saved matrix so later GUI calls are not scaled.
		GUI.matrix = savedMatrix;

        // Resets the shared anchor, so a caller's custom anchor lasts for one label only.
        default_anchor = TextAnchor.MiddleCenter;
		//end of showlabel method	
	}
}

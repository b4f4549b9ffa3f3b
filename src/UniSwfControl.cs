using UnityEngine;
using pumpkin.text;

/// <summary>
/// End of race on the HUD: lose and win flags, and the text shown on staticVars.stage2D.
/// </summary>
public class UniSwfControl : MonoBehaviour {

	public bool lose;
	public bool win;
	private TextField hudText;

	// The text field is put on the stage once; later calls only change its text.
	public void changeHud(string text){
		if(hudText==null){
			hudText=new TextField();
			staticVars.stage2D.addChild(hudText);
		}
		hudText.text=text;
	}
}

using UnityEngine;

[System.Serializable]
public class GUIEffects{
	
	
	public float guiAlpha;
	public float guiFadeDir;
	public float guiFadeSpeed;
	public int guiDrawDepth;
	
	public int endDepth;
	public float endAlpha;
	
	public float rectMoveSpeed;
	
	/// <summary>
	/// Snaps the draw depth to endDepth before drawing, so GUI calls after this use that depth and
	/// the current guiAlpha.
	/// </summary>
	public void BeginEffects(){
		guiDrawDepth = endDepth;
		GUI.depth = guiDrawDepth;
		GUI.color = new Color(1f,1f,1f,guiAlpha);		
	}
	
	public void EndEffects(){
		
		guiDrawDepth = endDepth;
		
		guiAlpha = endAlpha;
		GUI.color = new Color(1f,1f,1f,guiAlpha);
	}
	// USE THIS TO FADE IN GUI OBJECTS
	public void FadeIn(float fadeSpeed){
		if(guiAlpha < 1f){
			if(guiAlpha > 0.01f){
				// The step is proportional to the current alpha: alpha 0.5, fadeSpeed 12, dir 1,
				// deltaTime 0.02 raises it by 0.5*0.6*0.02*12 = 0.072.
				guiAlpha = guiAlpha + (guiAlpha * .6f) *Time.deltaTime * guiFadeDir * fadeSpeed;
			}
			else
				guiAlpha = guiAlpha + .1f;
			GUI.color = new Color(1f,1f,1f,guiAlpha);	
		}	
	}
	
	//USE THIS TO FADE OUT GUI OBJECTS
	public void FadeOut(float fadeSpeed){
		if(guiAlpha > 0f){
			if(guiAlpha < 0.01f){
				guiAlpha -= 0.1f;
			}
			else
				guiAlpha = guiAlpha - (guiAlpha *.4f) * Time.deltaTime * guiFadeDir * guiFadeSpeed;
			GUI.color = new Color(1f,1f,1f,guiAlpha);
		}
	}
	
	public void SetPos(int x, int y){
	}
}

/*
 * Draws one texture stretched over the whole screen in each GUI pass, as a background.
 */
using UnityEngine;

[System.Serializable]
public class back_image_s : MonoBehaviour {

	public Texture2D back_image;
	
	
	public virtual void  Start (){
	
	}
	
	public virtual void  Update (){
	
	}
	
	 public virtual void  OnGUI (){
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),back_image);
	 }
}

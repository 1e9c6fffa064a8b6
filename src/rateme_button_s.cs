/*
 * Draws a wide button centred along the bottom edge and, when a touch begins inside it, opens a
 * store page through a market address. Start computes size and position once from the screen.
 * Update resets the press scale each frame and sets it to 1.1 while any touch is inside. OnGUI
 * draws at GUI depth -2, enlarged by that scale around the button centre. pause and play disable
 * and enable the component.
 */
using UnityEngine;

[System.Serializable]
public class rateme_button_s : MonoBehaviour {

	public Texture2D image;
	
	[HideInInspector]
	public float touch_x;
	[HideInInspector]
	public float touch_y;
	
	[HideInInspector]
	public float width;
	[HideInInspector]
	public float height;
		
	[HideInInspector]
	public float mask_width;
	[HideInInspector]
	public float mask_height;
	
	[HideInInspector]
	public float x;
	[HideInInspector]
	public float y;
	
	[HideInInspector]
	public float mask_x;
	[HideInInspector]
	public float mask_y;
	
	float scale = 1;
	
	start_s start_s;
	
	
	
	 public virtual void  Awake (){
	}
	
	 // Use this for initialization
	 public virtual void  Start (){
		width = Screen.width/1.8f;
		height= Screen.height*0.09f;	

		// Width is the screen width divided by 1.8, and x centres the button: on a 900 wide screen
		// the width is 500 and x is 200.
		x = (Screen.width-width)/2;
		y = Screen.height - height;
				
		mask_width = width;
		mask_height = height;
		
		
		
		mask_x = x;
		mask_y = y;
		
		if(mask_width!=width){
		float difference = mask_width - width;
		mask_x = mask_x-difference/2;
		}
		
		if(mask_height!=height){
		float difference = mask_height - height;
		mask_y = mask_y-difference/2;
		}

	}
	
	// Update is called once per frame
	 public virtual void  Update (){
	int i;
	
	scale = 1;
	for(i = 0;i<Input.touchCount;i++)
	{
		touch_x = Input.GetTouch(i).position.x;
		touch_y = Screen.height - Input.GetTouch(i).position.y;
	
	if( (touch_x > mask_x) && (touch_x < mask_x+mask_width) && (touch_y > mask_y) && (touch_y < mask_y+mask_height))
	{
		scale = 1.1f;
		
		if(Input.GetTouch(i).phase == TouchPhase.Began)
		{
		
		Application.OpenURL("market://details?id=com.valratia.colorcubes");
		
		}
		
	}
	
	

	
	}
	
	
	}
	
	public virtual void  OnGUI (){	

		
		GUI.depth=-2;
		GUIUtility.ScaleAroundPivot(new Vector2(scale,scale),new Vector2(x+width/2,y+height/2));
	 	GUI.DrawTexture(new Rect(x,y,width,height),image);
	 }
	 
	 public virtual void pause (){
	  enabled = false;
	 }
	 
	 public virtual void play (){
	  enabled = true;
	 }
	 
}

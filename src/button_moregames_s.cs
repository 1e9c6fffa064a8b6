/*
 * Draws a button in the top right corner and, when a touch begins inside it, opens a fixed store
 * address. Start sizes and places the button once from the screen size. Update tests every touch
 * against the mask rectangle and sets the press scale. OnGUI then enlarges the texture around its
 * centre by that scale, at GUI depth -2. pause and play turn the per-frame Update and OnGUI calls
 * off and on.
 */
using UnityEngine;

[System.Serializable]
public class button_moregames_s : MonoBehaviour {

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
		// The button is a fifth of the screen width and a tenth of its height, so on a 1000 by 800
		// screen it is 200 by 80 and x is 800.
		width = Screen.width*0.2f;
		height= Screen.height*0.1f;	

		x = Screen.width-width;
		y = 0;
				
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
		
		Application.OpenURL("https://play.google.com/store/apps/developer?id=ValraTia%20Publishing");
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

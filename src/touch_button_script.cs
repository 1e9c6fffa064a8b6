/*
 * Tracks touches in a 100 by 100 square centred on the screen's top left corner and sets the press
 * scale to 1.1 while a touch is inside it. OnGUI draws the texture in a zero-size rectangle at the
 * origin. pause and play disable and enable the component.
 */
using UnityEngine;

[System.Serializable]
public class touch_button_script : MonoBehaviour {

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
	
	 // Use this for initialization
	 public virtual void  Start (){
		width = 0;
		height= 0;	

		x = 0;
		y = 0;
				
		// With width and height both 0, the mask is 100 square. The centring below gives mask_x
		// and mask_y of -50, so only the 50 by 50 part that lies on screen can be touched.
		mask_width = width+100;
		mask_height = height+100;
		
		
		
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
		}
	}
	
	

	
	}
	
	
	}
	
	
	public virtual void  OnGUI (){
	 	GUI.DrawTexture(new Rect(x,y,width,height),image);
	 }
	 
	 public virtual void pause (){
	  enabled = false;
	 }
	 
	 public virtual void play (){
	  enabled = true;
	 }
	 
}

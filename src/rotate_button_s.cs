/*
 * Draws a rotate button in the bottom right quarter and asks the current block to change when a
 * touch begins inside it. On each such touch it looks up the object named triple_block(Clone). It
 * sets change to 1 on that block's triple_block_s only if the block exists and the fall_button_s
 * found on gui_drawer reports press 0. The scale is 1.1 while a touch is inside and returns to 1
 * only on frames with no touch inside.
 */
using UnityEngine;

[System.Serializable]
public class rotate_button_s : MonoBehaviour {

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
	
	fall_button_s fall_button_s;
	
	 // Use this for initialization
	 public virtual void  Start (){
		width = Screen.width/4;
		height= Screen.height/8;	

		x = width*3;
		y = Screen.height - height;
				
		// The mask is 40 pixels larger each way and shifted back by 20. On a 1000 by 800 screen
		// the button at x 750, y 700 therefore accepts touches from x 730 and y 680.
		mask_width = width+40;
		mask_height = height+40;
		
		
		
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
		
		
		fall_button_s  = GameObject.Find("gui_drawer").GetComponent("fall_button_s") as fall_button_s;

	}
	
	// Update is called once per frame
	 public virtual void  Update (){
		int i,r =0;
		
		
		for(i = 0;i<Input.touchCount;i++)
		{
			touch_x = Input.GetTouch(i).position.x;
			touch_y = Screen.height - Input.GetTouch(i).position.y;
		
		if( (touch_x > mask_x) && (touch_x < mask_x+mask_width) && (touch_y > mask_y) && (touch_y < mask_y+mask_height))
		{
			r = 1;
			scale = 1.1f;
			
			if(Input.GetTouch(i).phase == TouchPhase.Began)
			{
				
				GameObject my_block;
				triple_block_s my_block_s;
				my_block = GameObject.Find("triple_block(Clone)");
				if(my_block!=null)
				if(fall_button_s.press == 0)
				{
				my_block_s = my_block.GetComponent("triple_block_s") as triple_block_s;
				my_block_s.change = 1;
				
				}

				
			}
			
		}
		
		

		
		}
		
		if(r == 0)
		{
		scale = 1;
		
		}
		
	 	
	 }
	 
	  public virtual void pause (){
	  enabled = false;
	 }
	 
	 public virtual void play (){
	  enabled = true;
	 }
	 
	 public virtual void  OnGUI (){
	 	GUI.color = new Color(1, 1, 1, 0.8f);
	 	GUIUtility.ScaleAroundPivot(new Vector2(scale,scale),new Vector2(x+width/2,y+height/2));
	 	GUI.DrawTexture(new Rect(x,y,width,height),image);
	 }
	 
}

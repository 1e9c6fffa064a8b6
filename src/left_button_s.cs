/*
 * Turns touches on a bottom left button into a left-move signal on the block held in my_block_s,
 * with key repeat. While a touch stays inside the enlarged mask, stat_left counts frames: left is
 * 1 on the first frame, 0 on frames 2 to 10, and 1 on every frame after that. Lifting the finger,
 * or having no touch inside the mask, resets the counter and clears left. Nothing is tested or
 * written while my_block_s is null.
 */
using UnityEngine;

[System.Serializable]
public class left_button_s : MonoBehaviour {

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
	
	 public GameObject my_block;
	 public triple_block_s my_block_s;
	 
	 int stat_left;
	
	
	
	 // Use this for initialization
	 public virtual void  Start (){
		width = Screen.width/4;
		height= Screen.height/8;	

		x = 0;
		y = Screen.height - height;
				
		// The mask is 20 pixels wider and taller than the drawn button, and the checks below shift
		// it back by 10 each way, so it stays centred on the button.
		mask_width = width+20;
		mask_height = height+20;
		
		
		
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
	int n = 0;
	if(my_block_s!=null)
	{
	for(i = 0;i<Input.touchCount;i++)
	{
		touch_x = Input.GetTouch(i).position.x;
		touch_y = Screen.height - Input.GetTouch(i).position.y;
	
	if( (touch_x > mask_x) && (touch_x < mask_x+mask_width) && (touch_y > mask_y) && (touch_y < mask_y+mask_height))
	{
		n = 1;
		scale = 1.1f;
		
		stat_left++;
		if(stat_left==1)
		my_block_s.left = 1;
		else
		my_block_s.left = 0;
		if(stat_left>10)
		my_block_s.left = 1;
		
		
		 if(Input.GetTouch(i).phase == TouchPhase.Ended)
		 {
		stat_left = 0;
		my_block_s.left = 0;
		}
		
	}
	
	}
	
	if(n == 0)
	{
	scale = 1;
	stat_left = 0;
	my_block_s.left=0;
	}
	
	
	
	}
	
	}
	 
	
	 public virtual void  OnGUI (){
	 	GUI.color = new Color(1, 1, 1, 0.8f);
	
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

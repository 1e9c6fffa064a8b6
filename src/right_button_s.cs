/*
 * Turns touches on the second bottom button into a right-move signal on the block held in
 * my_block_s, using the same repeat scheme as the left button. While a touch stays inside the
 * mask, stat_right counts frames: right is 1 on the first frame, 0 on frames 2 to 10, and 1 from
 * frame 11 on. A lifted finger, or no touch inside, resets the counter and right. press records
 * whether any touch hit the button this frame.
 */
using UnityEngine;

[System.Serializable]
public class right_button_s : MonoBehaviour {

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
	 public int stat_right;
	 public int press;
	
	GameObject my_camera;
	
	
	 // Use this for initialization
	 public virtual void  Start (){
		width = Screen.width/4;
		height= Screen.height/8;	

		// x equals the width, so this button sits just right of a quarter-width button at x 0; on
		// a 1000 wide screen it spans 250 to 500.
		x = width;
		y = Screen.height - height;
				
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


		 my_camera  = GameObject.Find("camera");
	}
	
	// Update is called once per frame
	 public virtual void  Update (){
		int i;
		press = 0;
		if(my_block_s!=null)
		{
		for(i = 0;i<Input.touchCount;i++)
		{
			touch_x = Input.GetTouch(i).position.x;
			touch_y = Screen.height - Input.GetTouch(i).position.y;
		
			if( (touch_x > mask_x) && (touch_x < mask_x+mask_width) && (touch_y > mask_y) && (touch_y < mask_y+mask_height))
			{
			press = 1;
			scale = 1.1f;
			
			stat_right++;
			if(stat_right==1)
			my_block_s.right = 1;
			else
			my_block_s.right = 0;
			if(stat_right>10)
			my_block_s.right = 1;
			
			
			 if(Input.GetTouch(i).phase == TouchPhase.Ended)
			 {
			stat_right = 0;
			my_block_s.right = 0;
			}
			
			}
			
		}
		
		if(press == 0)
		{
		scale = 1;
		stat_right = 0;
		my_block_s.right=0;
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

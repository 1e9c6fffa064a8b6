/*
 * Draws a small button in the top left corner and loads the scene named scene_menu when a touch
 * begins inside it. Start sizes it at an eighth of the screen width and a twelfth of its height.
 * Update resets the scale to 1 each frame and raises it to 1.1 while any touch is inside. OnGUI,
 * at GUI depth -9, enlarges the texture around its centre by that scale. pause and play disable
 * and enable the component.
 */
using UnityEngine;

[System.Serializable]
public class menu_button2_s : MonoBehaviour {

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
	start_s = GameObject.Find("start").GetComponent("start_s") as start_s;
	}
	
	 // Use this for initialization
	 public virtual void  Start (){
		width = Screen.width/8;
		height = Screen.height/12;	

		x = 0;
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
		// Touch positions count y up from the bottom, while GUI rectangles count down from the
		// top, so y is flipped before the hit test: a touch at y 50 on an 800 high screen becomes
		// 750.
		touch_y = Screen.height - Input.GetTouch(i).position.y;
	
	if( (touch_x > mask_x) && (touch_x < mask_x+mask_width) && (touch_y > mask_y) && (touch_y < mask_y+mask_height))
	{
		scale = 1.1f;
		
		if(Input.GetTouch(i).phase == TouchPhase.Began)
		{
		Application.LoadLevel("scene_menu");
		}
	}
	
	

	
	}
	
	
	}
	
	
	public virtual void  OnGUI (){	 
		GUI.depth=-9;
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

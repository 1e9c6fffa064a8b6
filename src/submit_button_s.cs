/*
 * Draws a submit button near the bottom centre. On a new touch inside it, it starts a user
 * sign-in, submits the score from start_s to one of five leaderboards chosen by score range, and
 * shows the leaderboards. Awake turns on the plugin's debug log, calls StartPlay and finds start_s
 * on the object named start. Start then opens the plugin connections before sizing the button.
 * Update and OnGUI follow the same press-scale and draw pattern as the other buttons.
 */
using UnityEngine;

[System.Serializable]
public class submit_button_s : MonoBehaviour {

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
		
		GPGSUnityPlugin.EnableDebugLog(true);
		GPGSUnityPlugin.StartPlay(true);
		
		start_s = GameObject.Find("start").GetComponent("start_s") as start_s;
	}
	
	// Use this for initialization
	 public virtual void  Start (){
	 
		GPGSUnityPlugin.StartConnections();
		
		
		width = Screen.width/2;
		height= Screen.height*0.1f;	

		x = (Screen.width-width)/2;
		// y is three button heights above the bottom, leaving two heights of space under the
		// button; on an 800 high screen the height is 80 and y is 560.
		y = Screen.height - height*3;
				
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
		print("submit was pressed");
		
		GPGSUnityPlugin.BeginUserInitiatedSignIn();
		
		// Each range is inclusive at its top: 70 goes to the first board, 71 to 140 to the second,
		// 141 to 400 to the third, 401 to 600 to the fourth, and anything above 600 to the fifth.
		if(start_s.score<=70)
		GPGSUnityPlugin.SubmitScore("YOUR_LEADERBOARD_ID_1", start_s.score);
		if(start_s.score>70&&start_s.score<=140)
		GPGSUnityPlugin.SubmitScore("YOUR_LEADERBOARD_ID_2", start_s.score);
		if(start_s.score>140&&start_s.score<=400)
		GPGSUnityPlugin.SubmitScore("YOUR_LEADERBOARD_ID_3", start_s.score);
		if(start_s.score>400&&start_s.score<=600)
		GPGSUnityPlugin.SubmitScore("YOUR_LEADERBOARD_ID_4", start_s.score);
		if(start_s.score>600)
		GPGSUnityPlugin.SubmitScore("YOUR_LEADERBOARD_ID_5", start_s.score);
		
		GPGSUnityPlugin.ShowLeaderboards();
		
		}
	}
	
	

	
	}
	
	
	}
	
	public virtual void  OnGUI (){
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

/*
 * Shows a music on/off toggle in the bottom left corner, stores the choice in PlayerPrefs under
 * "music", and starts or stops the AudioSource on the same object to match. Start reads the stored
 * string, writing "1" if it is empty, and plays the clip only when the string parses to 1. Update
 * flips value, the stored string and playback when a touch begins inside the mask. OnGUI draws the
 * on texture when value is 1 and the off texture otherwise.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class button_music_s : MonoBehaviour {

	public Texture2D image_on;
	public Texture2D image_off;
	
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
	int value = 1;
	/// <summary>
	/// Counts Update calls, and touches are tested only once it passes 10, so the first ten frames
	/// ignore taps; the counter is never reset, so pause and play do not bring the delay back.
	/// </summary>
	int step;
	
	 public AudioClip mus1 ;
	 
	 // Use this for initialization
	 public virtual void  Start (){
		width = Screen.width/7;
		height= Screen.height/12;	

		x = 0;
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
		
		if(PlayerPrefs.GetString("music")==string.Empty)
		{
		print("none");
		PlayerPrefs.SetString("music","1");
		value = 1;
		}
		else
		value = (int)UnityBuiltins.parseFloat(PlayerPrefs.GetString("music"));
		
		// The clip is set whatever the stored value, so a later tap can turn the music on. Music
		// starts only when the stored value is 1. This needs an AudioSource on the same object.
		audio.clip = mus1;
		if(UnityBuiltins.parseFloat(PlayerPrefs.GetString("music"))==1)
		{
		audio.Play();
		}


	}
	
	// Update is called once per frame
	 public virtual void  Update (){
	 
	 step++;
	 
	 if(step>10)
	 {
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
			if(value==0)
			{
			value = 1;
			PlayerPrefs.SetString("music","1");
			audio.Play();
			}
			else
			{
			value = 0;
			PlayerPrefs.SetString("music","0");
			audio.Stop();
			}
		
		}
		
	}
	
	

	
	}
	
	}
	
	}
	
	public virtual void  OnGUI (){
		GUI.depth=-1;
		GUIUtility.ScaleAroundPivot(new Vector2(scale,scale),new Vector2(x+width/2,y+height/2));
		if(value==1)
	 	GUI.DrawTexture(new Rect(x,y,width,height),image_on);
		else
		GUI.DrawTexture(new Rect(x,y,width,height),image_off);
		
	 }
	 
	 public virtual void pause (){
	  enabled = false;
	 }
	 
	 public virtual void play (){
	  enabled = true;
	 }
	 
}

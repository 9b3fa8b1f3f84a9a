/*
 * Collects static helpers that scene scripts call to drive objects. Each helper takes its target
 * either as a GameObject or as a name resolved with GameObject.Find. It then toggles a component,
 * sets a transform or renderer value, or starts an iTween tween. Tweens carry on over time after
 * the call returns, while enable, sprite, layer and parent changes take effect at once. The class
 * keeps no state of its own. The name-based overloads need an active object with that name that
 * carries the required component.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
  
namespace torvatro{
public class Config : MonoBehaviour
{

	/*Animation Enable*/
	public static void next_button_pos(){
		// islocal makes x 3.5 a position relative to the parent, and the other axes are left as
		// they are.
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 3.5f, "time", 1f, "islocal", true));
	}
	/// <summary>
	/// GameObject.Find returns null when no active object has the name, and the chained
	/// GetComponent call then throws. The same holds for every name-based helper below.
	/// </summary>
	public static void _Animation_Enable(string ob,bool flag){
		GameObject.Find(ob).GetComponent<Animator>().enabled = flag;
	}
	public static void _Animation_Enable(GameObject ob,bool flag){
		ob.GetComponent<Animator>().enabled = flag;
	}
	public static void _Animation_Enable(string ob, string clip){
		GameObject.Find(ob).GetComponent<Animator>().Play(clip);
	}
	public static void _Animation_Enable(GameObject ob, string clip){
		ob.GetComponent<Animator>().Play(clip);
	}
	/*Box Collider Enable*/
	public static void _Box_Collider_Enable(string ob, bool flag){
		GameObject.Find(ob).GetComponent<BoxCollider>().enabled = flag;
	}
	public static void _Box_Collider_Enable(GameObject ob, bool flag){
		ob.GetComponent<BoxCollider>().enabled = flag;
	}

	/*Button Enable*/
	public static void _Button_Enable(string ob, bool flag){
		// Each of the two button kinds is toggled only when it is present. An object with both
		// gets both changed, and one with neither is left alone. The name is looked up again on
		// every line.
		if(GameObject.Find(ob).GetComponent<tk2dButton>()){
			GameObject.Find(ob).GetComponent<tk2dButton>().enabled = flag;
		}
		if(GameObject.Find(ob).GetComponent<Button>()){
			GameObject.Find(ob).GetComponent<Button>().enabled = flag;
		}
	}
	public static void _Button_Enable(GameObject ob, bool flag){
		if(ob.GetComponent<tk2dButton>()){
			ob.GetComponent<tk2dButton>().enabled = flag;
		}
		if(ob.GetComponent<Button>()){
			ob.GetComponent<Button>().enabled = flag;
		}
	}

	/*Apacity Color*/

	public static void _Apacity_Color(string ob, float value){
		// RGB is reset to white, so any tint is lost, and value becomes the alpha. For example,
		// 0.5 gives half-transparent white.
		GameObject.Find(ob).GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, value);
	}

	/*Move*/
	public static void _Move_Path (string ob, string path, float time){
		// Follows the nodes of the named iTweenPath with linear easing over time seconds.
		iTween.MoveTo(GameObject.Find(ob),iTween.Hash("path",iTweenPath.GetPath(path),"easeType",iTween.EaseType.linear,"time",time));
	}
	
	public static void _Move(string ob, float x, float y, float time){
		// x and y are local coordinates and z is untouched. Linear easing covers equal distance
		// each second, so moving from x 0 to 4 in 2 seconds goes 2 units a second.
		iTween.MoveTo(GameObject.Find(ob),iTween.Hash("x",x,"y",y,"easeType",iTween.EaseType.linear,"time",time,"islocal",true));
	}
	//Vector 3 position
	public static void _Move(string ob, string pos, float time){
		// Copies the marker's world position when called, so later moves of the marker do not
		// change the end point.
		iTween.MoveTo(GameObject.Find(ob),iTween.Hash("position",GameObject.Find(pos).transform.position,"easeType",iTween.EaseType.linear,"time",time));
	}
	
	public static void _Move(string ob, string pos, float time, string str){
		// str is never read. The only difference from the three-argument overload is the bounce
		// easing.
		iTween.MoveTo(GameObject.Find(ob),iTween.Hash("position",GameObject.Find(pos).transform.position,"easeType",iTween.EaseType.easeInOutBounce,"time",time));
	}
	
	public static void _Move(GameObject ob, GameObject pos, float time){
		iTween.MoveTo(ob,iTween.Hash("position",pos.transform.position,"easeType",iTween.EaseType.linear,"time",time));
	}
	
	public static void _Move(string ob, GameObject pos, float time, string str){
		iTween.MoveTo(GameObject.Find(ob),iTween.Hash("position",pos.transform.position,"easeType",iTween.EaseType.easeInOutBounce, "time",time));
	}
	
	public static void _Move(GameObject ob, string pos, float time){
		iTween.MoveTo(ob,iTween.Hash("position",GameObject.Find(pos).transform.position,"easeType",iTween.EaseType.linear,"time",time));
	}
	
	//Vector2 position
	public static void _Move(GameObject ob, Vector2 pos, float time){
		iTween.MoveTo(ob,iTween.Hash("position",pos,"easeType",iTween.EaseType.linear,"time",time));
	}

	
	public static void _Move(string ob, float x, float y, float time, string str){
		// Only bounce, loop and pingpong are acted on, and any other str starts no tween. The loop
		// modes pass str straight through as iTween's looptype.
		if(str == "bounce"){
			iTween.MoveTo(GameObject.Find(ob), iTween.Hash("x",x,"y",y,"time",time, "easeType", iTween.EaseType.easeInOutBounce,"islocal", true));
		}
		else if(str == "loop" || str == "pingpong"){
			iTween.MoveTo(GameObject.Find(ob), iTween.Hash("x",x,"y",y,"easeType",iTween.EaseType.linear,"time",time,"islocal", true, "looptype",str));
		}
		
		
	}
	
	public static void _Move(GameObject ob, float x, float y, float time, string str){
		if(str == "bounce"){
			iTween.MoveTo(ob, iTween.Hash("x",x,"y",y,"time",time, "easeType", iTween.EaseType.easeInOutBounce,"islocal", true));
		}
		else if(str == "loop" || str == "pingpong"){
			iTween.MoveTo(ob, iTween.Hash("x",x,"y",y,"easeType",iTween.EaseType.linear,"time",time,"islocal", true, "looptype",str));
		}
	}

	//y axis
	public static void _Move(string ob, float y, float time){
		// Only y is tweened, in local space, while x and z keep their values.
		iTween.MoveTo(GameObject.Find(ob),iTween.Hash("y",y,"easeType",iTween.EaseType.linear,"time",time,"islocal",true));
	}
	
		//y axis
	public static void _Move(string ob, float y, float time, string bounce){
		// bounce is never read, so the easing is always easeInOutBounce.
		iTween.MoveTo(GameObject.Find(ob),iTween.Hash("y",y,"easeType",iTween.EaseType.easeInOutBounce,"time",time,"islocal",true));
	}
	
	
	//x axis	
	public static void _Move_X(string ob, float x, float time){
		iTween.MoveTo(GameObject.Find(ob),iTween.Hash("x",x,"easeType",iTween.EaseType.linear,"time",time,"islocal",true));
	}
	
	public static void _Move_X(GameObject ob, float x, float time){
		iTween.MoveTo(ob,iTween.Hash("x",x,"easeType",iTween.EaseType.linear,"time",time,"islocal",true));
	}	
	
	public static void _Move(GameObject ob, float x, float y, float time){
		iTween.MoveTo(ob,iTween.Hash("x",x,"y",y,"easeType",iTween.EaseType.linear,"time",time,"islocal",true));
	}
	
	/*Scale*/
	public static void _Scale_As_Y(string ob, float y, float time){
		// The targets are localScale values, and any component not named keeps its current value.
		iTween.ScaleTo(GameObject.Find(ob), iTween.Hash("y",y,"easeType",iTween.EaseType.linear,"time",time));
	}
	
	public static void _Scale(string ob, float x, float y, float time){
		iTween.ScaleTo(GameObject.Find(ob), iTween.Hash("x",x,"y",y,"easeType",iTween.EaseType.linear,"time",time));
	}
	
	public static void _Scale(GameObject ob, float x, float y, float time){
		iTween.ScaleTo(ob, iTween.Hash("x",x,"y",y,"easeType",iTween.EaseType.linear,"time",time));
	}
	
	//Vector 3 localScale
	public static void _Scale(string ob, string pos, float time){
		// Copies the other object's localScale, so objects under differently scaled parents can
		// end up at different sizes on screen.
		iTween.ScaleTo(GameObject.Find(ob), iTween.Hash("scale",GameObject.Find(pos).transform.localScale,"easeType",iTween.EaseType.linear,"time",time));
	}
	
	public static void _Scale(GameObject ob, string pos, float time){
		iTween.ScaleTo(ob, iTween.Hash("scale",GameObject.Find(pos).transform.localScale,"easeType",iTween.EaseType.linear,"time",time));
	}
	
	public static void _Scale(GameObject ob, GameObject pos, float time){
		iTween.ScaleTo(ob, iTween.Hash("scale",pos.transform.localScale,"easeType",iTween.EaseType.linear,"time",time));
	}
	
	//Scale Loop
	public static void _Scale_As_Loop(string ob, float x, float y, float time){
		// looptype loop restarts from the starting scale after each cycle, whereas pingpong
		// reverses.
		iTween.ScaleTo(GameObject.Find(ob), iTween.Hash("x",x,"y",y,"easeType",iTween.EaseType.linear,"time",time,"looptype","loop"));
	}
	/*Parenting*/
	public static void _Parent_Change(string ob, string parent){
		// Assigning transform.parent keeps the child's world position, rotation and scale, and
		// changes its local values to match.
		GameObject.Find(ob).transform.parent = GameObject.Find(parent).transform;
	}
	
	public static void _Parent_Change(GameObject ob, GameObject parent){
		ob.transform.parent = parent.transform;
	}

	public static void _Parent_Change(string ob, GameObject parent){
		GameObject.Find(ob).transform.parent = parent.transform;
	}
	
	public static void _Parent_Change(GameObject ob, string parent){
		ob.transform.parent = GameObject.Find(parent).transform;
	}

	/*Rotate*/
	public static void _Rotation_Z_Angle(string ob, float rotate_z, float time){
		// Without islocal, this turns the object toward a world z angle. The Rotate_To overloads
		// below do the same in local space.
		iTween.RotateTo(GameObject.Find(ob), iTween.Hash("z",rotate_z,"easeType",iTween.EaseType.linear,"time",time));
	}
	
	public static void _Rotation_Z_Angle(GameObject ob, string rotation, float time){
		// Copies the named object's world z angle at call time.
		iTween.RotateTo(ob, iTween.Hash("z",GameObject.Find(rotation).transform.eulerAngles.z,"easeType",iTween.EaseType.linear,"time",time));
	}

	/*Sprite Renderer*/
	
	public static void _Sprite_Renderer_Enable(string ob,bool flag){
		GameObject.Find(ob).GetComponent<SpriteRenderer>().enabled = flag;
	}
	public static void _Sprite_Renderer_Enable(GameObject ob,bool flag){
		ob.GetComponent<SpriteRenderer>().enabled = flag;
	}

	/*Particle*/
	public static void _Particle_Mode(string ob, int i){
		// 1 plays and 0 stops, and any other value does nothing. This differs from play_sound,
		// where anything but 1 stops.
		if(i==1){
		    GameObject.Find(ob).GetComponent<ParticleSystem>().Play();
		}
		if(i==0){
		    GameObject.Find(ob).GetComponent<ParticleSystem>().Stop();
		}
	}
	
	public static void _Particle_Mode(GameObject ob, int i){
		if(i==1){
		    ob.GetComponent<ParticleSystem>().Play();
		}
		if(i==0){
		    ob.GetComponent<ParticleSystem>().Stop();
		}
	}
	
	public static void play_sound(string ob,int i){
		if(i==1){
			GameObject.Find(ob).GetComponent<AudioSource>().Play();
		}else{
			GameObject.Find(ob).GetComponent<AudioSource>().Stop();
		}
	}
	/*drag*/

public static void Add_Drag(string ob){
	// AddComponent adds a new Drag on every call, so two calls leave two. _Destroy_Drag removes
	// only the one that GetComponent returns first.
	GameObject.Find(ob).AddComponent<Drag>();
}

public static void Add_Drag(GameObject ob){
	ob.AddComponent<Drag>();
}
public static void _Destroy_Drag(string ob){
	// Destroy takes effect at the end of the current frame, not immediately.
	GameObject.Destroy(GameObject.Find(ob).GetComponent<Drag>());
}
public static void _Destroy_Drag(GameObject ob){
	GameObject.Destroy(ob.GetComponent<Drag>());
}
	
public static void _set_position(string ob,float x, float y){
	// The Vector2 converts with z 0, so the local z is reset to 0.
	GameObject.Find(ob).transform.localPosition = new Vector2(x,y);
}

public static void _set_position(GameObject ob,float x, float y){
	ob.transform.localPosition = new Vector2(x,y);
}
	
public static void _Change_Sprite(string ob, Sprite sp){
	GameObject.Find(ob).GetComponent<SpriteRenderer>().sprite = sp;
}
public static void _Change_Sprite(GameObject ob, Sprite sp){
	ob.GetComponent<SpriteRenderer>().sprite = sp;
}

/// <summary>
/// islocal makes rotate_z an angle relative to the parent.
/// </summary>
public static void Rotate_To(string ob, float rotate_z, float time ){
	iTween.RotateTo(GameObject.Find(ob), iTween.Hash("z",rotate_z,"easeType",iTween.EaseType.linear,"time",time,"islocal",true));
}
public static void Rotate_To(GameObject ob, float rotate_z, float time ){
	iTween.RotateTo(ob, iTween.Hash("z",rotate_z,"easeType",iTween.EaseType.linear,"time",time,"islocal",true));
}
public static void Rotate_To(string ob, string pos, float time ){
	iTween.RotateTo(GameObject.Find(ob), iTween.Hash("z",GameObject.Find(pos).transform.eulerAngles.z,
		"easeType",iTween.EaseType.linear,"time",time,"islocal",true));
}
public static void Rotate_To(GameObject ob, string pos, float time ){
	iTween.RotateTo(ob, iTween.Hash("z",GameObject.Find(pos).transform.eulerAngles.z,
		"easeType",iTween.EaseType.linear,"time",time,"islocal",true));
}
public static void Rotate_To(string ob, GameObject pos, float time ){
	iTween.RotateTo(GameObject.Find(ob), iTween.Hash("z",pos.transform.eulerAngles.z,
		"easeType",iTween.EaseType.linear,"time",time,"islocal",true));
}

public static void z_rotate_local_pingpong(string ob, float rotate_z, float time ){
		// Swings between the current local z and rotate_z without end, reversing at each end.
		iTween.RotateTo(GameObject.Find(ob), iTween.Hash("z",rotate_z,"easeType",iTween.EaseType.linear,"time",time,"islocal",true,"looptype","pingpong"));
	}

	
public static void _change_layer(string ob,int order){
	// A higher sortingOrder draws in front within the same sorting layer. Drag_Config passes -11
	// to push a hand sprite back.
	GameObject.Find(ob).GetComponent<SpriteRenderer>().sortingOrder = order;
}
public static void _change_layer(GameObject ob,int order){
	ob.GetComponent<SpriteRenderer>().sortingOrder = order;
}
	/*command*/
public static void move_obj_speed(string ob, float x, float y, float speed){
	// speed replaces time, so the duration depends on distance. For example, 4 units at speed 2
	// takes 2 seconds.
	iTween.MoveTo(GameObject.Find(ob), iTween.Hash("x",x,"y",y,"easeType",iTween.EaseType.linear,"speed",speed,"islocal",true));
}

	public static void Hit_(){
		play_sound("TaskSound (1)", 1);
		_Particle_Mode("Hit_03",1);
	}
	
	public static void Hit_(int i){
		play_sound("cc (1)", 1);
		// Builds the particle object's name from i, so i = 2 looks up Hit_03 (2).
		_Particle_Mode("Hit_03 ("+i+")",1);
	}
	
	public static void clip_anime(string ob, string clip){
		// Does the same as the string, string overload of _Animation_Enable.
		GameObject.Find(ob).GetComponent<Animator>().Play(clip);
	}
public static void Load_Scene(int sceneNo)
{
	// sceneNo is not read. Every call loads the scene named LoadingScene in Single mode, which
	// unloads the scenes currently loaded.
	SceneManager.LoadScene("LoadingScene",LoadSceneMode.Single);
	
}
	
}
}

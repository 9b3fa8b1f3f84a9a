/*
 * Tests for the static Config helpers, each called with an object's name or with the GameObject
 * itself. They cover parenting, positioning, animation, opacity, sprite swaps, drag add and
 * remove, scale and rotation tweens, path moves, scene loads, particles, sounds and button
 * toggles.
 */
using torvatro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ConfigTests : SceneTest {
	[Fact]
	public void HelpersActOnTheObjectTheyFindOrAreGiven () {
		GameObject parent = Put ("parent", 1, 1);
		SpriteRenderer sprite = Add<SpriteRenderer> ("sprite", 3, 3);
		Animator animator = sprite.gameObject.AddComponent<Animator> ();
		Config._Parent_Change ("sprite", parent);
		// Reparenting under the parent at (1, 1) keeps the sprite's world position (3, 3), so its
		// local position becomes (2, 2).
		Near (2, 2, sprite.transform.localPosition);
		Config._set_position (sprite.gameObject, 1, -1);
		// The (1, -1) is applied as a local position under the parent at (1, 1), which gives the
		// world position (2, 0).
		Near (2, 0, sprite.transform.position);
		Config.clip_anime ("sprite", "wave");
		Config._Apacity_Color ("sprite", 0.5f);
		Config._Change_Sprite ("sprite", Art ("tails/1"));
		Assert.True (animator.state == "wave" && sprite.color.a == 0.5f && sprite.sprite == Art ("tails/1"));
		Config.Add_Drag ("sprite");
		Assert.NotNull (sprite.GetComponent<Drag> ());
		Config._Destroy_Drag (sprite.gameObject);
		Config._Scale ("sprite", 2, 3, 1);
		Config.Rotate_To ("sprite", 90, 1);
		Engine.Run (1.1f);
		Assert.Null (sprite.GetComponent<Drag> ());
		Near (new Vector3 (2, 3, 1), sprite.transform.localScale);
		Angle (90, sprite.transform.eulerAngles.z);
		Put ("swoop").AddComponent<iTweenPath> ().pathName = "swoop";
		GameObject.Find ("swoop").GetComponent<iTweenPath> ().nodes = new[] { new Vector3 (0, 9, 0), new Vector3 (-6, 1, 0) };
		Config._Move_Path ("sprite", "swoop", 1);
		Engine.Run (1.1f);
		Near (-6, 1, sprite.transform.position);
		// Loading scene 3 must go through LoadingScene first.
		Config.Load_Scene (3);
		Engine.Frame (Tick);
		Assert.Equal ("LoadingScene", SceneManager.GetActiveScene ().name);
	}

	/// <summary>
	/// Each case is a 1 s move to x 2, checked at 1.25 s. bounce must have settled at 2, pingpong
	/// must have turned back to 1.5, and any other string must leave the title at 0.
	/// </summary>
	[Theory]
	[InlineData ("bounce", 2)]
	[InlineData ("pingpong", 1.5f)]
	[InlineData ("other", 0)]
	public void MoveRunsTheTweenItsStringNames (string str, float x) {
		Child<SpriteRenderer> (Put ("parent", 10, 10), "title").transform.localPosition = new Vector3 (0, 0, 0);
		Config._Move ("title", 2, 0, 1, str);
		Engine.Run (1.25f);
		Near (x, 0, GameObject.Find ("title").transform.localPosition);
	}

	[Fact]
	public void ParticlesSoundsAndButtonsFollowTheirFlags () {
		ParticleSystem particles = Add<ParticleSystem> ("Hit_03");
		AudioSource sound = Add<AudioSource> ("TaskSound (1)");
		// Mode 1 by name and then mode 2 on the object both leave the particles playing, and mode
		// 0 stops them. For sounds, 1 plays and 2 stops.
		Config._Particle_Mode ("Hit_03", 1);
		Config._Particle_Mode (particles.gameObject, 2);
		Assert.True (particles.isPlaying);
		Config._Particle_Mode ("Hit_03", 0);
		Assert.False (particles.isPlaying);
		Config.play_sound ("TaskSound (1)", 1);
		Assert.True (sound.isPlaying);
		Config.play_sound ("TaskSound (1)", 2);
		Assert.False (sound.isPlaying);
		Config.Hit_ ();
		Assert.True (sound.isPlaying && particles.isPlaying);
		tk2dButton toolkit = Add<tk2dButton> ("toolkit");
		Button button = Add<Button> ("button");
		Config._Button_Enable ("toolkit", false);
		Config._Button_Enable (button.gameObject, false);
		Assert.False (toolkit.enabled || button.enabled);
	}
}

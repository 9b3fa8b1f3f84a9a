/*
 * Lazily created single shared store for the kite, country, background and length choices, plus
 * the position and sorting order that Drag saves on press and restores on release.
 */
using UnityEngine;

public class GameManager
{
	private static GameManager instance;

	private GameManager(){
		
	}

	public static GameManager Instance
	{
		get 
		{
			if (instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}
	public int Kite_Selection=6;
	public int Country_Selected=1;
	public int Bg_Selected = 1;
	public int Lengths_Selected= 1;
	public Vector3 is_old_position ;
	public bool b_is_tf;
	public float f_is_scaling;
	public int is_old_layer;
}

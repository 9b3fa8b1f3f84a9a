/*
 * Stores the world point under the latest mouse press on this object and measures the object's
 * distance from that point every frame. truck_ride_end stops the camera's tweens and the tyre
 * animations, then plays stars and a sound.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Controller : MonoBehaviour
{
    /// 點下事件
    public event System.Action ActionDownEvent;

    /// 移動中事件
    public event System.Action ActionMoveEvent;

    /// 放開事件
    public event System.Action ActionUpEvent;

    private Vector3 screenPoint;
    private Vector3 offset;
    private Vector3 curScreenPoint;
    public Vector3 curPosition;
    private Vector4 AnimePosition;
    public float distance;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        AnimePosition = gameObject.transform.position;
        // The Vector4 converts back to a Vector3 here, so w is dropped and only x, y and z count.
        distance = Vector3.Distance(curPosition, AnimePosition);
    }


    private void OnMouseDown()
    {
        curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
    }

    private void OnMouseUp()
    {

    }

    void truck_ride_end()
    {
        // Halts every iTween running on the object named Main Camera.
        iTween.Stop(GameObject.Find("Main Camera"));
        torvatro.Config._Animation_Enable("tyre1", false);
        torvatro.Config._Animation_Enable("tyre2", false);
        torvatro.Config._Particle_Mode("stars_particle", 1);
        torvatro.Config.play_sound("yee (1)", 1);
    }
}

/*
 * Makes a sprite draggable with the mouse. On press it stores the grab offset, saves the position
 * and sorting order in the shared GameManager instance, lifts the sprite to sortingOrder 100 and
 * swaps sprites. Each drag frame then follows the mouse and runs name-specific checks against the
 * Rects bounds. On release it restores what the press saved and undoes the swaps. The release step
 * reads the values saved on press, so the object goes back to where the press found it. Scene
 * objects are changed through the static torvatro.Config helpers, mostly by name.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(BoxCollider))]
public class Drag_Config : MonoBehaviour
{
    /// 點下事件
    public event System.Action ActionDownEvent;

    /// 移動中事件
    public event System.Action ActionMoveEvent;

    /// 放開事件
    public event System.Action ActionUpEvent;

    private Vector3 screenPoint;
    private Vector3 offset;
    public Sprite On_Mouse_Down_Sprite;  //Assign Sprite only on mouse down
    public Sprite On_Mouse_Up_Sprite;
    /// <summary>
    /// On press, Off_Sprite_Down has its renderer hidden and On_Sprite_Down has its renderer shown.
    /// Either one is skipped when it is unassigned.
    /// </summary>
    public GameObject Off_Sprite_Down;
    public GameObject On_Sprite_Down;

    /// <summary>
    /// The release counterparts: On_Sprite_Up is shown and Off_Sprite_Up is hidden. Either may be
    /// left unassigned.
    /// </summary>
    public GameObject On_Sprite_Up;
    public GameObject Off_Sprite_Up;
    /// <summary>
    /// Target areas, tested by their world-space Renderer bounds. Index 0 is used for
    /// teeth_brush_pos, 1 for down, and 1 to 3 for cleaner, so cleaner needs at least four entries.
    /// </summary>
    public GameObject[] Rects;
    /// <summary>
    /// Set once the match lights and never reset here, so the lighting sequence runs at most once
    /// for each component instance.
    /// </summary>
    private bool matchLit;


    private void OnMouseDown()
    {
        // The offset runs from the mouse's world point to the object's position. Later drag frames
        // add it back, which keeps the grab point under the cursor instead of snapping the pivot
        // to it.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
       Cursor.visible = true;
        
        if (ActionDownEvent != null)
            ActionDownEvent();

        // Saved on the GameManager singleton, not on this component, so the values belong to
        // whichever object was pressed last. OnMouseUp reads them back.
        GameManager.Instance.is_old_position = gameObject.transform.position;
        GameManager.Instance.is_old_layer = gameObject.GetComponent<SpriteRenderer>().sortingOrder;
        // Raised so the dragged sprite draws above any sprite with a lower order in its sorting
        // layer until release.
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 100;
        
        // Unity object checks are false for unassigned fields, which makes each of these swaps
        // optional.
        if (Off_Sprite_Down)
        {
            torvatro.Config._Sprite_Renderer_Enable(Off_Sprite_Down, false);

        }
        if (On_Sprite_Down)
        {
            torvatro.Config._Sprite_Renderer_Enable(On_Sprite_Down, true);
        }
        if (On_Mouse_Down_Sprite)
        {
            torvatro.Config._Change_Sprite(gameObject, On_Mouse_Down_Sprite);
        }

    }

    /// <summary>
    /// Returns IEnumerator so the match branch can pause with WaitForSeconds. The other branches
    /// finish within the call.
    /// </summary>
    IEnumerator OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Example: a pivot at x 2 pressed at x 1.5 gives an offset of 0.5, so the mouse later at x
        // 3 puts the object at x 3.5.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
       
        // Tests the dragged point, not the sprite's bounds, against Rects[0]. The comparisons are
        // strict, so a point exactly on an edge counts as outside, and every outside path turns
        // the bubbles animator off.
        if (this.gameObject.transform.name == "teeth_brush_pos")
        {
            if (curPosition.x > Rects[0].GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < Rects[0].GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > Rects[0].GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < Rects[0].GetComponent<Renderer>().bounds.max.y)
                        {
                            // Runs on every drag frame spent inside the area, not only on entry.
                            // The hand (2) sprite drops to sortingOrder -11.
                            torvatro.Config._Animation_Enable("mouth_bubbles", true);
                            torvatro.Config._change_layer("hand (2)", -11);
                            torvatro.Config.play_sound("rub (1)", 1);
                        }
                        else
                        {
                            torvatro.Config._Animation_Enable("mouth_bubbles", false);
                        }
                    }
                    else
                    {
                        torvatro.Config._Animation_Enable("mouth_bubbles", false);
                    }
                }
                else
                {
                    torvatro.Config._Animation_Enable("mouth_bubbles", false);
                }
            }
            else
            {
                torvatro.Config._Animation_Enable("mouth_bubbles", false);
            }
        }
        
        if (this.gameObject.transform.name == "cleaner")
        {
            // The areas are tried in order 1, 2, 3, and the first one containing the point wins.
            // An animator turned on in one area stays on while the point moves into another. All
            // three go off only once the point is outside every area.
            if (curPosition.x > Rects[1].GetComponent<Renderer>().bounds.min.x
                && curPosition.x < Rects[1].GetComponent<Renderer>().bounds.max.x
                && curPosition.y > Rects[1].GetComponent<Renderer>().bounds.min.y
                && curPosition.y < Rects[1].GetComponent<Renderer>().bounds.max.y)
            {
                torvatro.Config._Animation_Enable(Rects[1], true);
                torvatro.Config.play_sound("rub (1)", 1);
            }
            else if (curPosition.x > Rects[2].GetComponent<Renderer>().bounds.min.x
                && curPosition.x < Rects[2].GetComponent<Renderer>().bounds.max.x
                && curPosition.y > Rects[2].GetComponent<Renderer>().bounds.min.y
                && curPosition.y < Rects[2].GetComponent<Renderer>().bounds.max.y)
            {
                torvatro.Config._Animation_Enable(Rects[2], true);
                torvatro.Config.play_sound("rub (1)", 1);
            }
            else if (curPosition.x > Rects[3].GetComponent<Renderer>().bounds.min.x
                && curPosition.x < Rects[3].GetComponent<Renderer>().bounds.max.x
                && curPosition.y > Rects[3].GetComponent<Renderer>().bounds.min.y
                && curPosition.y < Rects[3].GetComponent<Renderer>().bounds.max.y)
            {
                torvatro.Config._Animation_Enable(Rects[3], true);
                torvatro.Config.play_sound("rub (1)", 1);
            }
            else
            {
                torvatro.Config._Animation_Enable(Rects[1], false);
                torvatro.Config._Animation_Enable(Rects[2], false);
                torvatro.Config._Animation_Enable(Rects[3], false);
            }

        }
        
        if (this.gameObject.transform.name == "stick_match")
        {
            // The object is first moved to the mouse, then clamped to a thin vertical track: x
            // 2.06 to 2.07, y -3.26 to -0.86, z 0. Example: dragging to y -5 clamps to -3.26,
            // which is below -3 and lights the match; y -2 is left as it is and does nothing.
            gameObject.transform.position = new Vector3(Mathf.Clamp(gameObject.transform.position.x, 2.06f, 2.07f), Mathf.Clamp(gameObject.transform.position.y, -3.26f, -0.86f), 0f);
            // The first drag frame below -3 lights the match; later frames only hold it on its track.
            if (gameObject.transform.position.y < -3f && !matchLit)
            {
                // Set before the first yield, so drag frames arriving during the waits fail the
                // check and cannot start a second sequence.
                matchLit = true;
                torvatro.Config.play_sound("fire (1)", 1);
                torvatro.Config._Sprite_Renderer_Enable("black-layer", false);
                torvatro.Config._Sprite_Renderer_Enable("match", false);
                torvatro.Config._Sprite_Renderer_Enable("fire1", true);
                torvatro.Config._Move("stick_match", 0.05f, -3.07f, 1f);
                // The waits add up to 3.3 seconds (1 + 0.3 + 2) before the characters are switched
                // to their placed sprites.
                yield return new WaitForSeconds(1f);
                torvatro.Config._Sprite_Renderer_Enable("fire2", true);
                yield return new WaitForSeconds(0.3f);
                torvatro.Config.play_sound("yee (2)", 1);
                torvatro.Config._Particle_Mode("Gud", 1);
                torvatro.Config._Move("next", 3.97f, -2.6141f, 1f);
                // The characters glide to the world positions of their _pos marker objects over 2
                // seconds, which matches the wait that follows.
                torvatro.Config._Move("character1", "character1_pos", 2f);
                torvatro.Config._Move("character3", "character3_pos", 2f);
                yield return new WaitForSeconds(2f);
                // After the glide, the characters' animators and renderers go off and the markers'
                // renderers come on in their place.
                torvatro.Config._Animation_Enable("character1", false);
                torvatro.Config._Animation_Enable("character3", false);
                torvatro.Config._Sprite_Renderer_Enable("character1", false);
                torvatro.Config._Sprite_Renderer_Enable("character3", false);
                torvatro.Config._Sprite_Renderer_Enable("character1_pos", true);
                torvatro.Config._Sprite_Renderer_Enable("character3_pos", true);
                // Found by name rather than through gameObject. GameObject.Find only sees active
                // objects, and deactivating the object stops it receiving further mouse events.
                GameObject.Find("stick_match").SetActive(false);

            }

        }

        // Uses the same strict Rects[1] test as the brush. Inside, the shampo_layer animator and
        // this object's own renderer turn on and the hand sprite drops to sortingOrder -11; every
        // outside path turns both off.
        if (this.gameObject.transform.name == "down")
        {
            if (curPosition.x > Rects[1].GetComponent<Renderer>().bounds.min.x)
            {
                if (curPosition.x < Rects[1].GetComponent<Renderer>().bounds.max.x)
                {
                    if (curPosition.y > Rects[1].GetComponent<Renderer>().bounds.min.y)
                    {
                        if (curPosition.y < Rects[1].GetComponent<Renderer>().bounds.max.y)
                        {
                            torvatro.Config._Animation_Enable("shampo_layer", true);
                            torvatro.Config._Sprite_Renderer_Enable(gameObject, true);
                            torvatro.Config._change_layer("hand",-11);

                        }
                        else
                        {
                            torvatro.Config._Animation_Enable("shampo_layer", false);
                            torvatro.Config._Sprite_Renderer_Enable(gameObject, false);
                        }
                    }
                    else
                    {
                        torvatro.Config._Animation_Enable("shampo_layer", false);
                        torvatro.Config._Sprite_Renderer_Enable(gameObject, false);
                    }
                }
                else
                {
                    torvatro.Config._Animation_Enable("shampo_layer", false);
                    torvatro.Config._Sprite_Renderer_Enable(gameObject, false);
                }
            }
            else
            {
                torvatro.Config._Animation_Enable("shampo_layer", false);
                torvatro.Config._Sprite_Renderer_Enable(gameObject, false);
            }

        }
        // Raised after the name-specific handling. On the frame that lights the match, this line
        // is reached only after the waits above.
        if (ActionMoveEvent != null)
            ActionMoveEvent();
    }

    private void OnMouseUp()
    {
       Cursor.visible = true;
       
        if (ActionUpEvent != null)
            ActionUpEvent();
            
        // Restores the position and order saved on press, so the object snaps back to its start
        // even when it was dropped on a target area.
        gameObject.transform.position = GameManager.Instance.is_old_position;
       gameObject.GetComponent<SpriteRenderer>().sortingOrder = GameManager.Instance.is_old_layer;
        
        if (gameObject.transform.tag == "bag_elements")
        {
            torvatro.Config._Sprite_Renderer_Enable("hand", false);
        }

        if (On_Mouse_Up_Sprite)
        {
            torvatro.Config._Change_Sprite(gameObject, On_Mouse_Up_Sprite);

        }

        // The bubbles go off on release even if the brush was let go inside its area.
        if (this.gameObject.transform.name == "teeth_brush_pos")
        {
            torvatro.Config._Animation_Enable("mouth_bubbles", false);
        }

        if (Off_Sprite_Up)
        {
            torvatro.Config._Sprite_Renderer_Enable(Off_Sprite_Up, false);

        }
        if (On_Sprite_Up)
        {
            torvatro.Config._Sprite_Renderer_Enable(On_Sprite_Up, true);
        }

        if(this.gameObject.transform.name == "welding_machine"){
            // The Vector2 converts to a Vector3 with z 0 for localScale, making x and y 0.5.
            gameObject.transform.localScale = new Vector2(0.5f, 0.5f);
            torvatro.Config._Animation_Enable(gameObject, false);
        }
        
        // Matches the outside case of the drag test, so the shampoo effect and this sprite end up
        // hidden.
        if(this.gameObject.transform.name == "down"){
            torvatro.Config._Animation_Enable("shampo_layer", false);
            torvatro.Config._Sprite_Renderer_Enable(gameObject, false);
        }

      
        /*tool Indication*/
         if(gameObject.transform.tag == "tool"){
                       
             // The indicator is found by name: an object named x looks up x_indication.
             torvatro.Config._Sprite_Renderer_Enable(this.gameObject.name+"_indication", false);
         }

       
    }

}

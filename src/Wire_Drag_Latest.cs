/*
 * Drives a wire-drawing tool. Pressing this object anchors a LineRenderer and starts sounds,
 * particles and the arrow hint. Dragging moves the line's far end and the tk2dAnimation object
 * with the cursor. Releasing snaps the object back to its press position and clears the line, and
 * a release inside Rects[1] counts as a fix. Each fix increments
 * GameManager.Instance.drag_couting, which Start resets; when it equals drag_couting_limit, the
 * target gets function_Name and three fire sprites found by name are shown.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
public class Wire_Drag_Latest : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    /// <summary>
    /// The field is static, so every instance shares the one press position that OnMouseUp
    /// restores.
    /// </summary>
    public static Vector2 setPosOnUP;
    public GameObject[] Indication;
    public GameObject[] IndicationPosition;
    /// <summary>
    /// Rects[0] is where a press anchors the wire and Rects[1] is where a release counts as a fix.
    /// Any non-empty array needs both entries.
    /// </summary>
    public GameObject[] Rects;
    public GameObject toolPick_Particles;
    public GameObject fixed_Particles;
    public GameObject Particles4;
    public GameObject fixed_position;
    public AudioClip tool_voice_sound;//sound which will be played always
    public AudioClip tool_fix_sound;// sound which will be played when tool will be success fully fixed
    public AudioSource tool_working_sound;
	public GameObject Where_To_Tool_Work;
    public string folder_name = string.Empty;
    public string onMouseDownSprite = string.Empty;
    public string onMouseUpSprite = string.Empty;
    public string function_Name = string.Empty;
    /// <summary>
    /// The shared count is compared with ==, so the finish actions fire once, on the release that
    /// brings the count exactly to this value.
    /// </summary>
    public int drag_couting_limit = 1000;
    public GameObject Arrow;
    public Transform arrowSelf_position;
    public Transform arrowNext_position;
    public ParticleSystem shower_particles;
    public ParticleSystem mobility_particles;

    public GameObject sprite_change;

    public GameObject target_object;

    public GameObject fixed_object_parent;


    public int drag_counting;
    public GameObject tk2dAnimation;

    public GameObject[] deactive_list;
    public GameObject[] active_list;
    public LineRenderer line;

    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    // Use this for initialization
    void Start()
    {
        //if tool play sound
        if (tool_voice_sound)
        {
            AudioSource source = this.gameObject.AddComponent<AudioSource>();
            source.playOnAwake = false;

            this.GetComponent<AudioSource>().PlayOneShot(tool_voice_sound);
        }
        //indication arrow 1
        if (arrowSelf_position)
        {
            downArrow(arrowSelf_position.transform.position.x, arrowSelf_position.transform.position.y);
        }


        // A non-empty press sprite name makes this object its own sprite_change target, replacing
        // the inspector value.
        if (onMouseDownSprite != string.Empty)
        {
            sprite_change = this.gameObject;
        }



        // Every instance's Start zeroes the shared counter. drag_counting is a copy taken here and
        // is not updated afterwards.
        GameManager.Instance.drag_couting = 0;
        drag_counting = GameManager.Instance.drag_couting;
    }

    //event OnMouseDown
    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        setPosOnUP = gameObject.transform.position;

        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        // The line's start goes far from z 0 at first. Only a press inside Rects[0] moves it to
        // the cursor at z 0.
        line.SetPosition(0, new Vector3(curPosition.x, curPosition.y, -15000));



        if (tool_working_sound)
        {
            tool_working_sound.Play();
        }

        if (shower_particles)
        {
            shower_particles.Play();
        }

        if (mobility_particles)
        {
            mobility_particles.Play();
        }

        if (toolPick_Particles)
        {
            Instantiate(toolPick_Particles, this.gameObject.transform.position, Quaternion.identity);
        }






        if (arrowNext_position)
        {
            downArrow(arrowNext_position.transform.position.x, arrowNext_position.transform.position.y);
        }
   if (Where_To_Tool_Work)
        {
            Where_To_Tool_Work.SetActive(true);
        }

        if (sprite_change)
        {
            sprite_change.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(folder_name + "/" + onMouseDownSprite);
        }

        // The nested tests require the cursor to lie strictly inside Rects[0]'s renderer bounds,
        // so bounds x 1..3 and y 0..2 accept (2, 1) but reject (3, 1). tk2dAnimation is shown and
        // the line is anchored only while depthMaskObjectNotInstansited is false.
        if (Rects.Length != 0)
        {
            //Rect1
            if (curPosition.x > Rects[0].GetComponent<Renderer>().bounds.min.x)
            {

                if (curPosition.x < Rects[0].GetComponent<Renderer>().bounds.max.x)
                {

                    if (curPosition.y > Rects[0].GetComponent<Renderer>().bounds.min.y)
                    {

                        if (curPosition.y < Rects[0].GetComponent<Renderer>().bounds.max.y)
                        {
                            if (GameManager.Instance.depthMaskObjectNotInstansited == false)
                            {
                                tk2dAnimation.transform.localScale = new Vector3(1f, 1f, 1f);
                                line.SetPosition(0, new Vector3(curPosition.x, curPosition.y, 0f));

                            }
                        }
                    }
                }
            }
        }


        if (ActionDownEvent != null)
            ActionDownEvent();
    }

    //event OnMouseDrag
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        // Only the line's end and tk2dAnimation follow the cursor; this object itself does not
        // move during the drag.
        line.SetPosition(1, new Vector3(curPosition.x, curPosition.y, 0.0f));
        tk2dAnimation.transform.localPosition = new Vector3(curPosition.x, curPosition.y, 1.0f);


        if (ActionMoveEvent != null)
            ActionMoveEvent();
    }

    // event OnMouseUp
    public void OnMouseUp()
    {



        // The release point uses the same offset formula as the drag, so it matches the point
        // where the line was last drawn.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        // Both line points collapse to the origin after every release, successful or not.
        line.SetPosition(0, new Vector3(0, 0, 0));
        line.SetPosition(1, new Vector3(0, 0, 0));

        Cursor.visible = true;

        this.gameObject.transform.position = setPosOnUP;



        if (tool_working_sound)
        {
            tool_working_sound.Stop();
        }

        if (shower_particles)
        {
            shower_particles.Stop();
        }

        if (mobility_particles)
        {
            mobility_particles.Stop();
        }



        if (arrowSelf_position)
        {
            downArrow(arrowSelf_position.transform.position.x, arrowSelf_position.transform.position.y);
        }
        if (Where_To_Tool_Work)
        {
            Where_To_Tool_Work.SetActive(false);
        }



        if (sprite_change)
        {
            sprite_change.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(folder_name + "/" + onMouseUpSprite);
        }

        tk2dAnimation.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);

        // This is the same strict-bounds test as on press, but against Rects[1]. A release inside
        // it, with depthMaskObjectNotInstansited false, counts as a fix.
        if (Rects.Length != 0)
        {
            //Rect2
            if (curPosition.x > Rects[1].GetComponent<Renderer>().bounds.min.x)
            {

                if (curPosition.x < Rects[1].GetComponent<Renderer>().bounds.max.x)
                {

                    if (curPosition.y > Rects[1].GetComponent<Renderer>().bounds.min.y)
                    {

                        if (curPosition.y < Rects[1].GetComponent<Renderer>().bounds.max.y)
                        {
                            if (GameManager.Instance.depthMaskObjectNotInstansited == false)
                            {

                                if (fixed_Particles)
                                {
                                    Instantiate(fixed_Particles, Rects[1].transform.position, Quaternion.identity);

                                }

                                if (Particles4)
                                {
                                    // Objects named wiresBase and WireRepairDialog must exist and
                                    // be active. Once the limit is reached, stove_fire,
                                    // stove_fire1 and lighter_fire must too. If any is missing,
                                    // GameObject.Find returns null and the next member access
                                    // throws.
                                    Instantiate(Particles4, GameObject.Find("wiresBase").transform.position, Quaternion.identity);

                                }

                                // The deactive_list objects are switched off before the
                                // active_list objects are switched on, so an object in both lists
                                // ends up active.
                                for (int index = 0; index < deactive_list.Length; index++)
                                {
                                    deactive_list[index].SetActive(false);
                                }

                                for (int index = 0; index < active_list.Length; index++)
                                {
                                    active_list[index].SetActive(true);
                                }

                                iTween.ShakePosition(GameObject.Find("WireRepairDialog"), iTween.Hash("amount", new Vector3(0.1f, 0.1f, 0.1f), "time", 0.4f, "delay", 0f));




                                // Fixes are counted only when target_object is set. With
                                // drag_couting_limit 3, the third counted release sends
                                // function_Name, and later releases pass the limit without firing
                                // again.
                                if (target_object)
                                {
                                    GameManager.Instance.drag_couting++;
                                    if (GameManager.Instance.drag_couting == drag_couting_limit)
                                    {
                                        target_object.SendMessage(function_Name);
                                        GameObject.Find("stove_fire").GetComponent<SpriteRenderer>().enabled = true;
                                        GameObject.Find("stove_fire1").GetComponent<SpriteRenderer>().enabled = true;
                                        GameObject.Find("lighter_fire").GetComponent<SpriteRenderer>().enabled = true;
                                    }


                                }






                            }

                        }
                    }
                }
            }
        }

        if (ActionUpEvent != null)
            ActionUpEvent();
    }


    /// <summary>
    /// Moves the hint arrow to (pX, pY) and restarts its effect. It hides the sprite, stops its
    /// tweens, removes any DownArrowEffect or LeftArrowEffect, adds a fresh DownArrowEffect and
    /// then makes the sprite opaque again.
    /// </summary>
    public void downArrow(float pX, float pY)
    {
        if (Arrow)
        {
            Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
            iTween.Stop(Arrow);
            if (Arrow.GetComponent<DownArrowEffect>() != null)
            {
                Destroy(Arrow.GetComponent<DownArrowEffect>());
            }
            if (Arrow.GetComponent<LeftArrowEffect>() != null)
            {
                Destroy(Arrow.GetComponent<LeftArrowEffect>());
            }
            Arrow.transform.position = new Vector2(pX, pY);
            Arrow.AddComponent<DownArrowEffect>();
            Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }

    }

    /// <summary>
    /// Stops the tool's sound and particles, makes the arrow transparent and hides the work-area
    /// hint. This matches the release teardown without the line, sprite and fix handling.
    /// </summary>
    public void Functionality_Off()
    {
        if (tool_working_sound)
        {
            tool_working_sound.Stop();
        }

        if (shower_particles)
        {
            shower_particles.Stop();
        }

        if (mobility_particles)
        {
            mobility_particles.Stop();
        }

        if (Arrow)
        {
            Arrow.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        }
        if (Where_To_Tool_Work)
        {
            Where_To_Tool_Work.SetActive(false);
        }
    }
}

/*
 * Drag-to-scroll for a second level-select strip, gated by Is_LevelSel2. It works like
 * LevelScroll: a press inside TouchTexture starts the drag, and each frame's horizontal pointer
 * delta moves DragableObj. Once released, the offset decays to give coasting. Going past either
 * limit is eased back toward it.
 */
using UnityEngine;

public class LevelScroll2 : MonoBehaviour
{
    public static LevelScroll2 myScript;

    public GameObject DragableObj;

    public int SpeedScroll;

    public float Maxlimit;
    public float Minlimit;

    public GUITexture TouchTexture;

    bool Is_OnTexture;

    float Diff_X;

    float Init_X;

    float Offset;

    bool MouseClickDown;

    bool isMoving;

    public bool Is_LevelSel2;

	void Start()
    {
        myScript = this;
    }

    // Update is called once per frame
    void Update()
    {
        if (Is_LevelSel2)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // The press must start on TouchTexture's rect for the drag to count. Init_X is
                // recorded for any press.
                if (TouchTexture.GetComponent<GUITexture>().GetScreenRect().Contains(Input.mousePosition))
                {
                    Is_OnTexture = true;
                }
                Init_X = Input.mousePosition.x;
                MouseClickDown = true;
            }

            if (Input.GetMouseButtonUp(0))
            {
                MouseClickDown = false;

                Is_OnTexture = false;
            }

            if (MouseClickDown && Is_OnTexture)
            {
                // Init_X is reset every frame, so Diff_X is the movement since the last frame, not
                // since the press.
                Diff_X = Input.mousePosition.x - Init_X;

                Init_X = Input.mousePosition.x;

                // Pixel delta scaled by 0.001. For example, -80 pixels gives -0.08 before
                // SpeedScroll.
                Offset = Diff_X * 0.001f;

                if (Diff_X < 0.1f && Diff_X > -0.1f)
                    isMoving = false;
                else
                    isMoving = true;
            }
            else
                Offset *= 0.75f;


            DragableObj.transform.position = new Vector3(Offset * SpeedScroll + DragableObj.transform.position.x, DragableObj.transform.position.y, DragableObj.transform.position.z);

            // The lower bound is Maxlimit and the upper bound is Minlimit. Lerp with 12·deltaTime
            // moves part of the way back each frame instead of snapping.
            if (DragableObj.transform.position.x <= Maxlimit)
            {
                DragableObj.transform.position = Vector3.Lerp(DragableObj.transform.position, new Vector3(Maxlimit, DragableObj.transform.position.y, DragableObj.transform.position.z), 12 * Time.deltaTime);

            }
            if (DragableObj.transform.position.x >= Minlimit)
            {
                DragableObj.transform.position = Vector3.Lerp(DragableObj.transform.position, new Vector3(Minlimit, DragableObj.transform.position.y, DragableObj.transform.position.z), 12 * Time.deltaTime);

            }
        }
    }
}

/*
 * Scrolls DragableObj horizontally by dragging when Is_LevelSel is on. A drag counts only if the
 * press began inside TouchTexture's screen rect. While held, each frame's pointer delta becomes an
 * offset. After release the offset shrinks by a quarter each frame, so motion coasts to a stop.
 * Past either bound the object is eased back, which gives soft edges.
 */
using UnityEngine;

public class LevelScroll : MonoBehaviour
{
    public static LevelScroll myScript;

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

    public bool Is_LevelSel;

    void Start()
    {
        myScript = this;
    }

    // Update is called once per frame
    void Update()
    {
        if (Is_LevelSel)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // Only the drag flag depends on the rect. Init_X and MouseClickDown are set for
                // any press.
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
                // Per-frame delta. Init_X is moved to the current position so the next frame
                // measures only new motion.
                Diff_X = Input.mousePosition.x - Init_X;

                Init_X = Input.mousePosition.x;

                // For example, a 50-pixel move gives 0.05, then times SpeedScroll.
                Offset = Diff_X * 0.001f;

                // Under 0.1 pixel of movement this frame counts as not moving.
                if (Diff_X < 0.1f && Diff_X > -0.1f)
                    isMoving = false;
                else
                    isMoving = true;
            }
            else
                Offset *= 0.75f;


            // After release Offset decays: 0.05, 0.0375, 0.028 and so on, giving inertia.
            DragableObj.transform.position = new Vector3(Offset * SpeedScroll + DragableObj.transform.position.x, DragableObj.transform.position.y, DragableObj.transform.position.z);

            // Maxlimit acts as the lowest allowed x and Minlimit as the highest. Crossing either
            // pulls x back by 12·deltaTime of the gap per frame.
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

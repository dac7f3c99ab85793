/*
 * Moves an animal around a dinosaur once it is within DistanceToFind. The TowardsDino and
 * Is_ToFixAngle flags set the movement direction and facing. It crossfades to a run or walk
 * animation, and SpeedToLook rises while near and falls when far. Hitting a Tree flips
 * TowardsDino, and hitting a Dinos-tagged object plays the death animation and stops all movement.
 * CallDied does the same death from outside and also swaps the first two children.
 */
using UnityEngine;

public class RoamAnim1 : MonoBehaviour
{
    public GameObject Animal1;
    public float Animal1Speed;
    public GameObject Dinos;
    private float DistanceBt;
    private float SpeedToLook;
    public int DistanceToFind;
    public bool TowardsDino;
    public bool Is_ToFixAngle;
    public bool Is_Died;
    public bool Is_Hunt;

    void Start()
    {
        // Overrides any inspector value with 80 units.
        DistanceToFind = 80;
        Is_Died = false;
        if (gameObject.GetComponent<AudioSource>() != null)
            gameObject.GetComponent<AudioSource>().loop = true;
    }

    void Update()
    {
        if (!Is_Died)
        {
            FindDist();
            if (DistanceBt <= DistanceToFind)
            {
                LookingToDino();
                // TowardsDino together with Is_ToFixAngle picks the direction: BackwardMove goes
                // along local back, ForwardMove along local forward.
                if (TowardsDino && !Is_ToFixAngle)
                    BackwardMove();
                else
                    if (Is_ToFixAngle && TowardsDino)
                        ForwardMove();
                else
                        if (!TowardsDino && Is_ToFixAngle)
                            ForwardMove();
                else
                            BackwardMove();
                // Hunting switches to the run animation and sets speed to 8. Nothing here sets it
                // back.
                if (Is_Hunt)
                {
                    // While near, SpeedToLook gains 0.01 here and again below, so 0.02 per frame.
                    // The check-then-add can end slightly above 2.
                    if (SpeedToLook <= 2)
                        SpeedToLook += 0.01f;

                    Animal1.GetComponent<Animation>().CrossFade("RunNew");

                    Animal1Speed = 8;
                }
                else
                {
                    if (SpeedToLook <= 2)
                        SpeedToLook += 0.01f;

                    Animal1.GetComponent<Animation>().CrossFade("WalkNew");
                }
                // When far, SpeedToLook loses 0.01 per frame while above 0.
                if (SpeedToLook <= 2)
                    SpeedToLook += 0.01f;
            }
            else
                if (SpeedToLook > 0)
                    SpeedToLook -= 0.01f;
        }
    }

    void BackwardMove()
    {
        Animal1.transform.Translate(Vector3.back * Time.deltaTime * Animal1Speed);
    }

    void ForwardMove()
    {
        Animal1.transform.Translate(Vector3.forward * Time.deltaTime * Animal1Speed);
    }

    void FindDist()
    {
        DistanceBt = Vector3.Distance(Animal1.transform.position, Dinos.gameObject.transform.position);
    }

    void LookingToDino()
    {
        // The first three cases turn this object, not Animal1, toward SpeedToLook × the animal's
        // position minus or plus the dino's position. Only the last case turns Animal1 straight at
        // the dino.
        if (TowardsDino && !Is_ToFixAngle)
            transform.LookAt(SpeedToLook * Animal1.transform.position - Dinos.transform.position);
        else
            if (TowardsDino && Is_ToFixAngle)
                transform.LookAt(SpeedToLook * Animal1.transform.position + Dinos.transform.position);
        else
                if (!TowardsDino && Is_ToFixAngle)
                    transform.LookAt(SpeedToLook * Animal1.transform.position - Dinos.transform.position);
        else
                    Animal1.transform.LookAt(Dinos.transform);
    }

    public void CallDied()
    {
        Animal1.GetComponent<Animation>().Play("DieNew");

        if (gameObject.GetComponent<AudioSource>() != null)
            gameObject.GetComponent<AudioSource>().loop = false;

        // Child 1 is shown and child 0 hidden. The collision death below does not do this swap.
        Animal1.transform.GetChild(1).gameObject.SetActive(true);
        Animal1.transform.GetChild(0).gameObject.SetActive(false);

        Is_Died = true;
    }

    void OnCollisionEnter(Collision Obj)
    {
        // A tree hit reverses TowardsDino, which changes the direction chosen in Update.
        if (Obj.gameObject.tag == "Tree")
        {
            if (TowardsDino)
                TowardsDino = false;
            else
                TowardsDino = true;
        }

        // Only the first dino hit counts. Is_Died then stops all movement in Update.
        if (Obj.gameObject.tag == "Dinos" && !Is_Died)
        {
            Animal1.GetComponent<Animation>().Play("DieNew");
            print("Dino");

            if (gameObject.GetComponent<AudioSource>() != null)
                gameObject.GetComponent<AudioSource>().loop = false;

            Is_Died = true;
        }
    }
}

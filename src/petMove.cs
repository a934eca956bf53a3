/*
 * Moves a companion pet that trails an anchor point and drives the Animator's isMove and isVic
 * flags. The pet field picks the mode: 0 follows FireController.Instance.posF, 1 follows
 * IceController.Instance.posI, and 2 follows posFI of whichever controller InputManager.fire
 * selects. On InputManager.manager.win the pet snaps onto the matching player found by tag in
 * Start and plays victory.
 */
using UnityEngine;

public class petMove : MonoBehaviour {
    public GameObject Pfire;
    public GameObject Pwater;
    private Animator anim;
    public int pet;
    /// <summary>
    /// Starts true, so the sprite's initial scale counts as facing right.
    /// </summary>
    bool faceRight = true;

    public float speed = 1;
    // Use this for initialization
    void Start () {
        // Detaching from the parent means the pet moves in world space rather than being carried
        // along by the object it was placed under.
        transform.parent = null;
        anim = GetComponent<Animator>();
        Pfire = GameObject.FindWithTag("Player");
        Pwater = GameObject.FindWithTag("PlayerIce");
    }
	
	// Update is called once per frame
	void Update () {
        if (pet == 0)
        {
            // Exact Vector3 equality can succeed here because MoveTowards lands exactly on the
            // target once the remaining distance fits within one step.
            if (transform.position != FireController.Instance.posF.position)
            {
                transform.position = Vector3.MoveTowards(transform.position, FireController.Instance.posF.position, Time.deltaTime * speed);
                anim.SetBool("isVic", false);
                anim.SetBool("isMove", true);
            }
            else if (transform.position == FireController.Instance.posF.position)
            {
                anim.SetBool("isVic", false);
                anim.SetBool("isMove", false);
            }
            // Checked after the move, so on a winning frame the snap to the player overrides that
            // frame's MoveTowards, and isVic true replaces the false set above.
            if (InputManager.manager.win)
            {
                transform.position = Pfire.transform.position;
                anim.SetBool("isVic", true);
            }
            // The two tests are exclusive and neither fires when x matches, so a pet directly
            // above or below its target keeps its facing.
            if(transform.position.x < FireController.Instance.posF.position.x && !faceRight)
            {
                flip();
            }
            if (transform.position.x > FireController.Instance.posF.position.x && faceRight)
            {
                flip();
            }
        }
        if (pet == 1)
        {
            if (transform.position != IceController.Instance.posI.position)
            {
                transform.position = Vector3.MoveTowards(transform.position, IceController.Instance.posI.position, Time.deltaTime*speed);
                anim.SetBool("isVic", false);
                anim.SetBool("isMove", true);
            }
            else if (transform.position == IceController.Instance.posI.position) {
                anim.SetBool("isVic", false);
                anim.SetBool("isMove", false);
            }
            if (InputManager.manager.win)
            {
                transform.position = Pwater.transform.position;
                anim.SetBool("isVic", true);
            }
            if (transform.position.x < IceController.Instance.posI.position.x && !faceRight)
            {
                flip();
            }
            if (transform.position.x > IceController.Instance.posI.position.x&& faceRight)
            {
                flip();
            }
        }

        if (pet == 2)
        {
            if (InputManager.fire)
            {
                // Eases speed toward 1.5 by at most one unit per second. For example, from 1 at 60
                // fps it gains about 0.017 per frame and reaches 1.5 after roughly half a second.
                // It then moves at 1.5 * 1.5 = 2.25 units per second.
                speed = Mathf.MoveTowards(speed, 1.5f, Time.deltaTime);
                transform.position = Vector3.MoveTowards(transform.position, FireController.Instance.posFI.position, Time.deltaTime * speed * 1.5f);
                if (InputManager.manager.win)
                {
                    transform.position = Pfire.transform.position;
                    anim.SetBool("isVic", true);
                }
                else if (transform.position != FireController.Instance.posFI.position)
                {
                    anim.SetBool("isVic", false);
                    anim.SetBool("isMove", true);
                }
                else if (transform.position == FireController.Instance.posFI.position)
                {
                    anim.SetBool("isVic", false);
                    anim.SetBool("isMove", false);
                }
                if (transform.position.x < FireController.Instance.posFI.position.x && !faceRight)
                {
                    flip();
                }
                if (transform.position.x > FireController.Instance.posFI.position.x && faceRight)
                {
                    flip();
                }
            }
            else
            {
                // Only the fire branch eases speed; this branch keeps whatever value speed
                // currently has.
                transform.position = Vector3.MoveTowards(transform.position, IceController.Instance.posFI.position, Time.deltaTime * speed*1.5f);
                if (InputManager.manager.win)
                {
                    transform.position = Pwater.transform.position;
                    anim.SetBool("isVic", true);
                }
                else if (transform.position != IceController.Instance.posFI.position)
                {
                    anim.SetBool("isVic", false);
                    anim.SetBool("isMove", true);
                }
                else if (transform.position == IceController.Instance.posFI.position)
                {
                    anim.SetBool("isVic", false);
                    anim.SetBool("isMove", false);
                }
                if (transform.position.x < IceController.Instance.posFI.position.x && !faceRight)
                {
                    flip();
                }
                if (transform.position.x > IceController.Instance.posFI.position.x && faceRight)
                {
                    flip();
                }
            }
        }
    }
    void flip()
    {
        faceRight = !faceRight;
        transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
    }
    /// <summary>
    /// Deactivating the GameObject hides the pet and also stops its Update.
    /// </summary>
    void Pbienmat()
    {
        this.gameObject.SetActive(false);
    }
}

/*
 * Drives a chasing car on the four axis headings 0, 90, 180 and 270 by casting rays from its
 * position every frame and snapping its yaw. Short forward rays check for a player close enough to
 * end the game, a respawn trigger, other cars, walls and smoke. Longer forward, rear and side rays
 * set the speed and turn the car toward a player they see. The car then moves forward unless the
 * inherited game-over or level-clear flags are set. The turn helpers read destAngle, so Update
 * sets it before calling them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// isOver, isLevelClear, isHealth, AIFast_Speed and AINormal_Speed are not declared here and come
/// from _baseClass.
/// </summary>
public class _AI_Controll : _baseClass {

    
    float CurrentAngle;
    /// <summary>
    /// Update sets this from the rays each frame and zeroes it at the end, so a value set in the
    /// Inspector only affects the first frame.
    /// </summary>
    public float speed;
    /// <summary>
    /// A fresh value from 0 to 5 is drawn each frame, and it is used only to pick a turn at a wall.
    /// </summary>
    int Rand;
    /// <summary>
    /// This is the heading before a turn; the turn helpers map it to the new yaw, and the wall push
    /// reads it too.
    /// </summary>
    float destAngle;
    /// <summary>
    /// Every raycast in Update shares this and overwrites it, so each tag check reads it right
    /// after its own cast.
    /// </summary>
    public RaycastHit hit;
    public GameObject AICAR;
    public GameObject instPoint1;
    public GameObject instPoint2;
    public Transform Target;
    Vector3 Velocity;
    bool isSmoke;
    /// <summary>
    /// This is the yaw captured at the start of Update; every heading check that frame uses it,
    /// even after an earlier snap changed the yaw.
    /// </summary>
    float C_Angle;
    void Start()
    {

		audio.enabled = true;
        instPoint1 = GameObject.Find("instpoint1");
        instPoint2 = GameObject.Find("instpoint2");
		// The volume drops only after 3.5 seconds; until then the AudioSource keeps its own
		// volume.
		StartCoroutine( SoundVolSet(3.5f));

    }
	
	/// <summary>
	/// This waits SVtime seconds, then sets the engine volume to 0.3.
	/// </summary>
	IEnumerator SoundVolSet ( float SVtime)
	{
		yield return new WaitForSeconds(SVtime);
		audio.volume = 0.3f;
	}

    void Update()
    {

		// This runs every frame, so audio is stopped again on each frame once either flag is set.
		if(isOver || isLevelClear)
		{
			audio.Stop();
		}

        
        C_Angle = transform.eulerAngles.y;

        // These directions are computed once from the starting heading, so every ray this frame
        // uses them even after a turn below.
        var Front = transform.TransformDirection(Vector3.forward);
        var Back = transform.TransformDirection(Vector3.back);
        var left = transform.TransformDirection(Vector3.left);
        var right = transform.TransformDirection(Vector3.right);
        

        // Range with ints excludes 6: Rand 5 (one chance in six) calls SelfTurn, 0 or 1 (one in
        // three) turns left, and 2 to 4 (one in two) turns right.
        Rand = Random.Range(0, 6);

        // A player within 2 units ahead ends the game; later rays may set speed again, but the
        // move at the end is skipped because isOver is now set.
        if (Physics.Raycast(transform.position, Front, out hit, 2.0f) && hit.collider.tag == "Player")
        {
            isOver = true;
            isHealth = true;
            speed = 0;


        }
        // Within 30 units of a dcoll object, a new car spawns at the first spawn point whose
        // isOkay is false, and this car removes itself. If both are true, nothing happens and the
        // check repeats next frame.
        if (Physics.Raycast(transform.position, Front, out hit, 30.0f) && hit.collider.tag == "dcoll")
        {

            bool visibleValue = instPoint1.GetComponent<_visiblity_set>().isOkay;
            bool visibleValue2 = instPoint2.GetComponent<_visiblity_set>().isOkay;

            if (!visibleValue)
            {


                Instantiate(AICAR, instPoint1.transform.position, instPoint1.transform.rotation);

                // Destroy takes effect after this frame's updates, so the rest of Update still
                // runs for this car.
                Destroy(gameObject);
            }
            else if (!visibleValue2)
            {
                Instantiate(AICAR, instPoint2.transform.position, instPoint2.transform.rotation);

                Destroy(gameObject);
            }

        }


        if (Physics.Raycast(transform.position, Front, out hit, 3.0f) )
        {
            if (hit.collider.tag == "aicar")
            {
                
                // OnSameCar turns the car around when another car is within 3 units ahead.
                destAngle = transform.eulerAngles.y;
                OnSameCar();
            }
            if (hit.collider.tag == "wall")
            {
                // destAngle keeps the heading from before the turn, which the turn methods read.
                destAngle = transform.eulerAngles.y;
                
                if(Rand > 4   )
                {
                    SelfTurn();
                }

                else if (Rand < 2)
                {
                    SelfTurnControllOpp();

                }
                else
                {
                    SelfTurnControll();
                }
                

                
            }
            if (hit.collider.tag == "smoke")
            {
                isSmoke = true;
                // A new timer starts on each frame the smoke stays within 3 units, and the
                // earliest one to finish clears isSmoke.
                StartCoroutine(StartPickUp(2.1f));
            }

            Debug.DrawLine(transform.position, hit.point, Color.red);


        }

        // Each ray that hits sets speed; a ray that sees no player keeps a faster speed that an
        // earlier ray set, so the car chases fast once any ray sees the player.
        if (Physics.Raycast(transform.position, Front, out hit, 80.0f) )
        {
            if (hit.collider.tag == "Player" && !isOver )
            {
                speed = AIFast_Speed;
                // Looping keeps the engine sound going while the player is ahead.
                audio.loop = true;

            }
            else
            {
                speed = AINormal_Speed;
				audio.enabled = true;
                // Play starts only when the clip is idle, so cruising doesn't restart the sound
                // every frame.
                if (!audio.isPlaying && !isOver && !isLevelClear) audio.Play();
                audio.loop = false;

            }
            Debug.DrawLine(transform.position, hit.point, Color.white);

        }

        if (Physics.Raycast(transform.position, Back, out hit, 80.0f) )
        {
            if (hit.collider.tag == "Player")
            {


                // With the player behind, the car faces the other way; for example, heading 90
                // becomes 270. The last branch takes 270 up to 360.
                if (C_Angle < 90)
                {
                    transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
                }
                else if (C_Angle < 180)
                {
                    transform.eulerAngles = new Vector3(0.0f, 270.0f, 0.0f);
                }
                else if (C_Angle < 270)
                {
                    transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
                }
                else if (C_Angle > 180)
                {
                    transform.eulerAngles = new Vector3(0.0f, 90.0f, 0.0f);
                }

                speed = AIFast_Speed;
                audio.Play();
            }
            else
            {
                speed = Mathf.Max(speed, AINormal_Speed);
            }
            Debug.DrawLine(transform.position, hit.point, Color.green);


        }

        if (Physics.Raycast(transform.position, left, out hit, 80.0f) )
        {
            if (hit.collider.tag == "Player")
            {


                // With the player on the left, the car turns 90 degrees left; for example, heading
                // 0 becomes 270.
                if (C_Angle < 90)
                {

                    transform.eulerAngles = new Vector3(0.0f, 270.0f, 0.0f);
                }
                else if (C_Angle < 180)
                {
                    transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
                }
                else if (C_Angle < 270)
                {
                    transform.eulerAngles = new Vector3(0.0f, 90.0f, 0.0f);
                }
                else if (C_Angle > 180)
                {
                    transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
                }

                speed = AIFast_Speed;
                audio.Play();
            }
            else
            {
                speed = Mathf.Max(speed, AINormal_Speed);
            }
            Debug.DrawLine(transform.position, hit.point, Color.blue);


        }

        if (Physics.Raycast(transform.position, right, out hit, 80.0f) )
        {
            if (hit.collider.tag == "Player")
            {

                // Player on the right: turn 90 degrees right, for example 270 becomes 0.
                if (C_Angle < 90)
                {
                    transform.eulerAngles = new Vector3(0.0f, 90.0f, 0.0f);
                }
                else if (C_Angle < 180)
                {
                    transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
                }
                else if (C_Angle < 270)
                {
                    transform.eulerAngles = new Vector3(0.0f, 270.0f, 0.0f);
                }
                else if (C_Angle > 180)
                {
                    transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
                }

                speed = AIFast_Speed;
                audio.Play();
            }
            else
            {
                speed = Mathf.Max(speed, AINormal_Speed);
            }

            Debug.DrawLine(transform.position, hit.point, Color.blue);


        }

        if (!isOver && !isLevelClear)
        {
            // The car moves along its local forward, scaled by frame time.
            transform.Translate(Vector3.forward * Time.deltaTime * speed);
        }
        else
        {
            transform.Translate(Vector3.forward * 0.0f);
        }
        // Each frame starts from speed 0, so a frame in which none of the 80-unit rays hits
        // anything leaves the car standing still.
        speed = 0.0f;

        // Within 1.5 units of a side wall, the car is pushed 2 units per second along the world
        // axis away from it, by the heading this frame's rays were cast at. For example, at
        // heading 0 a left wall pushes toward +x.
        destAngle = C_Angle;
        if(Physics.Raycast(transform.position, left, out hit , 1.5f)  && hit.collider.tag== "wall")
        {

            
            if(destAngle < 90)
            {
                transform.position = new Vector3(transform.position.x + (Time.deltaTime * 2.0f), transform.position.y, transform.position.z);
            }
            else if(destAngle < 180)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - (Time.deltaTime * 2.0f));
            }
            else if (destAngle < 270)
            {
                transform.position = new Vector3(transform.position.x - (Time.deltaTime * 2.0f), transform.position.y, transform.position.z);
            }
            else if (destAngle > 180)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + (Time.deltaTime * 2.0f));
            }
            
        }
        // This mirrors the left-wall case: each heading pushes the opposite way, so heading 0
        // pushes toward -x.
        if (Physics.Raycast(transform.position, right, out hit, 1.5f)  && hit.collider.tag == "wall")
        {

            if (destAngle < 90)
            {
                transform.position = new Vector3(transform.position.x - (Time.deltaTime*2.0f), transform.position.y, transform.position.z);
            }
            else if (destAngle < 180)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + (Time.deltaTime * 2.0f));
            }
            else if (destAngle < 270)
            {
                transform.position = new Vector3(transform.position.x+ (Time.deltaTime*2.0f), transform.position.y, transform.position.z);
            }
            else if (destAngle > 180)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - (Time.deltaTime * 2.0f));
            }
            

        }
    }
    /// <summary>
    /// After ftime seconds, the car points straight at Target, which can leave it off the four axis
    /// headings.
    /// </summary>
    IEnumerator WaitForFollow(float ftime){

        yield return new WaitForSeconds(ftime);
        transform.LookAt(Target);

    }

    /// <summary>
    /// After ptm seconds, isSmoke is cleared.
    /// </summary>
    IEnumerator StartPickUp(float ptm)
    {

        yield return new WaitForSeconds(ptm);

        isSmoke = false;


    }





    /// <summary>
    /// This uses the same mapping as SelfTurn: below 90 goes to 270, from 90 up to 180 goes to 0,
    /// and strictly between 180 and 270 goes to 270. Exactly 180, and anything from 270 up, keep
    /// their heading.
    /// </summary>
    void TurnLeft()
    {


        if (destAngle < 90 )
        {

            transform.eulerAngles = new Vector3(0.0f, 270.0f, 0.0f);
        }
        else if (destAngle < 180 && destAngle > 0)
        {
            transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
        }
        else if (destAngle < 270 && destAngle > 180)
        {
            transform.eulerAngles = new Vector3(0.0f, 270.0f, 0.0f);
        }
    }

    /// <summary>
    /// The U-turn is chosen by heading ranges checked in order: below 90 goes to 180, below 180 to
    /// 270, below 270 to 0, and below 360 to 90. For example, heading 90 becomes 270, and the last
    /// branch is reached only from 360 up to 361.
    /// </summary>
    void OnSameCar()
    {


        if (destAngle < 90)
        {

            transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
        }
        else if (destAngle < 180 && destAngle > 0)
        {
            transform.eulerAngles = new Vector3(0.0f, 270.0f, 0.0f);
        }
        else if (destAngle < 270 && destAngle > 90)
        {
            transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
        }
        else if (destAngle < 360 && destAngle > 180)
        {
            transform.eulerAngles = new Vector3(0.0f, 90.0f, 0.0f);
        }
        else if (destAngle < 361 && destAngle > 270)
        {
            transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
        }
    }

    /// <summary>
    /// After tm seconds, CurrentAngle is truncated to an int, and the yaw snaps to it only when it
    /// is exactly 0, 90, 180 or 270; 89.9 becomes 89 and changes nothing.
    /// </summary>
    IEnumerator WaitForDirection(float tm)
    {
        yield return new WaitForSeconds(tm);

        int anglecheck = (int)CurrentAngle;


        switch (anglecheck)
        {
            case 0:

                transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
                break;
            case 90:

                transform.eulerAngles = new Vector3(0.0f, 90.0f, 0.0f);
                break;

            case 180:

                transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
                break;


            case 270:

                transform.eulerAngles = new Vector3(0.0f, 270.0f, 0.0f);
                break;

        }


    }

    /// <summary>
    /// The car turns 90 degrees left from the quadrant of destAngle; for example, 0 goes to 270 and
    /// 180 goes to 90.
    /// </summary>
    void SelfTurnControllOpp()
    {

        if (destAngle < 90)
        {

            transform.eulerAngles = new Vector3(0.0f, 270.0f, 0.0f);
        }
        else if (destAngle < 180 && destAngle > 0)
        {
            transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
        }
        else if (destAngle < 270 && destAngle > 90)
        {
            transform.eulerAngles = new Vector3(0.0f, 90.0f, 0.0f);
        }
        else if (destAngle < 360 && destAngle > 180)
        {
            transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
        }

    }

    /// <summary>
    /// The car turns 90 degrees right from the quadrant of destAngle; for example, 270 goes to 0,
    /// and the final branch is reached only from 360 up to 361.
    /// </summary>
    void SelfTurnControll()
    {

        if (destAngle < 90)
        {

            transform.eulerAngles = new Vector3(0.0f, 90.0f, 0.0f);
        }
        else if (destAngle < 180 && destAngle > 0)
        {
            transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
        }
        else if (destAngle < 270 && destAngle > 90)
        {
            transform.eulerAngles = new Vector3(0.0f, 270.0f, 0.0f);
        }
        else if (destAngle < 360 && destAngle > 180)
        {
            transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
        }
        else if (destAngle < 361 && destAngle > 270)
        {
            transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
        }

    }

    /// <summary>
    /// Below 180 this turns left like SelfTurnControllOpp, and strictly between 180 and 270 it
    /// faces 270. Exactly 180, and 270 or more, keep their heading this frame.
    /// </summary>
    void SelfTurn()
    {

        if (destAngle < 90)
        {

            transform.eulerAngles = new Vector3(0.0f, 270.0f, 0.0f);
        }
        else if (destAngle < 180 && destAngle > 0)
        {
            transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
        }
        else if (destAngle < 270 && destAngle > 180)
        {
            transform.eulerAngles = new Vector3(0.0f, 270.0f, 0.0f);
        }

    }

    /// <summary>
    /// This is a delayed SelfTurnControll that reads destAngle when the wait ends, not when it
    /// starts.
    /// </summary>
    IEnumerator Late_RightTurn(float tm)
    {
        yield return new WaitForSeconds(tm);

        SelfTurnControll();


    }


}

/*
 * Turns this object's trigger and collision contacts into effects on its parent's
 * Motorcycle_Controller body and on shared level state. Fan flags are set on trigger enter,
 * cleared on exit and applied as impulses on every FixedUpdate while set. Ground pieces with a
 * Rigidbody are released after a delay and destroyed. Pipe triggers swap materials. Stars set a
 * GamePlayDesign.isStar flag and add to BodyTrigger.Star.
 */
using UnityEngine;
using System.Collections;

public class Wheels : MonoBehaviour
{
    public Material pipeOrigMat, pipeTranMat;

    private bool isFanOn = false, isFanOn2 = false;

    void Start()
    {
        isFanOn = false;
    }

    void Update()
    {

    }

    void FixedUpdate()
    {
        // While inside a "fan" trigger, every physics step adds an upward impulse of 1, plus 0.1
        // along x while the bike is accelerating.
        if (isFanOn)
        {
            var accelnow = 0f;
            if (transform.parent.GetComponent<Motorcycle_Controller>().accelerate == true)
            {
                accelnow = 0.1f;
            }
            else
            {
                accelnow = 0f;
            }
            transform.parent.GetComponent<Motorcycle_Controller>().body.AddForce(new Vector3(accelnow, 1f, 0.0f), ForceMode.Impulse);
        }
        if (isFanOn2)
        {
            // While inside a "fan2" trigger, every physics step pushes the body 10 units toward
            // negative x.
            transform.parent.GetComponent<Motorcycle_Controller>().body.AddForce(new Vector3(-10f, 0f, 0f), ForceMode.Impulse);
        }


    }

    void OnCollisionEnter(Collision obj)
    {

        if (obj.gameObject.tag == "Ground")
        {
            // Only ground that carries a Rigidbody falls away; the collision is passed to the
            // coroutine, which is started by name.
            if (obj.gameObject.GetComponent<Rigidbody>() == null)
            {
                return;
            }
            StartCoroutine("unfreezeRigidbody", obj);
        }

    }

    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag == "pipe")
        {
            obj.gameObject.GetComponent<Renderer>().material = pipeTranMat;
        }
        if (obj.gameObject.tag == "fan")
        {
            isFanOn = true;
            print("sadncjka");
        }
        if (obj.gameObject.tag == "fan2")
        {
            isFanOn2 = true;
            print("sadncjka");
        }

        // A star pickup plays AudioSources child 0 and moves the shared CoinSmoke particle to the
        // star before destroying it. Each pickup sets its own flag and adds one to
        // BodyTrigger.Star.
        if (obj.gameObject.tag == "star1" || obj.gameObject.tag == "star2" || obj.gameObject.tag == "star3")
        {
            GameObject.Find("AudioSources").transform.GetChild(0).GetComponent<AudioSource>().Play();
            GameObject g = GameObject.Find("CoinSmoke");
            g.transform.position = obj.transform.position;
            g.GetComponent<ParticleSystem>().Play();
            if (obj.gameObject.tag == "star1")
            {
                GamePlayDesign.isStar[0] = true;
                print(GamePlayDesign.isStar[0]);
            }
            if (obj.gameObject.tag == "star2")
            {
                GamePlayDesign.isStar[1] = true;
                print(GamePlayDesign.isStar[1]);
            }
            if (obj.gameObject.tag == "star3")
            {
                GamePlayDesign.isStar[2] = true;
                print(GamePlayDesign.isStar[2]);
            }
            Destroy(obj.gameObject);
            BodyTrigger.Star++;
        }
    }
    void OnTriggerExit(Collider obj)
    {
        // Only the object named "rear wheel" restores the pipe material, so the pipe keeps
        // pipeTranMat until that wheel leaves.
        if (obj.gameObject.tag == "pipe" && gameObject.name == "rear wheel")
        {
            obj.gameObject.GetComponent<Renderer>().material = pipeOrigMat;
        }

        if (obj.gameObject.tag == "fan")
        {
            isFanOn = false;
        }
        if (obj.gameObject.tag == "fan2")
        {
            isFanOn2 = false;
        }

    }

    /// <summary>
    /// After 0.35 s the ground piece loses drag and every constraint so it falls freely, and it is
    /// destroyed two seconds later.
    /// </summary>
    IEnumerator unfreezeRigidbody(Collision obj)
    {
        yield return new WaitForSeconds(0.35f);
        obj.gameObject.GetComponent<Rigidbody>().drag = 0f;
        obj.gameObject.GetComponent<Rigidbody>().angularDrag = 0f;
        obj.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        Destroy(obj.gameObject, 2);
    }
}

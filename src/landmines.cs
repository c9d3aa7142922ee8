/*
 * Ends the level when an object whose tag contains "Player" enters this trigger. It flags the
 * crash, shows the first child and calls LevelFail on the GamePlayDesign tagged "scripts". It then
 * starts AudioSources child 1 only if that sound is not already playing.
 */
using UnityEngine;

public class landmines : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider obj)
    {

        if (obj.gameObject.tag.Contains("Player"))
        {

            Motorcycle_Controller.crash = true;
            transform.GetChild(0).gameObject.SetActive(true);
            GameObject.FindGameObjectWithTag("scripts").GetComponent<GamePlayDesign>().LevelFail();

            if (!GameObject.Find("AudioSources").transform.GetChild(1).GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("AudioSources").transform.GetChild(1).GetComponent<AudioSource>().Play();
            }
        }
    }
}

/*
 * Flashes siren lights by alternating two pairs of objects in an endless coroutine: Red and Red1
 * on for half a second, then Blue and Red2 for half a second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Siren : MonoBehaviour
{
    public GameObject  Red, Blue ,Red1,Red2;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(OnOFF());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator OnOFF()
    {
        while (true)
        {

            Red.SetActive(true);
            Blue.SetActive(false);
            Red1.SetActive(true);
            Red2.SetActive(false);
            // WaitForSeconds uses scaled time, so the flashing all but stops while the game runs
            // at a time scale of 0.0001.
            yield return new WaitForSeconds(.5f);
            Red.SetActive(false);
            Blue.SetActive(true);
            Red1.SetActive(false);
            Red2.SetActive(true);
            yield return new WaitForSeconds(.5f);
            
        }
    }

}

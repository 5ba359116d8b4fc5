using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Loadding1());
    }

    // Update is called once per frame
    void Update()
    {

    }
    IEnumerator Loadding1()
    {
        // The splash waits 7 seconds of scaled time, so it depends on timeScale not being slowed.
        // "MainMenu" must be in the build settings.
        yield return new WaitForSeconds(7f);
        SceneManager.LoadScene("MainMenu");
    }
}

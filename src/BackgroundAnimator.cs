using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BackgroundAnimator : MonoBehaviour {
  public Animation anim;  

  // Use this for initialization
  void Start () {
    // A random 0 to 5 second delay keeps background animations out of step.
    StartCoroutine(StartAnim(Random.Range(0f, 5f)));
  }

  // Update is called once per frame
  void Update () {

  }

  IEnumerator StartAnim(float inTime) {    
    yield return new WaitForSeconds(inTime);
    anim.Play();
  }
}

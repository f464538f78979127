/*
 * Keeps the brick sliding straight down while enabled, moving it speed units every half second.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;



public class Move_Challenge : MonoBehaviour
{

    public Transform brick;
    public float speed = 1f;

    void OnEnable()
    {


        StartCoroutine(Move());

    }



    IEnumerator Move()
    {

        var time = 0.5f;

        while (true)
        {
            brick.DOMove(brick.position + new Vector3(0, -speed, 0), time).SetEase(Ease.Linear);
            // Waiting exactly the tween's duration chains each move to start where the last one
            // ended.
            yield return new WaitForSeconds(time);
        }

    }


}

/*
 * While enabled, it spawns spinning copies of the gold prefab that fall in short bursts, and
 * CloseGoldDown stops spawning and hides the object three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class GoldDown : MonoBehaviour
{
    public GameObject gold;
    private void OnEnable()
    {
        StartCoroutine("GenerateGoldDown");
    }

    public void CloseGoldDown()
    {
        StopCoroutine("GenerateGoldDown");
        // The delay equals each coin's three-second lifetime, so coins spawned just before
        // stopping can finish falling.
        Invoke("Close", 3);
    }

    void Close()
    {
        this.gameObject.SetActive(false);
    }

    IEnumerator GenerateGoldDown()
    {
        while (true)
        {
            // The integer Range returns 1 to 3, but it is re-rolled at every loop check.
            for (int i = 0; i < UnityEngine.Random.Range(1, 4); i++)
            {
                GenerateGold();
                yield return new WaitForSeconds(0.04f);
            }
            yield return new WaitForSeconds(0.2f);
        }
    }


    void GenerateGold(){
        GameObject obj = Instantiate(gold, this.transform);
        obj.transform.position += new Vector3(UnityEngine.Random.Range(-3f, 3f), 0,0);
        // The drop distance is 1.3 times the screen height in pixels, measured in local units.
        obj.transform.DOLocalMove(obj.transform.localPosition + new Vector3(0, -Screen.height * 1.3f, 0), 2.5f).SetEase(Ease.InBack);
        obj.transform.DORotate(new Vector3(
           UnityEngine.Random.Range(0, 30), UnityEngine.Random.Range(0, 30), UnityEngine.Random.Range(0, 360)),
        2, RotateMode.Fast);
        Destroy(obj, 3f);
    }
}

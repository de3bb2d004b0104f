/*
 * Counts coin pickups in a static total that Start resets to zero. The total is shown with a
 * leading space on the coins text. Each coin picked up is hidden and then brought back after five
 * seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class coinsript : MonoBehaviour
{
    public GameObject coins;
    public static int coinsCollected;

    void Start()
    {
        coinsCollected = 0;
    }

    IEnumerator OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.tag == "coincount")
        {
            coinsCollected++;
            coins.GetComponent<TextMesh>().text = " " + Mathf.Round(coinsCollected).ToString();
            coll.gameObject.SetActive(false);
            yield return new WaitForSeconds(5);
            coll.gameObject.SetActive(true);
        }
    }
}

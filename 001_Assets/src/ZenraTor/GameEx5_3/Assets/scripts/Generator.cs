/*
 * Spawns Prefab forever from the Start coroutine, waiting a random intervalMin to intervalMax
 * seconds each time and placing the instance up to 8 units off in x and 4 in z around this
 * transform; TimeUp ends it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Generator : MonoBehaviour {
    public float intervalMin;
    public float intervalMax;
    public GameObject Prefab;

    public Generator()
    {
        intervalMin = 0.5f;
        intervalMax = 1.5f;
    }

    public virtual System.Collections.IEnumerator Start()
    {
        for (; ; )
        {
            // 次の生成インターバル時間まで待つ。
            yield return new WaitForSeconds(
                UnityEngine.Random.Range(intervalMin, intervalMax));

            // 生成時のランダムオフセット値を計算
            float offsx = UnityEngine.Random.Range(-8.0f, 8.0f);
            float offsz = UnityEngine.Random.Range(-4.0f, 4.0f);

            // 生成座標を計算
            Vector3 position =
                transform.position + new Vector3(offsx, 0, offsz);
            // プレハブからインスタンスを生成
            GameObject.Instantiate(
                Prefab, position, Quaternion.identity);
        }
    }

    public virtual void TimeUp()
    {
        this.enabled = false;
        // Disabling alone does not stop a running coroutine; destroying the object is what ends
        // the spawn loop.
        GameObject.Destroy(this.gameObject);
    }
}

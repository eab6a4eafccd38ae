/*
 * Destroys its own GameObject when it collides with an object tagged fukuro; other tags do
 * nothing.
 */
using UnityEngine;

public class knife : MonoBehaviour {

//衝突している時に実行される
void OnCollisionEnter (Collision collisionInfo) {

        //衝突したオブジェクトのタグ名に応じて処理を変える
        switch (collisionInfo.gameObject.tag) {

            //"fukuro"の場合
            case "fukuro":
			Destroy (gameObject);
		break;
	}
	}
}

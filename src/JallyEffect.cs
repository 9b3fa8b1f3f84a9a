/*
 * Starts two endless ping-pong tweens on this object. Its scale swings to the current scale plus
 * ScaleEffectX and ScaleEffectY, and its z angle to the current angle plus RotateEffectZ, each
 * over time seconds.
 */
using UnityEngine;

public  class JallyEffect : MonoBehaviour
{
      public float RotateEffectZ;
      public float ScaleEffectX = -0.15f;
      public float ScaleEffectY = 0.2f;
      public float time = 3f;

      // Use this for initialization
      void Start () {
           // With a scale of (1, 1) and the default values, the object bounces between (1, 1) and
           // (0.85, 1.2) every 3 seconds.
           iTween.ScaleTo(gameObject, iTween.Hash("x", gameObject.transform.localScale.x + ScaleEffectX,"y", gameObject.transform.localScale.y + ScaleEffectY,"time",time, "easeType",iTween.EaseType.easeInOutBounce,"looptype",iTween.LoopType.pingPong));
            iTween.RotateTo(gameObject, iTween.Hash("z",gameObject.transform.eulerAngles.z+RotateEffectZ,"time",time, "easeType",iTween.EaseType.easeInOutBack,"looptype",iTween.LoopType.pingPong));
          
          
      }
      
      // Update is called once per frame
      void Update () {
      }
}

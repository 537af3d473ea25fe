/*
 * Swaps the renderer's main texture through frames on a timer: Start sets the delay from FPS, and
 * each Animate run shows one frame and then starts itself again.
 */
using UnityEngine; using System; using System.Collections; using Boo.Lang.Runtime; using UnityScript.Lang; [System.Serializable]
public class LevelAnimation : MonoBehaviour {
public float FPS; float secondsToWait; public bool Loop; public Texture[] frames; float currentFrame;
public virtual void  Start (){
currentFrame = 0;
secondsToWait = 1 / FPS;
StartCoroutine(Animate());
}
 public virtual IEnumerator Animate (){
// Past the last frame, the chain stops unless Loop rewinds it to frame 0.
if(currentFrame >= frames.Length){
if(!Loop){yield break;
}else{currentFrame = 0;
}
}
yield return new WaitForSeconds(secondsToWait);
GetComponent<Renderer>().material.mainTexture = frames[(int)currentFrame];
currentFrame++;
StartCoroutine("Animate");
}
 public virtual void  Update (){
}
}

/*
 * Handles a crash onto the ground. The first ground contact spawns the explosion and removes this
 * object after 10 s, while every ground contact pushes nearby rigidbodies away. The first body
 * pushed moves the camera and starts the fog sequence. Update writes FogDensity into the global
 * fog settings each frame.
 */
using UnityEngine; using System.Collections; using Boo.Lang.Runtime; using UnityScript.Lang; [System.Serializable]
public class collision : MonoBehaviour {
public AudioClip drumsound; public GameObject explosion; public GameObject truck; public bool exploded; public bool Isobjectcreate = true; public bool Isfog; SmoothFollow smothfollow; public float Timer; public float Timer_Delay = 2.5F; float MaxFogDensity = .01f; float FogStep; float FogDensity = .001f; public collision (){
// Per-frame fog step, about 0.0067. From 0.001 the density reaches 0.0077, then the 0.01 cap.
FogStep = MaxFogDensity / 1.5f;
}
public virtual void  Start (){
Isfog = false;
drumsound = (AudioClip)Resources.Load("MetalBarrelHit");
smothfollow = Camera.main.GetComponent(typeof(SmoothFollow)) as SmoothFollow;
}
 public virtual void  Update (){
if(Isfog){
// Once Enablefog sets 0.02, which is above the 0.01 cap, this guard fails and the density holds at
// 0.02.
if(!(FogDensity > MaxFogDensity))FogDensity = Mathf.Min(FogDensity + FogStep, MaxFogDensity);
}
RenderSettings.fogDensity = FogDensity;
}
public virtual void  OnCollisionEnter ( Collision  collision  )
{{
// The blast runs once per ground contact point, so a hit with several points applies the force
// several times; only the explosion prefab is limited by exploded.
foreach(ContactPoint p in collision.contacts){
if(p.otherCollider.tag.Equals("Ground")){
flight_movement.movment = false;
if(!exploded){
exploded = true;
Instantiate(explosion,p.point,Quaternion.identity);
Destroy(gameObject,10);
}
var radius = 1000.0f;
var power  = 100000.0f;
var explosionPos  = p.point;
var colliders  = Physics.OverlapSphere(explosionPos,radius);
foreach(Collider hit  in colliders)
{
if(hit.rigidbody)
{
hit.rigidbody.isKinematic = false;
ChangeMatColor(hit.gameObject.renderer);
// Runs only for the first rigidbody: the camera follows a new empty object 30 units above the
// impact, fog thickens after 1.5 s and dumperscript.isCrashed is set after 6 s.
if(Isobjectcreate){
var obj  = new  GameObject();
obj.transform.position = p.point + (Vector3.up * 30);
obj.transform.rotation = truck.transform.rotation;
smothfollow.target= obj.transform;
smothfollow.distance = 80;
smothfollow.height = 50;
Invoke("Enablefog",1.5f);
Invoke("crashed",6);
Isfog = true;
Isobjectcreate = false;
}
hit.rigidbody.constraints = RigidbodyConstraints.None;
hit.rigidbody.isKinematic = false;
hit.rigidbody.AddExplosionForce(power,explosionPos,radius,3.0f);
}
}
}
}
}}
public virtual void  Enablefog (){
print("Enable fog");
FogDensity = .02f;
}
public virtual void  ChangeMatColor ( Renderer  mainRenderer  )
{
if(mainRenderer != null)
{
foreach(Material curMat  in mainRenderer.materials)
{
print("randerer" + mainRenderer);
curMat.SetColor("_Color", new Color(.165f,.165f,.165f,1));
curMat.SetColor("_SpecColor", new Color(0,0,0));
}
}
}
public virtual void  crashed (){dumperscript.isCrashed = true;
}
}

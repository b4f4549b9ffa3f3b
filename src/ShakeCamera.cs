using UnityEngine;

/// <summary>
/// Shakes the camera it is on: DoShake starts random offsets of the given strength that die down
/// to nothing over duracion seconds, and the camera is put back when they end.
/// </summary>
public class ShakeCamera : MonoBehaviour {

	public float duracion=0.5f;
	public bool Shaking;
	private float intensidad;
	private float restante;
	private Vector3 desplazamiento;

	public void DoShake(float strength){
		intensidad=strength;
		restante=duracion;
		Shaking=true;
	}
	// Runs after the scripts that move the camera in Update, so the offset goes on top of their
	// position and is taken back the next frame.
	void LateUpdate(){
		if(!Shaking){
			return;
		}
		restante-=Time.deltaTime;
		Vector3 nuevo=new Vector3();
		if(restante>0f){
			float fuerza=intensidad*restante/duracion;
			nuevo=new Vector3(Random.Range(-fuerza,fuerza),Random.Range(-fuerza,fuerza),Random.Range(-fuerza,fuerza));
		}else{
			Shaking=false;
		}
		transform.position=transform.position-desplazamiento+nuevo;
		desplazamiento=nuevo;
	}
}

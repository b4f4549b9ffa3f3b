using UnityEngine;

/// <summary>
/// Sounds of the player's car, on its child "CarSounds": the crash plays once, the skid runs from
/// PlaySkid until StopSkid.
/// </summary>
public class CarSoundManager : MonoBehaviour {

	public AudioSource crashSound;
	public AudioSource skidSound;

	public void PlayCrash(){
		crashSound.Play();
	}
	public void PlaySkid(){
		skidSound.Play();
	}
	public void StopSkid(){
		skidSound.Stop();
	}
}

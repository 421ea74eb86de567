using UnityEngine;
using System.Collections;

/// <summary>
/// Moves the camera toward set framings at scripted points; each call moves it only part of the
/// way.
/// </summary>
public class cameraFollow : MonoBehaviour
{
	public Transform target; //On importe les coordonnées de la position de mickey
	public bool enterbox;
	public bool enterboxee;
	public float smoothSpeed;

	public void CollisionBox()//On crée une fonction qui va gérer le placement de la camera
	{
		// The coroutine only waits and changes nothing, so the camera move below does not wait for
		// it.
		StartCoroutine(AttenteBox());//on lance la coroutine d'attente
		Vector3 desiredPosition = new Vector3(target.position.x+1, 3, -10);//la camera va bouger en position x cube
		// Lerp covers only a fraction of the distance per call, for example smoothSpeed 2 at 60
		// fps moves about 3% of the gap, so this must be called every frame to arrive.
		Vector3 smoothedPosition = Vector3.Lerp(transform.position, desiredPosition, smoothSpeed * Time.deltaTime);//la camera , la ou il y a mickey devient la camera cube
		transform.position = smoothedPosition;//position de la camera x cube
	}
	IEnumerator AttenteBox()//coroutine
	{
		yield return new WaitForSeconds(1);//on attend 1 seconde
	}
	public void CollisionBoxPlante()//fonction qui s'active avant l'arrivée de la plante carnivore
	{
		StartCoroutine(AttentePlante());//on lance la coroutine d'attente
		// Frames lower and further right than the box view, with y fixed at -5 and z at -10 so the
		// 2D scene stays in view.
		Vector3 desiredPosition = new Vector3(target.position.x+2, -5, -10);//la camera va bouger en position x plante
		Vector3 smoothedPosition = Vector3.Lerp(transform.position, desiredPosition, smoothSpeed * Time.deltaTime);//la camera , la ou il y a mickey devient la camera plante
		transform.position = smoothedPosition;//position de la camera x plante
	}
	IEnumerator AttentePlante()//coroutine
	{
		yield return new WaitForSeconds(1);//on attend 1 seconde
	}
}

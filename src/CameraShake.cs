/*
 * While shake is above zero, each transform in camTransform is moved every frame to a random point
 * within shakeAmount of its saved local position, and shake falls by decreaseFactor per second; at
 * zero they are put back.
 */
using UnityEngine;
using System.Collections.Generic;
public class CameraShake : MonoBehaviour
{

	public Transform[] camTransform = null;
	
	// How long the object should shake for.
	public float shake = 0;
	
	// Amplitude of the shake. A larger value shakes the camera harder.
	public float shakeAmount = 0.1f;
	public float decreaseFactor = 1.0f;
	
	List<Vector3> originalPos = new List<Vector3>();
	void Awake()
	{
		for(int i =0;i<camTransform.Length;i++)
		{
			if (camTransform[i] == null){
				camTransform[i] = (Transform)GetComponent(typeof(Transform));}
		}
	}
	
	void OnEnable()
	{
		for(int i=0;i<camTransform.Length;i++)
		{
			originalPos.Add(camTransform[i].localPosition);
		}
	}
	
	void Update()
	{
		if (shake > 0)
		{
			for(int i=0;i<camTransform.Length;i++)
				camTransform[i].localPosition = originalPos[i] + Random.insideUnitSphere * shakeAmount;
			
			// For example, shake = 2 with decreaseFactor 1 lasts about two seconds.
			shake -= Time.deltaTime * decreaseFactor;
		}
		else
		{
			shake = 0f;
			for(int i=0;i<camTransform.Length;i++)
				camTransform[i].localPosition = originalPos[i];
		}
	}
}

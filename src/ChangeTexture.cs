using UnityEngine;

public class ChangeTexture : MonoBehaviour {

	public GameObject target;
	public Texture t1;
	public Texture t2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Runs only when this object has a trigger collider.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
	
	}
}

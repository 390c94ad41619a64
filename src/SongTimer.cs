/*
 * Redraws a circle of the set radius through the attached LineRenderer every frame, so changes to
 * radius and ThetaScale show at once.
 */
using UnityEngine;

public class SongTimer : MonoBehaviour {

 
	private int Size ; 
	private LineRenderer LineDrawer; 
	private float Theta;
	public float ThetaScale = 0.01f;
	public float radius=3;
	void Start()
	{
		
		LineDrawer = GetComponent<LineRenderer>();

		

	}
	
	
	
	void Update()
	{
		Theta = 0f;


		
		// With ThetaScale 0.01 this gives 101 points. The angle steps before each point, so the
		// last point passes a full turn and closes the circle.
		Size = (int)((1f / ThetaScale) + 1f);

		LineDrawer.SetVertexCount(Size);
		
		for(int i = 0; i < Size; ++i)

		{ 

			Theta += (2.0f * Mathf.PI * ThetaScale); 

			float x = radius * Mathf.Cos(Theta); 

			float y = radius * Mathf.Sin(Theta); 


			LineDrawer.SetPosition(i, new Vector3(x,y, 0));
		}


	}
	
}

using UnityEngine;

public class LineDraw_Dallelix : MonoBehaviour {

	public LineRenderer LineObj;
	public Transform[] pathobjects;
	// Use this for initialization

	void Start () {
		LineObj = DinoController.myScript.LineObjM;//get reference from dinoController

		// The point count is fixed here, so the path length must not change later.
		LineObj.numPositions = pathobjects.Length;
    }

    // Update is called once per frame
    void Update () {

		if(LineObj!= null){
			// Positions are written only for 1 to 99 points.
			if( (pathobjects.Length>0) &&(pathobjects.Length < 100))
			{
				for(int i=0;i<pathobjects.Length;i++)
				{
					LineObj.SetPosition(i,pathobjects[i].position);
				}

			}
		
	}

}
}

/*
 * Finds the UI and play cameras by GameObject name in Awake, so "Camera_UI" and "Camera_Play" must
 * exist by then. It exposes their clear flags and enabled state, and places or moves the play
 * camera.
 */
using UnityEngine;

public class Main_Camera_Script : MonoBehaviour {

    private Camera UI_Camera, Play_Camera;


    void Awake()
    {
		UI_Camera = GameObject.Find("Camera_UI").GetComponent<Camera> ();
		Play_Camera = GameObject.Find("Camera_Play").GetComponent<Camera>();
		
    }
	
	// Update is called once per frame
	void Update () {
	
	
	}

	//--------------  UI Camera
	public void UI_Camera_Clear(CameraClearFlags CameraFlag){
		UI_Camera.clearFlags = CameraFlag;
	
	}
	public void UI_Camera_Enabled(bool Check){
		UI_Camera.enabled = Check;
		
	}

	//--------------  Play Camera
	public void Play_Camera_Clear(CameraClearFlags CameraFlag){
		Play_Camera.clearFlags = CameraFlag;
		
	}
	public void Play_Camera_Enabled(bool Check){
		Play_Camera.enabled = Check;
		
	}
	public void Play_Camera_Pos(Vector3 Pos){

		// Pulls the camera 150 units back on z: Pos (0,0,0) becomes (0,0,-150). Play_Camera_V3
		// returns the offset value, so passing it back here moves the camera 150 further.
		Play_Camera.transform.localPosition = new Vector3(Pos.x,Pos.y,(Pos.z-150));
		
	}
	public void Play_Camera_Translate(Vector3 Pos){
		
		// Translate defaults to the camera's own local axes.
		Play_Camera.transform.Translate((Pos.x),(Pos.y),(Pos.z));
		
	}
	public Vector3 Play_Camera_V3(){
		return Play_Camera.transform.localPosition;
	}
}

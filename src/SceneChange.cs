/*
 * One parameterless public method per scene, each loading a scene by its fixed name: the main
 * scene, Level1 to Level6, or Map.
 */
using UnityEngine;

public class SceneChange : MonoBehaviour {


	public void LoadLevelTest(){
		// Loading by name needs the scene listed in the build settings.
		Application.LoadLevel ("Main Scene");
	}
	public void LoadLevel1(){
		Application.LoadLevel ("Level1");
	}
	public void LoadLevel2(){
		Application.LoadLevel ("Level2");
	}
	public void LoadLevel3(){
		Application.LoadLevel ("Level3");
	}
	public void LoadLevel4(){
		Application.LoadLevel ("Level4");
	}
	public void LoadLevel5(){
		Application.LoadLevel ("Level5");
	}
	public void LoadLevel6(){
		Application.LoadLevel ("Level6");
	}

	public void LoadMap(){
		Application.LoadLevel ("Map");
	}


}

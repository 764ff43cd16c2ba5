/*
 * Drives a menu by switching GameObjects on and off from public methods. Each opening method shows
 * one screen's objects and hides the main menu. bckbtn returns to the main menu, and setlevelname
 * records a level choice that startgame later turns into a scene load.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuManager : MonoBehaviour {

	/// <summary>
	/// Matched case-sensitively against "bootcamp", "sincity" and "home"; any other value makes
	/// startgame do nothing.
	/// </summary>
	public string levelname;
	public GameObject mainmenu;
	public GameObject startmenu;
	public GameObject option;
	public GameObject help;
	public GameObject credits;
	public GameObject mainmenuback;
	public GameObject startmenuback;
	public GameObject optionmenuback;
	public GameObject helpmenuback;
	public GameObject creditsmenuback;
	public GameObject quit;
	public GameObject bootcamp;
	public GameObject gohuntbtn;
	public GameObject sincity;
	public GameObject home;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void startbtn1(){
		startmenu.SetActive (true);
		startmenuback.SetActive (true);
		mainmenuback.SetActive (false);
		mainmenu.SetActive (false);
	}

	/// <summary>
	/// Shows the main menu and its back object and hides the other thirteen GameObject fields,
	/// including the level objects from setlevelname; levelname keeps its last value, so startgame
	/// would still load it.
	/// </summary>
	public void bckbtn(){
		mainmenuback.SetActive (true);
		mainmenu.SetActive (true);
		startmenuback.SetActive (false);
		startmenu.SetActive (false);
		option.SetActive (false);
		optionmenuback.SetActive (false);
		help.SetActive (false);
		helpmenuback.SetActive (false);
		credits.SetActive (false);
		creditsmenuback.SetActive (false);
		quit.SetActive (false);
		home.SetActive (false);
		sincity.SetActive (false);
		bootcamp.SetActive (false);
		gohuntbtn.SetActive (false);
	}

	public void optionbtn(){
		optionmenuback.SetActive (true);
		mainmenuback.SetActive (false);
		mainmenu.SetActive (false);
	}

	public void helpbtn(){
		helpmenuback.SetActive (true);
		mainmenuback.SetActive (false);
		mainmenu.SetActive (false);
	}

	public void creditsmenu(){
		creditsmenuback.SetActive (true);
		mainmenuback.SetActive (false);
		mainmenu.SetActive (false);
	}

	public void quitsmenu(){
		quit.SetActive (true);
		mainmenuback.SetActive (false);
		mainmenu.SetActive (false);
	}

	public void startgame(){
		if (levelname == "bootcamp") {
			// Scene build indices: "bootcamp" loads 1, "sincity" 2 and "home" 3.
			Application.LoadLevel(1);
		} else if (levelname == "sincity"){
			Application.LoadLevel(2);
		} else if (levelname == "home"){
			Application.LoadLevel(3);
		}
	}

	public void Exit(){
		Application.Quit ();
	}

	public void setlevelname(string level){
		levelname = level;
		// For example, "sincity" shows sincity and gohuntbtn and hides bootcamp and home; an
		// unknown name is still stored but toggles nothing.
		if (levelname == "bootcamp") {
			bootcamp.SetActive (true);
			gohuntbtn.SetActive (true);
			home.SetActive (false);
			sincity.SetActive (false);
		} else if (levelname == "sincity") {
			gohuntbtn.SetActive(true);
			sincity.SetActive(true);
			bootcamp.SetActive(false);
			home.SetActive(false);
		} else if (levelname == "home") {
			home.SetActive(true);
			gohuntbtn.SetActive(true);
			sincity.SetActive(false);
			bootcamp.SetActive(false);
		} else {
			//empty
		}
	}
}

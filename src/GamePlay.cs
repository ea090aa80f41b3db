/*
 * Shows exactly one of eight level roots when the scene starts, chosen by the static
 * MainMenu.LevelSelected that the menu's level buttons set before loading scene index 2. Start
 * walks an if/else chain over the values 1 to 10, and each matched branch sets the active state of
 * all eight Lev_ objects. Update is empty, so nothing here changes after Start.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour {

	/// <summary>
	/// Level roots assigned in the inspector; Lev_N is turned on when LevelSelected equals N, so
	/// all eight must be assigned or the SetActive calls throw.
	/// </summary>
	public GameObject Lev_1;
	public GameObject Lev_2;
	public GameObject Lev_3;
	public GameObject Lev_4;
	public GameObject Lev_5;
	public GameObject Lev_6;
	public GameObject Lev_7;
	public GameObject Lev_8;

	void Update () {
	
	}
	void Start () {
		// Example: LevelSelected 3 reaches the third branch, which turns Lev_3 on and the other
		// seven off. A value outside 1..10, such as the int default 0 when the menu never set it,
		// matches no branch and leaves every Lev_ object as the scene saved it.
		if(MainMenu.LevelSelected==1)
		{
			Lev_1.SetActive(true);
			Lev_2.SetActive(false);
			Lev_3.SetActive(false);
			Lev_4.SetActive(false);
			Lev_5.SetActive(false);
			Lev_6.SetActive(false);
			Lev_7.SetActive(false);
			Lev_8.SetActive(false);
		}
		else if(MainMenu.LevelSelected==2)
		{
			Lev_1.SetActive(false);
			Lev_2.SetActive(true);
			Lev_3.SetActive(false);
			Lev_4.SetActive(false);
			Lev_5.SetActive(false);
			Lev_6.SetActive(false);
			Lev_7.SetActive(false);
			Lev_8.SetActive(false);
		}
		else if(MainMenu.LevelSelected==3)
		{
			Lev_1.SetActive(false);
			Lev_2.SetActive(false);
			Lev_3.SetActive(true);
			Lev_4.SetActive(false);
			Lev_5.SetActive(false);
			Lev_6.SetActive(false);
			Lev_7.SetActive(false);
			Lev_8.SetActive(false);
		}
		else if(MainMenu.LevelSelected==4)
		{
			Lev_1.SetActive(false);
			Lev_2.SetActive(false);
			Lev_3.SetActive(false);
			Lev_4.SetActive(true);
			Lev_5.SetActive(false);
			Lev_6.SetActive(false);
			Lev_7.SetActive(false);
			Lev_8.SetActive(false);
		}
		else if(MainMenu.LevelSelected==5)
		{
			Lev_1.SetActive(false);
			Lev_2.SetActive(false);
			Lev_3.SetActive(false);
			Lev_4.SetActive(false);
			Lev_5.SetActive(true);
			Lev_6.SetActive(false);
			Lev_7.SetActive(false);
			Lev_8.SetActive(false);
		}
		else if(MainMenu.LevelSelected==6)
		{
			Lev_1.SetActive(false);
			Lev_2.SetActive(false);
			Lev_3.SetActive(false);
			Lev_4.SetActive(false);
			Lev_5.SetActive(false);
			Lev_6.SetActive(true);
			Lev_7.SetActive(false);
			Lev_8.SetActive(false);
		}
		else if(MainMenu.LevelSelected==7)
		{
			Lev_1.SetActive(false);
			Lev_2.SetActive(false);
			Lev_3.SetActive(false);
			Lev_4.SetActive(false);
			Lev_5.SetActive(false);
			Lev_6.SetActive(false);
			Lev_7.SetActive(true);
			Lev_8.SetActive(false);
		}
		else if(MainMenu.LevelSelected==8)
		{
			Lev_1.SetActive(false);
			Lev_2.SetActive(false);
			Lev_3.SetActive(false);
			Lev_4.SetActive(false);
			Lev_5.SetActive(false);
			Lev_6.SetActive(false);
			Lev_7.SetActive(false);
			Lev_8.SetActive(true);
		}
		else if(MainMenu.LevelSelected==9)
		{
			// Values 9 and 10 turn all eight level roots off, so no level is shown.
			Lev_1.SetActive(false);
			Lev_2.SetActive(false);
			Lev_3.SetActive(false);
			Lev_4.SetActive(false);
			Lev_5.SetActive(false);
			Lev_6.SetActive(false);
			Lev_7.SetActive(false);
			Lev_8.SetActive(false);
		}
		else if(MainMenu.LevelSelected==10)
		{
			Lev_1.SetActive(false);
			Lev_2.SetActive(false);
			Lev_3.SetActive(false);
			Lev_4.SetActive(false);
			Lev_5.SetActive(false);
			Lev_6.SetActive(false);
			Lev_7.SetActive(false);
			Lev_8.SetActive(false);
		}
	}
}

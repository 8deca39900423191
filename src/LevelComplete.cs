/*
 * Ends a race when one of three named cars touches this object. The finish sets a flag that blocks
 * later finishes, hides the race timer and buttons, turns on that car's camera-turn object, and
 * marks the current level completed in the level profile. It also updates the unlock count and the
 * total score kept in PlayerPrefs, choosing the branch from the loaded scene index and the stored
 * unlock count: a larger bonus on a first clear, 250 otherwise. ShowResults, started at the
 * finish, waits seven seconds, then turns every camera-turn object off, brings up the results
 * panel and buttons, and shows an interstitial ad.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// All six object fields are public and must be assigned in the Inspector. The finish and
/// ShowResults call SetActive on each of them without a null check, and ShowResults touches all
/// three camera-turn objects whichever car finished.
/// </summary>
public class LevelComplete : MonoBehaviour
{
	/// <summary>
	/// Turned on only when the object named "Ferrari" finishes; ShowResults turns it off again
	/// seven seconds later.
	/// </summary>
	public GameObject Camerarotate1;

	/// <summary>
	/// Turned on only when the object named "Lamborghni" finishes; ShowResults turns it off with
	/// the other two.
	/// </summary>
	public GameObject Camerarotate2;

	/// <summary>
	/// Turned on only when the object named "Car3" finishes; ShowResults turns it off with the
	/// other two.
	/// </summary>
	public GameObject Camerarotate3;

	/// <summary>
	/// Never activated from the collision itself, only by ShowResults once the delay has passed and
	/// the camera-turn objects are off.
	/// </summary>
	public GameObject levelcompletedpanel;

	/// <summary>
	/// Hidden at the finish and shown again by ShowResults together with the results panel, so the
	/// buttons are missing for the seven-second delay.
	/// </summary>
	public GameObject CanvasBtns;

	/// <summary>
	/// Hidden at the finish; nothing in this class shows it again.
	/// </summary>
	public GameObject LevelTime;

	/// <summary>
	/// Set by the first named car's contact, so that the finish runs once per race.
	/// </summary>
	private bool finished;

	/// <summary>
	/// Unity calls this once for every new contact, not once per race. After a named car has
	/// finished, a later contact in the same race does nothing.
	/// </summary>
	private void OnCollisionEnter(Collision col)
	{
		// Tested before any name check. Without it, a second car or a repeated touch would add
		// another bonus or 250 to TotalScore, call SetCompleted again, and start a second
		// ShowResults that shows the ad twice.
		if (this.finished)
		{
			return;
		}
		// An exact, case-sensitive name comparison. The three car blocks are separate ifs rather
		// than an else chain, but one object has one name, so at most one block runs per contact.
		// Contact from any other object leaves the flag false, so the finish stays open.
		if (col.gameObject.name == "Ferrari")
		{
			// Each of the three car blocks sets the flag in the same way, so whichever named car
			// arrives first is the only one scored.
			this.finished = true;
			this.LevelTime.SetActive(false);
			// The coroutine's first statement is the wait, so starting it here changes nothing on
			// screen yet. Hiding the buttons on the next line is undone when the coroutine
			// resumes.
			this.StartCoroutine(this.ShowResults());
			this.CanvasBtns.SetActive(false);
			// This object is the only thing that differs between the three car blocks; the scoring
			// that follows is the same in each.
			this.Camerarotate1.SetActive(true);

			// Called on every finish, including replays and scenes that have no scoring branch
			// below, so the profile records completion even when PlayerPrefs are left unchanged.
			MadLevelManager.MadLevelProfile.SetCompleted(MadLevelManager.MadLevel.currentLevelName, true);

            // NoOfLevelsUnlocked holds the build index of the highest scene cleared in order, and
            // GetInt gives 0 when the key is absent. A first clear of scene 2 on fresh prefs
            // matches 0, so the count becomes 2 and TotalScore rises by 500. No pair tests scene
            // 3, so after scene 2 the next pair expects scene 4 with a stored 2.
            if (Application.loadedLevel == 2 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 0)
            {
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 2);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 500);
            }
            else
            {
                // The else part runs whenever the first test fails, so it repeats the scene test
                // to act only in scene 2. There it adds 250 and saves for any stored count other
                // than 0, for example a replay with a stored 2 or a stored 9 from later progress.
                if (Application.loadedLevel == 2)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    print("level 1 complete");
                    PlayerPrefs.Save();
                }
            }
            // Every pair tests the scene index, so raising the count in one pair cannot set off a
            // later pair in the same call. Example: in scene 4 with a stored 2, the count becomes
            // 4 and the score gains 500. In scene 4 with a stored 5, only 250 is added.
            if (Application.loadedLevel == 4 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 2)
            {
                print("level 2");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 4);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 500);
            }
            else
            {
                if (Application.loadedLevel == 4)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            // The first-clear bonus grows in steps: 500 for scenes 2 and 4, 1000 for 5 and 6, 1500
            // for 7 and 8, 2000 for 9 and 10, 2500 for 11 and 12, and 3000 for 13 and 14. Every
            // repeat branch adds 250.
            if (Application.loadedLevel == 5 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 4)
            {
                print("levl 3 completed");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 5);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 1000);
            }
            else
            {
                if (Application.loadedLevel == 5)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            // Clearing scenes 5 then 6 in order moves the stored count from 4 to 5 and then from 5
            // to 6, adding 1000 each time, 2000 in all.
            if (Application.loadedLevel == 6 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 5)
            {
                print("you are on level 4");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 6);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 1000);
            }
            else
            {
                if (Application.loadedLevel == 6)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            // Scene 7 expects a stored 6, so the chain only advances when the scenes are cleared
            // in build order.
            if (Application.loadedLevel == 7 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 6)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 7);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 1500);
            }
            else
            {
                if (Application.loadedLevel == 7)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            if (Application.loadedLevel == 8 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 7)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 8);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 1500);
            }
            else
            {
                if (Application.loadedLevel == 8)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            // Scene 9 expects a stored 8; in scene 9 with any other stored value only the 250
            // repeat award applies.
            if (Application.loadedLevel == 9 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 8)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 9);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 2000);
            }
            else
            {
                if (Application.loadedLevel == 9)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            if (Application.loadedLevel == 10 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 9)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 10);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 2000);
            }
            else
            {
                if (Application.loadedLevel == 10)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            if (Application.loadedLevel == 11 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 10)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 11);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 2500);
            }
            else
            {
                if (Application.loadedLevel == 11)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            // Scene 12 expects a stored 11; the bonus stays 2500, the same as scene 11.
            if (Application.loadedLevel == 12 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 11)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 12);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 2500);
            }
            else
            {
                if (Application.loadedLevel == 12)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            if (Application.loadedLevel == 13 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 12)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 13);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 3000);
            }
            else
            {
                if (Application.loadedLevel == 13)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            // Scene 14 is the last pair, so the count tops out at 14. A scene index beyond 14
            // reaches none of these branches and only gets the SetCompleted call.
            if (Application.loadedLevel == 14 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 13)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 14);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 3000);
            }
            else
            {
                if (Application.loadedLevel == 14)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
        }

        // Runs the same finish and scoring as the Ferrari block, except that it turns on
        // Camerarotate2. The three copies of the scoring table must be changed together to keep
        // awards the same for every car.
        if (col.gameObject.name == "Lamborghni")
        {
            this.finished = true;
            LevelTime.SetActive(false);
            this.StartCoroutine(this.ShowResults());
            this.CanvasBtns.SetActive(false);
            // The only difference from the other car blocks is which camera-turn object is
            // enabled.
            this.Camerarotate2.SetActive(true);

            MadLevelManager.MadLevelProfile.SetCompleted(MadLevelManager.MadLevel.currentLevelName, true);
            // Same test as for the first car: a first clear of scene 2 needs a stored 0, sets it
            // to 2 and adds 500.
            if (Application.loadedLevel == 2 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 0)
            {
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 2);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 500);
            }
            else
            {
                if (Application.loadedLevel == 2)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }

            // Same as the first car's scene 4 pair: a stored 2 becomes 4 with 500 added; anything
            // else adds 250 and saves.
            if (Application.loadedLevel == 4 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 2)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 4);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 500);
            }
            else
            {
                if (Application.loadedLevel == 4)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            if (Application.loadedLevel == 5 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 4)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 5);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 1000);
            }
            else
            {
                if (Application.loadedLevel == 5)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            if (Application.loadedLevel == 6 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 5)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 6);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 1000);
            }
            else
            {
                if (Application.loadedLevel == 6)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            // As with the first car, scene 7 needs a stored 6 and pays 1500 on a first clear.
            if (Application.loadedLevel == 7 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 6)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 7);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 1500);
            }
            else
            {
                if (Application.loadedLevel == 7)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            if (Application.loadedLevel == 8 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 7)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 8);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 1500);
            }
            else
            {
                if (Application.loadedLevel == 8)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            if (Application.loadedLevel == 9 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 8)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 9);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 2000);
            }
            else
            {
                if (Application.loadedLevel == 9)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            if (Application.loadedLevel == 10 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 9)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 10);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 2000);
            }
            else
            {
                if (Application.loadedLevel == 10)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            // Scene 11 needs a stored 10; first clear pays 2500.
            if (Application.loadedLevel == 11 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 10)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 11);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 2500);
            }
            else
            {
                if (Application.loadedLevel == 11)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            if (Application.loadedLevel == 12 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 11)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 12);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 2500);
            }
            else
            {
                if (Application.loadedLevel == 12)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            if (Application.loadedLevel == 13 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 12)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 13);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 3000);
            }
            else
            {
                if (Application.loadedLevel == 13)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            // Last pair for this car; scene 14 needs a stored 13 and pays 3000.
            if (Application.loadedLevel == 14 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 13)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 14);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 3000);
            }
            else
            {
                if (Application.loadedLevel == 14)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
        }

        // Third copy of the finish and scoring, for the object named "Car3"; it differs only in
        // enabling Camerarotate3.
        if (col.gameObject.name == "Car3")
        {
            this.finished = true;
            LevelTime.SetActive(false);
            this.StartCoroutine(this.ShowResults());
            this.CanvasBtns.SetActive(false);
            // ShowResults turns this off together with the other two, so it does not need to know
            // which car finished.
            this.Camerarotate3.SetActive(true);
            MadLevelManager.MadLevelProfile.SetCompleted(MadLevelManager.MadLevel.currentLevelName, true);

            // Same scoring as the other cars, starting from a stored 0 in scene 2 for the first
            // clear.
            if (Application.loadedLevel == 2 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 0)
            {
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 2);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 500);
            }
            else
            {
                if (Application.loadedLevel == 2)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            if (Application.loadedLevel == 4 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 2)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 4);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 500);
            }
            else
            {
                if (Application.loadedLevel == 4)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            // Scene 5 needs a stored 4; the first clear pays 1000, and a repeat pays 250.
            if (Application.loadedLevel == 5 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 4)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 5);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 1000);
            }
            else
            {
                if (Application.loadedLevel == 5)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            if (Application.loadedLevel == 6 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 5)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 6);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 1000);
            }
            else
            {
                if (Application.loadedLevel == 6)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            if (Application.loadedLevel == 7 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 6)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 7);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 1500);
            }
            else
            {
                if (Application.loadedLevel == 7)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            if (Application.loadedLevel == 8 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 7)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 8);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 1500);
            }
            else
            {
                if (Application.loadedLevel == 8)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            // Scene 9 needs a stored 8; the first clear pays 2000.
            if (Application.loadedLevel == 9 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 8)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 9);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 2000);
            }
            else
            {
                if (Application.loadedLevel == 9)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            if (Application.loadedLevel == 10 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 9)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 10);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 2000);
            }
            else
            {
                if (Application.loadedLevel == 10)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            if (Application.loadedLevel == 11 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 10)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 11);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 2500);
            }
            else
            {
                if (Application.loadedLevel == 11)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            if (Application.loadedLevel == 12 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 11)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 12);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 2500);
            }
            else
            {
                if (Application.loadedLevel == 12)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            if (Application.loadedLevel == 13 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 12)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 13);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 3000);
            }
            else
            {
                if (Application.loadedLevel == 13)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
            // Last pair for this car; the count reaches 14 here and goes no higher in this class.
            if (Application.loadedLevel == 14 && PlayerPrefs.GetInt("NoOfLevelsUnlocked") == 13)
            {
                print("ldkfjlsakdjflkj");
                PlayerPrefs.SetInt("NoOfLevelsUnlocked", 14);
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 3000);
            }
            else
            {
                if (Application.loadedLevel == 14)
                {
                    PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + 250);
                    PlayerPrefs.Save();
                }
            }
        }
	}

	/// <summary>
	/// Seven seconds after the finish, swaps the camera-turn objects for the results panel and the
	/// buttons, then shows an interstitial ad.
	/// </summary>
	private IEnumerator ShowResults()
	{
		// WaitForSeconds follows Time.timeScale, so if the game is paused with a time scale of 0
		// the results stay hidden until time runs again.
		yield return new WaitForSeconds(7f);
		// All three are turned off whichever one the finish enabled, which lets one coroutine
		// serve every car.
		this.Camerarotate1.SetActive(false);
		this.Camerarotate2.SetActive(false);
		this.Camerarotate3.SetActive(false);
		// The panel is shown only after the cameras are off.
		this.levelcompletedpanel.SetActive(true);
		// Restores the buttons that the finish hid while the camera turned.
		this.CanvasBtns.SetActive(true);
		// Runs once per finish, because the flag stops any later contact from starting another
		// ShowResults.
		MoodyShowAds.ShowInterstitial();
	}
}

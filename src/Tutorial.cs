using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Shows the mission briefing for the current line and level as text, one line per click, then
/// hands control back through MainController.Instance.Resume. Init fills the text table for
/// StaticData.CurrentLine and calls ShowText, which picks the slot to show; Click then steps
/// through that slot's lines. On the first run the shared controls intro in slot 0 comes first.
/// When the intro ends, the first-run flag is saved and a briefing follows. At level 0 the whole
/// panel is skipped.
/// </summary>
public class Tutorial : MonoBehaviour {

	public Text label;
	/// <summary>
	/// Eleven text slots: slot 0 holds the eight-line controls intro, and slots 1 to 10 each hold a
	/// single briefing line for missions 1 to 10.
	/// </summary>
	List<string>[] parts; 

	/// <summary>
	/// Index of the slot being shown; it is set from the level, or to 0 for the intro.
	/// </summary>
	int lvl;
	/// <summary>
	/// Index of the line within parts[lvl]; it is reset to 0 whenever lvl changes.
	/// </summary>
	int part;

	/// <summary>
	/// Local copy of StaticData.first_time taken in ShowText. It is cleared when the intro hands
	/// over to a briefing, so finishing that briefing closes the panel.
	/// </summary>
	bool first_time;

	/// <summary>
	/// Shows the mission number, which is set from StaticData.CurrentLevel whichever slot is on
	/// screen.
	/// </summary>
	public Text missionLabel;

	/// <summary>
	/// Must run before Click, because Click reads parts; Init ends by calling ShowText itself.
	/// </summary>
	public void Init() {
		// The table is rebuilt on every call, so text from a previous line is dropped.
		parts = new List<string>[11];


		// Line numbers 1 to 5 each fill all eleven slots; any other value leaves every slot null.
		switch (StaticData.CurrentLine)
		{
		case 1:

			
			// Slot 0 holds the same eight-step intro in every case; each Click moves one step, so
			// the intro takes eight clicks.
			parts[0] = new List<string>();
			parts[0].Add("Hello, trainee! I am here to show you how to drive a train.");
			parts[0].Add("Look here. It is a headlight button. And it is a whistle button.");
			parts[0].Add("Turn up the speed lever to start moving.");
			parts[0].Add("To stop the train - just turn down the speed lever.");
			parts[0].Add("And then turn up the brake lever");
			parts[0].Add("Be accurate! Do it very slow. Your train is full of people!");
			parts[0].Add("This button opens and closes the doors.");
			parts[0].Add("Now, turn up the left lever and start moving. Good luck!");
			
			// From here on each slot holds one line, the briefing for the mission with that
			// number.
			parts[1] = new List<string>();
			parts[1].Add("First day at work, rookie? Show me what you can then. Let’s drive to Buhre Avenue.");
			
			parts[2] = new List<string>();
			parts[2].Add("Not bad. For a rookie. All right, now let’s test our brakes. Speed up and stop at marked part of Buhre Avenue.");
			
			parts[3] = new List<string>();
			parts[3].Add("You’re doing fine, rookie! Now – speed test. Go back to Buhre Avenue in 2 minutes.");
			
			parts[4] = new List<string>();
			parts[4].Add("Well, let’s try out everything you’ve learned so far, rookie. Do a route to Middletown Road with all stops.");
			
			parts[5] = new List<string>();
			parts[5].Add("Great! Now sprint to Westchester Yard in 2 minutes.");
			
			parts[6] = new List<string>();
			parts[6].Add("Now speed up to 70 kmph and stop at designated part of  Castle Hill Avenue.");
			
			parts[7] = new List<string>();
			parts[7].Add("Well done, rookie, well done! Let’s see how you’ll do on your own. Do a full route to Elder Avenue.");
			
			parts[8] = new List<string>();
			parts[8].Add("Nice, rookie. Now go from Westchester Yard to  St. Lawrence Avenue with all stops. And I’ll have a tea brake.");
			
			parts[9] = new List<string>();
			parts[9].Add("You seem to do fine so far. Now Pelham Bay Park - Whitlock Avenue, all stops. Off you go.");
			
			parts[10] = new List<string>();
			parts[10].Add("One more route, Zerega Avenue to Longwood Avenue, and your first shift is done, rookie!");
			
			break;
		// Same layout as case 1: the intro in slot 0, then one briefing line per mission.
		case 2:
			parts[0] = new List<string>();
			parts[0].Add("Hello, trainee! I am here to show you how to drive a train.");
			parts[0].Add("Look here. It is a headlight button. And it is a whistle button.");
			parts[0].Add("Turn up the speed lever to start moving.");
			parts[0].Add("To stop the train - just turn down the speed lever.");
			parts[0].Add("And then turn up the brake lever");
			parts[0].Add("Be accurate! Do it very slow. Your train is full of people!");
			parts[0].Add("This button opens and closes the doors.");
			parts[0].Add("Now, turn up the left lever and start moving. Good luck!");
			
			parts[1] = new List<string>();
			parts[1].Add("New land, new underground! Can handle this whole new level, rookie? Drive to Northumberland Park Depot with all stops.");
			
			parts[2] = new List<string>();
			parts[2].Add("Let’s see how you handle British brakes. Speed up yo 70 kmph and stop at marked part of  Blackhorse Road.");
			
			parts[3] = new List<string>();
			parts[3].Add("Good. Now let’s find out how fast the English trains are. Reach Tottenham Hale in 2 minutes, rookie.");
			
			parts[4] = new List<string>();
			parts[4].Add("That was fast. Let’s get down to schedule, shall we? Do Blackhorse Road – Seven Sisters route with all stops.");
			
			parts[5] = new List<string>();
			parts[5].Add("From Northumberland Park Depot to Highbury & Islington, all stops. You the drill.");
			
			parts[6] = new List<string>();
			parts[6].Add("From Tottenham Hale to St. Pancras, all stops. You’re profecient enough to complete it.");
			
			parts[7] = new List<string>();
			parts[7].Add("Let’s give this bird anther brake test, just in case. Highbury & Islington will do, speed up to 70 kmph and stop at marked area.");
			
			parts[8] = new List<string>();
			parts[8].Add("Rookie Express has 1 minute to reach Warren Street from Euston! Keep up!");
			
			parts[9] = new List<string>();
			parts[9].Add("One last route for today - Oxford Circus to River Thames with all stops.");
			
			parts[10] = new List<string>();
			parts[10].Add("No overtime payments for rookies! Get to River Thames station before your shift is over.");
			
			break;
		case 3:
			parts[0] = new List<string>();
			parts[0].Add("Hello, trainee! I am here to show you how to drive a train.");
			parts[0].Add("Look here. It is a headlight button. And it is a whistle button.");
			parts[0].Add("Turn up the speed lever to start moving.");
			parts[0].Add("To stop the train - just turn down the speed lever.");
			parts[0].Add("And then turn up the brake lever");
			parts[0].Add("Be accurate! Do it very slow. Your train is full of people!");
			parts[0].Add("This button opens and closes the doors.");
			parts[0].Add("Now, turn up the left lever and start moving. Good luck!");
			
			parts[1] = new List<string>();
			parts[1].Add("All right, rookie, time for a real challenge. Let’s see how you can handle in… Japan! For starters, do a route to Shirokane-Takanawa station with all stops.");
			
			parts[2] = new List<string>();
			parts[2].Add("That went well. Now, to one more brake test. Let’s do it at Shirokanedai. As usual, 70 kmph, at marked area.");
			
			parts[3] = new List<string>();
			parts[3].Add("Let’s check the speed of Asian machines. From Shirokane-Takanawa to Mita in 1 minute. Ready, set, go!");
			
			parts[4] = new List<string>();
			parts[4].Add("Good. Now do three routine routes, while I’m taking a nap. First -  from Shibakōen to Ōtemachi...");
			
			parts[5] = new List<string>();
			parts[5].Add("... then from Ōtemachi to Hakusan...");
			
			parts[6] = new List<string>();
			parts[6].Add("... and last one from Mita to Jimbōchō.");
			
			parts[7] = new List<string>();
			parts[7].Add("Fancy one another brake test? I totally do. Speed up to 70 kmph and stop at marked area of Ōtemachi station.");
			
			parts[8] = new List<string>();
			parts[8].Add("Oh, we’re out of schedule a bit. Let,s catch up with it, you’ve got 1 minute to get to Nishi-Sugamo, rookie.");
			
			parts[9] = new List<string>();
			parts[9].Add("That’s better. Now we can finish one last route in time. Go from Sengoku to Motohasunuma with all stops.");
			
			parts[10] = new List<string>();
			parts[10].Add("Still no overtime payments for rookies! Get to Nishidai station before your shift is over.");
			
			break;
		case 4:
			parts[0] = new List<string>();
			parts[0].Add("Hello, trainee! I am here to show you how to drive a train.");
			parts[0].Add("Look here. It is a headlight button. And it is a whistle button.");
			parts[0].Add("Turn up the speed lever to start moving.");
			parts[0].Add("To stop the train - just turn down the speed lever.");
			parts[0].Add("And then turn up the brake lever");
			parts[0].Add("Be accurate! Do it very slow. Your train is full of people!");
			parts[0].Add("This button opens and closes the doors.");
			parts[0].Add("Now, turn up the left lever and start moving. Good luck!");
			
			parts[1] = new List<string>();
			parts[1].Add("You’re natural at this job, rookie! Next stop – Oslo, Norway. Do a little test run on Norwegian train. From  Frognerseteren to Voksenkollen in 1 minute.");
			
			parts[2] = new List<string>();
			parts[2].Add("It’s good at moving, let’s see how good I it at stopping. Voksenkollen, 70 kmph, stop at marked area.");
			
			parts[3] = new List<string>();
			parts[3].Add("Man, it’s awesome! Let’s do one more speedrun, from Voksenkollen to Lillevann in 1 minute.");
			
			parts[4] = new List<string>();
			parts[4].Add("Great, rookie! Back to job now. From Lillevann to Besserud, all stops, go.");
			
			parts[5] = new List<string>();
			parts[5].Add("Not bad. To the next route then. From Voksenkollen to Midtstuen, all stops.");
			
			parts[6] = new List<string>();
			parts[6].Add("A little off schedule are we? Let’s sprint  to Voksenlia then. Hurry up!");
			
			parts[7] = new List<string>();
			parts[7].Add("Brake test time! For prophylactics, you know. You know the drill, Steinerud, 70 kmph, stop at marked area.");
			
			parts[8] = new List<string>();
			parts[8].Add("One more dash, and we’re back on schedule. From Manglerud to Ryen, go go go!");
			
			parts[9] = new List<string>();
			parts[9].Add("Well done, rookie! Let’s do one more route and we’re done for tonight. From Nationaltheatret to Nationaltheatret with all stops.");
			
			parts[10] = new List<string>();
			parts[10].Add("You’re still a rookie, so still no overtime payments! Reach Karlsrud before your shift is over.");
			
			break;
		case 5:
			parts[0] = new List<string>();
			parts[0].Add("Hello, trainee! I am here to show you how to drive a train.");
			parts[0].Add("Look here. It is a headlight button. And it is a whistle button.");
			parts[0].Add("Turn up the speed lever to start moving.");
			parts[0].Add("To stop the train - just turn down the speed lever.");
			parts[0].Add("And then turn up the brake lever");
			parts[0].Add("Be accurate! Do it very slow. Your train is full of people!");
			parts[0].Add("This button opens and closes the doors.");
			parts[0].Add("Now, turn up the left lever and start moving. Good luck!");
			
			parts[1] = new List<string>();
			parts[1].Add("Your last shift as a rookie! No better place like Paris for that. From La Défense to La Seine in 1 minute for starters.");
			
			parts[2] = new List<string>();
			parts[2].Add("Do you love bake tests as I do, rookie? Let’s do one at Pont de Neuilly. 80 kmph this time, and stop at marked area.");
			
			parts[3] = new List<string>();
			parts[3].Add("That went well. Let’s catch up with schedule. Reach Maillot in 1 minute.");
			
			parts[4] = new List<string>();
			parts[4].Add("To routine part then. Do a couple of routes. From La Seine to Maillot with all stops...");
			
			parts[5] = new List<string>();
			parts[5].Add("...and from Argentine to Concorde, all stops as well.");
			
			parts[6] = new List<string>();
			parts[6].Add("Man, schedules are tight here. Go to the George V station, and fast.");
			
			parts[7] = new List<string>();
			parts[7].Add(" Looks like we’ve won some time for… a brake test! Tuileries station, 80 kmph, stop at marked area.");
			
			parts[8] = new List<string>();
			parts[8].Add("Oh boy, we’re behind schedule again. To Bastille! Faster, we don’t have much time.");
			
			parts[9] = new List<string>();
			parts[9].Add("Excellent. One more route and we’re done for tonight. From Champs-Élysées to Gare de Lyon with all stops.");
			
			parts[10] = new List<string>();
			parts[10].Add("End you shift in time, and you’ll officially become a no-rookie! From Porte de Vincennes to Saint-Mandé, go!");
			
			break;
		default:
			break;
		}

		// The panel is shown straight away, using the table just built.
		ShowText();
	}

	/// <summary>
	/// Chooses the slot from the saved level and the first-run flag, then displays that slot's
	/// first line.
	/// </summary>
	public void ShowText() {

		// At level 0 nothing is shown: the panel is not activated and play resumes at once.
		if (StaticData.CurrentLevel == 0) {
			MainController.Instance.Resume();
			return;
		} 

		gameObject.SetActive(true);
		// On the first run slot 0, the controls intro, comes before the mission's briefing.
		first_time = StaticData.first_time;
		// For example, a first run at level 4 starts at slot 0, while a later run at level 4
		// starts at slot 4.
		lvl = first_time ? 0 : StaticData.CurrentLevel;
		part = 0;
		// The whole line appears at once.
		_showText();

		missionLabel.text = "Mission " + (StaticData.CurrentLevel).ToString();
	}

	/// <summary>
	/// Click ignores input while this is false; it starts out true.
	/// </summary>
	bool can_click = true;
	
	IEnumerator showText() {
		label.text = string.Empty;
		can_click = false;
		string msg = parts[lvl][part];
		int i = 0;
		while (i < msg.Length) {
			int q = Mathf.Clamp(i + 1, 0, msg.Length);
			label.text = msg.Substring(0, q);
			yield return null;
			i += 3;
		}
		can_click = true;
	}

	void _showText() {
		// There is no bounds check here; Click compares part with Count before calling this.
		string msg = parts[lvl][part];
		label.text = msg;
	}


	/// <summary>
	/// Moves on by one line per call. On the last line of a slot it either goes from the intro to a
	/// briefing, or closes the panel and resumes play.
	/// </summary>
	public void Click() {
		if (!can_click)
			return;

		// part is raised before the end check, so it can equal Count but is never used as an index
		// at that value.
		part++;
		// part equals Count just after the last line: for the eight-line intro that is the eighth
		// click, and for a briefing the first.
		if (part == parts[lvl].Count) {
			// The flag is saved as soon as the intro has been read, so later calls to ShowText go
			// straight to the level's own slot.
			if (first_time) {
				StaticData.first_time = false;
				StaticData.Save();
			}
			// After the intro, slot 1 is shown whatever CurrentLevel is. Clearing first_time means
			// the next time a slot ends, the panel closes.
			if (first_time && StaticData.CurrentLevel > 0) {
				// part is reset along with the slot change, because the intro left it at its end
				// value of 8.
				lvl = 1;
				part = 0;
				_showText();
				first_time = false;
				return;
			} else {
				// Ends the tutorial on both paths: a briefing reached after the intro, or a
				// briefing shown directly.
				gameObject.SetActive(false);
				MainController.Instance.Resume();
				return;
			}
		}
		// Not at the end yet, so the next line of the same slot is shown.
		_showText();
	}
}

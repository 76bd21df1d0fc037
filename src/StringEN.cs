/*
 * Holds English display text as public static string fields and string arrays, grouped loosely by
 * screen: mode and menu labels, island and level titles, speaker names, block and condition labels
 * for the programming editor, dialog prompts, and tutorial, story and error messages. Callers read
 * each value by field name or, for the arrays, by index. Every field is static and neither const
 * nor readonly. The type initializer sets each one once, on first use of the class, and any later
 * assignment replaces the value for every reader in the process.
 */
using System;
/// <summary>
/// The class is not static, so it can be instantiated, but an instance gives nothing extra because
/// every member is static.
/// </summary>
public class StringEN
{
	/// <summary>
	/// Mode labels. Each is its own field, so reassigning one leaves the others alone even where
	/// the text matches. findLine_str and the last entry of condition_name both read "Tracking",
	/// for example.
	/// </summary>
	public static string noraml_str = "Normal";
	public static string findLine_str = "Tracking";
	public static string walking_str = "Roam";
	public static string path_str = "Trace";
	public static string guide_str = "Guide";
	public static string delete_str = "Delete";
	public static string move_str = "Move";
	/// <summary>
	/// Feature labels. delete_str here and the later field delete both hold "Delete", but they are
	/// separate fields and must be changed separately.
	/// </summary>
	public static string voice_str = "Audio";
	public static string led_str = "LED Screen";
	public static string music_str = "Music";
	public static string special_str = "Special";
	public static string action_str = "Action";
	public static string share_str = "Share";
	/// <summary>
	/// Labels that start with "ODEV" or describe its sections. Only odev_cloud_str and odev_str
	/// contain the word itself.
	/// </summary>
	public static string odev_cloud_str = "ODEV Cloud";
	public static string odev_program_str = "Programming";
	public static string odev_str = "ODEV";
	public static string odev_task_str = "Task";
	public static string odev_control_str = "Remote Control";
	/// <summary>
	/// Display names for the four story islands, followed by the three theory lesson names. They
	/// are numbered from 1 in the field names.
	/// </summary>
	public static string story1_str = "Fantasy Island";
	public static string story2_str = "Desert Island";
	public static string story3_str = "Thorn Island";
	public static string story4_str = "Sky City";
	public static string theory1_str = "LED Theory";
	public static string theory2_str = "Motor Theory";
	public static string theory3_str = "Ultrasonic Theory";
	/// <summary>
	/// Heading and intro text for the first story. The content sentence is close to story1_1_tip2
	/// but not identical, so matching one against the other by equality fails.
	/// </summary>
	public static string story1_title = "Roby";
	public static string story1_content = "We need to master a few powerful skills to become more powerful, so that we can quickly rescue Odev!";
	/// <summary>
	/// Titles for the theory lessons, two per topic. The number in each field name gives the order
	/// within its topic.
	/// </summary>
	public static string LED_title1 = "Repair LED Lamp";
	public static string LED_title2 = "LED Matrix";
	public static string motor_title1 = "Electric Motor";
	public static string motor_title2 = "Electric Motor Positive-negative Rotating";
	public static string distance_title1 = "Ultrasonic Sensor Theory";
	public static string distance_title2 = "Ultrasonic Cracking Machine";
	/// <summary>
	/// Level titles per story. Stories 1 and 2 have four levels each, stories 3 and 4 have three.
	/// The texts repeat across stories, so the field name, not the text, tells which level is
	/// meant.
	/// </summary>
	public static string story1_title1 = "Level One";
	public static string story1_title2 = "Level Two";
	/// <summary>
	/// This value keeps a leading space, so it is not equal to story2_title3 even though both
	/// display as "Level Three".
	/// </summary>
	public static string story1_title3 = " Level Three";
	public static string story1_title4 = "Level Four";
	public static string story2_title1 = "Level One";
	public static string story2_title2 = "Level Two";
	public static string story2_title3 = "Level Three";
	public static string story2_title4 = "Level Four";
	public static string story3_title1 = "Level One";
	public static string story3_title2 = "Level Two";
	public static string story3_title3 = "Level Three";
	/// <summary>
	/// This one also starts with a space, so comparing it with story1_title1 by string equality
	/// returns false.
	/// </summary>
	public static string story4_title1 = " Level One";
	public static string story4_title2 = "Level Two";
	public static string story4_title3 = "Level Three";
	/// <summary>
	/// Motion labels in the same order as node_names_type0. menu_tip_string1 matches index 0,
	/// through to menu_tip_string5 at index 4. Editing an array element does not change these
	/// fields.
	/// </summary>
	public static string menu_tip_string1 = "Forward";
	public static string menu_tip_string2 = "Back";
	public static string menu_tip_string3 = "Rotate";
	public static string menu_tip_string4 = "Free";
	public static string menu_tip_string5 = "Stop";
	/// <summary>
	/// Level headings numbered "chapter.level": 1.x for the first island, 2.x for the second, 3.x
	/// for the third. The story number in each field name runs straight on from 1 to 11. This first
	/// value has no space after "1.1", unlike the others.
	/// </summary>
	public static string story1_tip_title = "1.1Basic Skills";
	public static string story2_tip_title = "1.2 Scare of Mystery";
	public static string story3_tip_title = "1.3 Walk Around";
	public static string story4_tip_title = "1.4 Avoid Stones";
	public static string story5_tip_title = "2.1 Steer Away From Monster";
	/// <summary>
	/// This value ends with a space and story7_tip_title does not, so the two differ under equality
	/// even though both read "Find Entity".
	/// </summary>
	public static string story6_tip_title = "2.2 Find Entity ";
	public static string story7_tip_title = "2.3 Find Entity";
	public static string story8_tip_title = "2.4 Avoid Stones";
	public static string story9_tip_title = "3.1 Confuse Beast";
	public static string story10_tip_title = "3.2 Out of the Maze";
	public static string story11_tip_title = "3.3 Defeat BOSS";
	/// <summary>
	/// Speaker names for dialog lines. The number in the field name is only a slot, not an order of
	/// appearance.
	/// </summary>
	public static string NPC_title1 = "Odev";
	public static string NPC_title2 = "Devil";
	public static string NPC_title3 = "Little Boy";
	public static string NPC_title4 = "Roby";
	/// <summary>
	/// The name is padded with a space on both sides. Code that compares it against plain "Thorn
	/// Beast" needs to trim first.
	/// </summary>
	public static string NPC_title5 = " Thorn Beast ";
	public static string NPC_title6 = "Monster";
	public static string NPC_title7 = "Voiceover";
	/// <summary>
	/// The fifth tip of the first level. It sits apart from the other story1_1 tips, but since no
	/// field initializer reads another, where a field appears in the file does not change its
	/// value.
	/// </summary>
	public static string story1_1_tip5 = "Click or cross the brighter parts on the screen, then you can light my eyes. Try to let me have different expressions! ";
	/// <summary>
	/// Result screen texts. success_repaly is the restart button label and success_next moves on.
	/// </summary>
	public static string success_title = "Congratulation";
	public static string success_repaly = "Restart";
	public static string success_next = "Next Level";
	public static string run_success = "Run Successful";
	public static string node_start = "Start";
	/// <summary>
	/// Five motion block names, valid indices 0 to 4. Reading index 5 throws
	/// IndexOutOfRangeException. The array object is created once and shared, so writing an element
	/// changes it for every caller.
	/// </summary>
	public static string[] node_names_type0 = new string[]
	{
		"Forward",
		"Back",
		"Rotate",
		"Free",
		"Stop"
	};
	/// <summary>
	/// Twelve entries, indices 0 to 11. Eight emotion names come first, then four sound categories
	/// from "Animal" at index 8 to "Other" at index 11. Index 4 keeps a trailing space.
	/// </summary>
	public static string[] node_names_type1 = new string[]
	{
		"Joyful",
		"Brave",
		"Alert",
		"Curious",
		"Frustrated ",
		"Happy",
		"Lovely",
		"Surprised",
		"Animal",
		"Car",
		"Effect",
		"Other"
	};
	/// <summary>
	/// Twelve face names, indices 0 to 11. The last three are not expressions. Index 9 "All On" and
	/// index 10 "All Off" name the two whole-display states, and index 11 is "Custom".
	/// </summary>
	public static string[] node_names_type2 = new string[]
	{
		"Happy",
		"Nervous",
		"Sad",
		"Angry",
		"Shocked",
		"Lovely",
		"Scornful",
		"Crying",
		"Fancy",
		"All On",
		"All Off",
		"Custom"
	};
	/// <summary>
	/// Three entries: index 0 "When", 1 "Do Nothing", 2 "Shoot". Any index above 2 is out of range.
	/// </summary>
	public static string[] node_names_type4 = new string[]
	{
		"When",
		"Do Nothing",
		"Shoot"
	};
	/// <summary>
	/// Eleven action names, indices 0 to 10. Index 10 holds "Requst", exactly as written, so
	/// matching against another spelling fails.
	/// </summary>
	public static string[] node_names_type5 = new string[]
	{
		"Exhaust",
		"Burp",
		"Look Around",
		"Search",
		"Dizzy",
		"Awake",
		"Snore",
		"Cheer",
		"Laugh",
		"Cry",
		"Requst"
	};
	/// <summary>
	/// Confirm-dialog words. delete repeats delete_str, and each must be edited on its own.
	/// </summary>
	public static string delete = "Delete";
	public static string sure = "Confirm";
	public static string uploadSuccess = "Upload Success";
	/// <summary>
	/// reawdAdd and ward further down both hold "Reward" as separate fields.
	/// </summary>
	public static string reawdAdd = "Reward";
	/// <summary>
	/// Titles for the forward and backward motion dialogs, followed by the upload button label.
	/// </summary>
	public static string dialog_title1 = "Move Forward";
	public static string dialog_title2 = "Move Backward";
	public static string dialog_upload = "Upload";
	/// <summary>
	/// The program_dialog_str fields are not in numeric order in the file. Going by their text, 3,
	/// 4 and 5 are the Low, Medium and High speed labels, and 1, 2 and 6 are the remaining
	/// settings.
	/// </summary>
	public static string program_dialog_str1 = "Move Time";
	/// <summary>
	/// The "\n" splits the label into two lines wherever the control honours line breaks, so "High"
	/// shows above "Speed".
	/// </summary>
	public static string program_dialog_str5 = "High\nSpeed";
	public static string program_dialog_str6 = "Rotation Angle";
	/// <summary>
	/// Prompt asking the user to set a crystal price when uploading a program.
	/// </summary>
	public static string dialog_upload_detail = "Please set the number of required crystals to download this program.";
	public static string program_dialog_str2 = "Speedometer";
	public static string program_dialog_str3 = "Low\nSpeed";
	public static string program_dialog_str4 = "Medium\nSpeed";
	/// <summary>
	/// Nine condition labels, indices 0 to 8. For example, index 7 is "Obstacles" and index 8 is
	/// "Tracking". Index 9 or above throws.
	/// </summary>
	public static string[] condition_name = new string[]
	{
		"Later",
		"Meanwhile",
		"Press Button",
		"Press Virtual Button",
		"Waiting",
		"Random Waiting",
		"Random Connection",
		"Obstacles",
		"Tracking"
	};
	public static string ward = "Reward";
	/// <summary>
	/// Text shown before a download that costs crystals. The string is fixed text with no format
	/// placeholder, so it is displayed exactly as written, double space included.
	/// </summary>
	public static string dialog_str100 = "This download will deduct number crystals,  are you sure to download?";
	/// <summary>
	/// Firmware dialogs. dialog_str101 is the title, 102 offers the update, 103 is shown while it
	/// runs, and 105 reports damaged firmware.
	/// </summary>
	public static string dialog_str101 = "Firmware Upgrade";
	public static string dialog_str102 = "Roby has new firmware available for upgrade, is it updating the firmware now?";
	/// <summary>
	/// The embedded "\n" puts the note in parentheses on its own line.
	/// </summary>
	public static string dialog_str103 = "The upgrade will take some time,  please do not close the application.\n(Upgrade does not consume network traffic)";
	public static string dialog_str104 = "Free Movement";
	public static string dialog_str105 = "Roby's firmware is damaged, in order to ensure the normal use, please update the firmware.";
	/// <summary>
	/// Heading for the growth-power panel. The odev_dialog fields below are its explanatory lines;
	/// odev_dialog_str has no number suffix.
	/// </summary>
	public static string grouptitle = "Growth Power";
	public static string odev_dialog_str1 = "This is magic bean.";
	public static string odev_dialog_str2 = "Upload your programs to help the magic bean gain growth power. The more you upload the faster it grows.";
	public static string odev_dialog_str3 = "Invite friends to try your programs. It will also help the magic bean grow faster.";
	public static string odev_dialog_str = "Invite friends to like your programs. It will provide more growth power to the magic bean.";
	/// <summary>
	/// Greeting lines that open the task section.
	/// </summary>
	public static string task_str_tip1 = "Hi! I'm Odev, your best companion.";
	public static string task_str_tip2 = "Wow, Roby is so cool! Let’s start an adventure with him.";
	/// <summary>
	/// LED lesson tips in order, then the two LED matrix tips. The field spelling led_matri_tip is
	/// used as it stands.
	/// </summary>
	public static string led_str_tip1 = "What is LED? Let's find out!";
	public static string led_str_tip2 = "Huh? Why doesn't Roby smile anymore? Can you make him smile again? Let's try, I know you can do it!";
	public static string led_str_tip3 = "That's right! you can make Roby smile again by connecting  the LED lights.";
	public static string led_matri_tip1 = "Wow, we’ve lit up Roby's smile. What’s next? Let's turn on all the lights, so he can help us explore the way.";
	public static string led_matri_tip2 = "How can we light up only the four lights in the middle? Give it a try, I know you can do it!";
	/// <summary>
	/// Motor lesson tips, numbered 1 to 4. Tips 1 to 2 cover moving forward and tips 3 to 4 cover
	/// spinning.
	/// </summary>
	public static string eletric_str_tip1 = "Wow, Roby has lit up the road for us! I cannot wait to start our adventures, but first we have to learn how to make Roby run.";
	public static string eletric_str_tip2 = "Do you know how to make him move forward? Let’s give it a try, I know you can do it!";
	public static string eletric_str_tip3 = "That’s awesome! you just made Roby run. Let’s try something more exciting!";
	public static string eletric_str_tip4 = "How about making Roby spin? Let’s give it a try, I know you can do it!";
	/// <summary>
	/// Ultrasonic lesson tips 1 to 6. Tip 7 is declared later with the error texts but belongs to
	/// the same numbering.
	/// </summary>
	public static string distance_str_tip1 = "Awesome! you just made Roby spin! Guess what? Roby is not only full of power, he’s also equipped with a radar system that detects obstacles ahead.";
	public static string distance_str_tip2 = "The secret of obstacle detection is the ultrasonic sensor in the radar system. It is located on top of Roby’s head. Isn’t it cool?";
	public static string distance_str_tip3 = "Let’s try waving your hand in front of the ultrasonic sensor and see what happens.";
	public static string distance_str_tip4 = "Now you know the theory of the ultrasonic sensor. It is not too difficult, is it?";
	public static string distance_str_tip5 = "uh-oh, The bridge is broken. How can Roby help to rebuild it?";
	public static string distance_str_tip6 = "Let’s find out. I know you can do it!";
	/// <summary>
	/// Feedback for wrong LED circuits. led1_swtich_error and motor_swtich_error hold identical
	/// text but are independent fields.
	/// </summary>
	public static string led1_swtich_error = "Hey, the power switch is off! Let's turn it on!";
	public static string led1_word_error = "Hmm.. Something went wrong. Wood is not conductive. Let's give it another try!";
	public static string led1_null_error = "It’s not correct. It seems lack of components.";
	public static string led2_swtich_error = "Hey, that’s a wrong switch. Let’s make it right!";
	/// <summary>
	/// Motor lesson feedback. Each motor_motorXY_error names one pole of one wheel: X is 1 for the
	/// left wheel and 2 for the right, Y is 1 for positive and 2 for negative.
	/// </summary>
	public static string motor_car_error = "It’s not correct. To make Roby move forward, we should set the two wheels in the same speed and to rotate in positive direction.";
	public static string motor_car_error2 = "It’s not correct. To make Roby rotate, the wheels should be the different speed.";
	public static string motor_swtich_error = "Hey, the power switch is off! Let's turn it on!";
	public static string motor_batter1_error = "It’s not correct. The positive pole is not connected.";
	public static string motor_batter2_error = "It’s not correct. The negative pole is not connected.";
	public static string motor_motor11_error = "It’s not correct. The positive pole of left wheel is not connected.";
	public static string motor_motor12_error = "It’s not correct. The negative pole of left wheel is not connected.";
	public static string motor_motor21_error = "It’s not correct. The positive pole of right wheel is not connected.";
	public static string motor_motor22_error = "It’s not correct. The negative pole of right wheel is not connected.";
	public static string motor_batter_error = "It’s not correct. It seems be short circuit, which may damage the battery.";
	/// <summary>
	/// Feedback for the ultrasonic lesson's bridge task: a near miss, broken wire, paper, wrong
	/// speed and wrong water height.
	/// </summary>
	public static string distance_car_error = "What a pity! It will almost pass the level, and have a try again.";
	public static string distance_pipe_broken = "Broken copper wire can not be conductive.";
	public static string distance_paper = "Paper is not conductive.";
	public static string distance_car_error1 = "The speed is not appropriate.";
	public static string distance_car_error2 = "The height of water column is not appropriate.";
	/// <summary>
	/// Ends with a full-width exclamation mark. Like the curly apostrophes used throughout, it
	/// survives only if the source file is saved in an encoding that keeps non-ASCII characters,
	/// such as UTF-8.
	/// </summary>
	public static string distance_str_tip7 = "Push the car to the specific location！";
	/// <summary>
	/// Opening story lines, to be shown with the NPC_title speaker names.
	/// </summary>
	public static string story_tip1 = "Hahaha! I got you! Nowhere to run anymore!";
	public static string story_tip2 = "Help me! someone please help me!";
	public static string story_tip3 = "Roby hurry!  We need to rescue Odev!";
	/// <summary>
	/// Intro line for the first level. It is declared before story1_1_tip1, but that does not
	/// change the order in which a caller shows them.
	/// </summary>
	public static string story1_1_tip2 = "We need to master some skills to make Roby stronger, so we can rescue Odev much faster!";
	public static string story1_tip_content = "Let’s learn some basic skills";
	public static string story1_1_tip1 = "Welcome to Fantasy Island！";
	public static string story1_1_tip3 = "I can move forward, backward and turn. There is also a custom setting that can do all three moves. Let’s make a left turn using the custom setting.";
	public static string story1_1_tip4 = "My eyes can be programmed to express various emotions, which will help us rescue Odev Now, try programming my eyes to show an angry face .";
	/// <summary>
	/// Lines for level 1.2. story2_tip_content holds the goal text for that level.
	/// </summary>
	public static string story1_2_tip1 = "This is Fantasy Island. I am Mystery, the lord of the land. Who are you?  How dare you break into my territory!";
	public static string story1_2_tip2 = "what do we do?";
	public static string story1_2_tip3 = "Watch out! Mystery is very agile, we have to run fast.";
	public static string story1_2_tip4 = "I’ve been told that Mystery is afraid of lion, the king of the forest. Let’s try to scare Mystery away with the roar of the lion.";
	public static string story2_tip_content = "Let’s program Roby to run forward in a high speed while roaring like a lion to scare off Mystery.";
	/// <summary>
	/// Narration and lines for level 1.3, followed by its goal in story3_tip_content.
	/// </summary>
	public static string story1_3_tip1 = "Trapped in fog, the little boy and Roby roam together, looking around for an exit.";
	public static string story1_3_tip2 = "I can’t see clearly. Where am I?";
	public static string story1_3_tip3 = "Let’s walk around, and see if you can find the exit.";
	public static string story3_tip_content = "We need to make Roby move forward with blinking eyes and turn left or right randomly.";
	/// <summary>
	/// Narration and lines for level 1.4. story4_tip_content gives the goal: stop at an obstacle,
	/// then turn right.
	/// </summary>
	public static string story1_4_tip1 = "Through the fog, a strange stone forest appears  in front of Roby and the little boy. They must  pass through the stone forest to continue the rescue mission.";
	public static string story1_4_tip2 = "Good job Roby! we are finally out of the fog.  Wow! These stones are huge! Be careful, they may fall down at any time. Let’s pass through them quickly and safely!";
	public static string story1_4_tip3 = "Watch out! The stones may fall down at any time!";
	public static string story4_tip_content = "Make Roby stop when encounter obstacles and then turn right.";
	/// <summary>
	/// Narration and lines for level 2.1, followed by its goal text.
	/// </summary>
	public static string story2_1_tip1 = "Several monsters are wandering around in the desert. They are sniffing here and there to look for preys.";
	public static string story2_1_tip2 = "Oh, God! So many monsters around here! We have to be careful or we will likely become their dinner.";
	public static string story5_tip_content = "Make Roby roar like a tiger to scare off these monsters and run as fast as we can to get out of here by pressing the power button on Roby! ";
	/// <summary>
	/// Lines for level 2.2. story6_tip_content describes the full program: sound, random turn, a 0
	/// to 3 second wait, and closing the eyes while firing on obstacle.
	/// </summary>
	public static string story2_2_tip1 = "The little boy and Roby are roaming in the desert, looking around and watching out for desert monsters.";
	public static string story2_2_tip2 = "Be careful! The desert monsters may appear at any time. When monsters show up, we can scare them off with sound. Do not get too close or they will attack.";
	public static string story2_2_tip3 = "These monsters are so scary! we must Be careful! Ruby, Let’s go this way.";
	public static string story6_tip_content = "Let Roby make a sound to locate the target, and turn left, right or go forward randomly. After that, make Roby wait for 0-3 seconds. Once an obstacle is detected  Roby will need to close his eyes immediately and fire at the same time.";
	/// <summary>
	/// Lines for level 2.3. The rule that entities reflect sound and illusions do not underlies
	/// story7_tip_content.
	/// </summary>
	public static string story2_3_tip1 = "Surrounded by dim light and strange shadows,  the demon king uses his power to create illusions to confuse the little boy. The boy and Roby are at a loss seeing this scene.";
	public static string story2_3_tip2 = "Don’t be afraid! entities can reflect sound waves, while illusions can’t. There is only one real entity, don’t get puzzled!";
	public static string story2_3_tip3 = "I got it! We just need to find the real entity to resolve this.";
	public static string story7_tip_content = "We need to make Roby rotate when there is no obstacles detected, and make a sound when an obstacle has been found.";
	/// <summary>
	/// Lines for level 2.4. story8_tip_content asks each of the three patterns to stay lit for over
	/// one second.
	/// </summary>
	public static string story2_4_tip1 = "Roby fought off the monsters, and the illusions are gone.  The Demon King turned into a strange rock, where three mysterious patterns appeared.";
	public static string story2_4_tip2 = "Roby, look! The patterns, what are they?";
	public static string story2_4_tip3 = "Wow! What’s their meaning? Could it be the password?";
	public static string story2_4_tip4 = "Password? How can we break it?";
	public static string story2_4_tip5 = "Try making them flash alternately.";
	public static string story8_tip_content = "Program the three patterns to flash alternately, and use the wait condition to make each pattern light up for longer than one second.";
	/// <summary>
	/// Narration and dialog for level 3.1, numbered tip1 to tip8, followed by its goal text.
	/// </summary>
	public static string story3_1_tip1 = "The island is covered with thorny vines. The little boy and Roby go along the path strewed with thorns uneasily and slowly. A Thorn Beast is gleamingly wandering in the air.";
	public static string story3_1_tip2 = "What’s this place?";
	public static string story3_1_tip3 = "Roby looks at the little boy without an answer.";
	public static string story3_1_tip4 = "Thorns Beast suddenly appears in front of the boy and Roby.";
	public static string story3_1_tip5 = "Owooooo~~ This is Thorn Island. Who are you?";
	public static string story3_1_tip6 = "We are here to save Odev, who are you? Why do you have so many eyes?";
	public static string story3_1_tip7 = "I am the Thorn Beast and I’ve lived on this island for hundreds of years. You’ll have to beat me first to save your friend Odev.";
	public static string story3_1_tip8 = "Don’t be afraid, I heard that Thorn Beast is afraid of strong light. Try to use my glare and voice to confuse it.";
	public static string story9_tip_content = "Program Roby to keep circling around the Thorn Beast through advance and turns. During each turn, Roby has to make a random one from any of four expressions  and play the same sound simultaneously. ";
	/// <summary>
	/// Lines for level 3.2. story10_tip_content is the longest goal and notes that both turn
	/// commands need the safety tone.
	/// </summary>
	public static string story3_2_tip1 = "Though the path, the little boy and Roby are in front of a huge maze made with thorny vines.";
	public static string story3_2_tip2 = "What is it? It looks like a maze.";
	public static string story3_2_tip3 = "Let me lead the way!";
	public static string story10_tip_content = "Make Roby move forward. when he detects obstacles, Roby will sound the alarm and stop immediately, then turn left or right randomly. If an obstacle is detected during the turn, Roby will report risk and continue the turn. If no obstacle is detected, Roby will report safety and continue to move forward.  (Note: To report safety, both left turn and right turn commands need to be connected with a safety tone.)";
	/// <summary>
	/// Dialog for level 3.3, followed by the final goal text.
	/// </summary>
	public static string story3_3_tip1 = "After many adventures, the little boy and Roby finally arrived at the cave of the devil. The devil flies out, with a look of intimidation.";
	public static string story3_3_tip2 = "I am impressed. You made your way here! ";
	public static string story3_3_tip3 = "Release my friend Odev right now.";
	public static string story3_3_tip4 = "Want to save your friend? It’s not that easy.";
	public static string story3_3_tip6 = "Hurry up! Install a cannon for me. I will destroy it.";
	public static string story3_3_tip7 = "Roby, fire!";
	public static string story11_tip_content = "Let Roby fire bombs through the ejection device, put on the armor and destroy the devil with the ultimate weapon.";
	/// <summary>
	/// Sky city story lines. music1_tip2 is declared before tip1, so callers must go by the field
	/// name, not the file order. Each challenge intro is paired with a music_tip naming the same
	/// song.
	/// </summary>
	public static string story_music1_tip2 = "Wow, this is it! The legendary city of sky!";
	public static string story_music1_tip1 = "Odev, Roby and the little boy arrived at the city of sky. Music notes are floating around.";
	public static string story_music1_tip3 = "What is special about this place?";
	public static string story_music1_tip4 = "It is a place where beautiful music is in the air all the time. Listen!";
	public static string story_music1_tip5 = "For real, it’s amazing!";
	public static string story_music1_tip6 = "Let’s start a new adventure!";
	public static string story_music1_tip7 = "What kind of adventure?";
	public static string story_music1_tip8 = "It’s about music, and we need Roby’s help to complete the adventure. Guess what? Roby is very talented in music!";
	public static string story_music1_tip9 = "I can not wait! Let’s get started!";
	public static string story_music1_tip11 = "Hey! This is our first challenge.The song is “Twinkle Twinkle Little Star”.Let’s start! ";
	public static string music_tip2 = "Click “Run”, and Roby will play “Twinkle Twinkle Little Star”. Let’s try!";
	public static string story_music2_tip1 = "Congratulations on completing your first challenge! Here is the 2nd one. The song is called “Brother John”Can you do it?";
	public static string music_tip4 = "Click “Run”, and Roby will play “Brother John”. Let’s try!";
	public static string story_music3_tip1 = "You’ve made it to the final challenge. The song is “Donkey, Donkey”";
	public static string music_tip6 = "Click “Run”, and Roby will play “Donkey, Donkey”. Let’s try!";
	/// <summary>
	/// General retry message shown when a result is not right.
	/// </summary>
	public static string story_error2 = "Huh? It seems not to be right. Try to adjust it.";
}

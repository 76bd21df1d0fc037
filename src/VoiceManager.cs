/// <summary>
/// Maps a scene number and a line number to a whole number of seconds for a voiced story line,
/// using two hand-written lookup tables chosen by Util.isChinese(). The class holds no fields, so
/// the single static method needs no setup and no particular order of calls. The language test runs
/// on every call, so a language change shows up on the next lookup without any reset. Each table is
/// a switch on nodeIndex holding an inner switch on voiceIndex, and both tables cover scenes 0 to
/// 11 with the same line ranges per scene.
/// </summary>
public class VoiceManager {
	/// <summary>
	/// Returns a float, but every value it can produce is a whole number, because each table entry
	/// is integer arithmetic converted on assignment. A nodeIndex outside 0 to 11, or a voiceIndex
	/// past the last case of its scene, matches no case and leaves the starting value untouched.
	/// Negative indices behave the same way.
	/// </summary>
	public static float GetVoiceTime(int nodeIndex,int voiceIndex){
		// Fallback for any index pair that no case matches. It is set before the language test and
		// never has BUG_TIME added. So an unmatched pair returns 2 in both languages, while a
		// matched entry in the other-language branch returns its table number plus 1.
		float time = 2f;
		// Offset added to every table entry. It stays 0 on the Chinese path and is raised to 1 at
		// the top of the other branch, before any entry reads it.
		int  BUG_TIME = 0;
		// Chooses which of the two tables answers the call. Neither index is validated before the
		// chosen table is searched.
		if(Util.isChinese())
		{
			switch(nodeIndex){

			    case 0:
			
				switch(voiceIndex){
				case 0:
					// Every entry follows the same pattern: assign the table number plus BUG_TIME,
					// then break out of the inner switch so no other line's value overwrites it.
					time = 3 + BUG_TIME;
				break;
				case 1:
					time = 5 + BUG_TIME;
				break;
				case 2:
					time = 3 + BUG_TIME;
				break;
				case 3:
					time = 2 + BUG_TIME;
				break;
				case 4:
					time = 2 + BUG_TIME;
				break;
				case 5:
					time = 2 + BUG_TIME;
				break;
				case 6:
					time = 4 + BUG_TIME;
				break;
				case 7:
					time = 3 + BUG_TIME;
				break;
				case 8:
					time = 2 + BUG_TIME;
				break;
				case 9:
					time = 4 + BUG_TIME;
				break;
				case 10:
					time = 3 + BUG_TIME;
				break;
				case 11:
					time = 2 + BUG_TIME;
				break;
				case 12:
					time = 2 + BUG_TIME;
				break;
				case 13:
					time = 2 + BUG_TIME;
				break;
				case 14:
					time = 3 + BUG_TIME;
				break;
				case 15:
					time = 2 + BUG_TIME;
				break;
				case 16:
					time = 2 + BUG_TIME;
				break;
				case 17:
					time = 2 + BUG_TIME;
				break;
				case 18:
					time = 2 + BUG_TIME;
				break;
				case 19:
					time = 2 + BUG_TIME;
				break;
				}


			// Each outer case ends with break after its inner switch. C# does not allow control to
			// fall from one case section into the next, so every scene block must keep this break.
			break;
			
			case 1:
				
				switch(voiceIndex){
				case 0:
					time = 2 + BUG_TIME;
				break;
				case 1:
					time = 2 + BUG_TIME;
				break;
				case 2:
					time = 2 + BUG_TIME;
				break;
				case 3:
					time = 3 + BUG_TIME;
				break;
				case 4:
					time = 3 + BUG_TIME;
				break;
				case 5:
					time = 2 + BUG_TIME;
				break;
				case 6:
					time = 2 + BUG_TIME;
				break;
				case 7:
					time = 3 + BUG_TIME;
				break;
				case 8:
					time = 2 + BUG_TIME;
				break;
				case 9:
					time = 3 + BUG_TIME;
				break;
				case 10:
					time = 4 + BUG_TIME;
				break;
				case 11:
					time = 2 + BUG_TIME;
				break;
				case 12:
					time = 4 + BUG_TIME;
				break;
				case 13:
					time = 4 + BUG_TIME;
				break;
				case 14:
					time = 2 + BUG_TIME;
				break;
				case 15:
					time = 2 + BUG_TIME;
				break;
				case 16:
					time = 2 + BUG_TIME;
				break;
				case 17:
					time = 3 + BUG_TIME;
				break;
				}

			break;
			
			
			case 2:

				switch(voiceIndex){
				case 0:
					time = 2 + BUG_TIME;
				break;
				case 1:
					time = 2 + BUG_TIME;
				break;
				case 2:
					time = 2 + BUG_TIME;
				break;
				case 3:
					time = 2 + BUG_TIME;
				break;
				case 4:
					time = 2 + BUG_TIME;
				break;
				case 5:
					time = 2 + BUG_TIME;
				break;
				case 6:
					time = 2 + BUG_TIME;
				break;
				case 7:
					time = 2 + BUG_TIME;
				break;
				case 8:
					time = 4 + BUG_TIME;
				break;
				case 9:
					time = 3 + BUG_TIME;
				break;
				case 10:
					time = 2 + BUG_TIME;
				break;
				case 11:
					time = 2 + BUG_TIME;
				break;
				case 12:
					time = 3 + BUG_TIME;
				break;
				case 13:
					time = 4 + BUG_TIME;
				break;
				case 14:
					time = 1 + BUG_TIME;
				break;
				case 15:
					time = 5 + BUG_TIME;
				break;
				case 16:
					time = 2 + BUG_TIME;
				break;
				}

			break;
			
			case 3:
				
				switch(voiceIndex){
				case 0:
					time = 2 + BUG_TIME;
				break;
				case 1:
					time = 2 + BUG_TIME;
				break;
				case 2:
					time = 2 + BUG_TIME;
				break;
				case 3:
					time = 2 + BUG_TIME;
				break;
				case 4:
					time = 2 + BUG_TIME;
				break;
				case 5:
					time = 3 + BUG_TIME;
				break;
				case 6:
					time = 3 + BUG_TIME;
				break;
				case 7:
					time = 2 + BUG_TIME;
				break;
				case 8:
					time = 3 + BUG_TIME;
				break;
				}

			break;
			

			case 4:

				switch(voiceIndex){
				case 0:
					time = 3 + BUG_TIME;
				break;
				case 1:
					time = 5 + BUG_TIME;
				break;
				case 2:
					time = 4 + BUG_TIME;
				break;
				case 3:
					time = 3 + BUG_TIME;
				break;
				case 4:
					time = 2 + BUG_TIME;
				break;
				case 5:
					time = 4 + BUG_TIME;
				break;
				case 6:
					time = 3 + BUG_TIME;
				break;
				case 7:
					time = 2 + BUG_TIME;
				break;
				case 8:
					time = 2 + BUG_TIME;
				break;
				case 9:
					time = 3 + BUG_TIME;
				break;
				case 10:
					time = 4 + BUG_TIME;
				break;
				case 11:
					time = 3 + BUG_TIME;
				break;
				}

			break;

			case 5:

				switch(voiceIndex){
				case 0:
					time = 3 + BUG_TIME;
				break;
				case 1:
					time = 2 + BUG_TIME;
				break;
				case 2:
					time = 2 + BUG_TIME;
				break;
				case 3:
					time = 2 + BUG_TIME;
				break;
				case 4:
					time = 2 + BUG_TIME;
				break;
				case 5:
					time = 3 + BUG_TIME;
				break;
				case 6:
					time = 3 + BUG_TIME;
				break;
				case 7:
					time = 2 + BUG_TIME;
				break;
				case 8:
					time = 2 + BUG_TIME;
				break;
				case 9:
					time = 2 + BUG_TIME;
				break;
				case 10:
					time = 2 + BUG_TIME;
				break;
				case 11:
					time = 2 + BUG_TIME;
				break;
				case 12:
					time = 2 + BUG_TIME;
				break;
				case 13:
					time = 4 + BUG_TIME;
				break;
				}

			break;

			case 6:

				switch(voiceIndex){
				case 0:
					time = 2 + BUG_TIME;
				break;
				case 1:
					time = 4 + BUG_TIME;
				break;
				case 2:
					time = 2 + BUG_TIME;
				break;
				case 3:
					time = 4 + BUG_TIME;
				break;
				case 4:
					time = 2 + BUG_TIME;
				break;
				case 5:
					time = 2 + BUG_TIME;
				break;
				case 6:
					time = 3 + BUG_TIME;
				break;
				case 7:
					time = 3 + BUG_TIME;
				break;
				case 8:
					time = 3 + BUG_TIME;
				break;
				case 9:
					time = 2 + BUG_TIME;
				break;
				case 10:
					time = 2 + BUG_TIME;
				break;
				case 11:
					time = 4 + BUG_TIME;
				break;
				case 12:
					time = 2 + BUG_TIME;
				break;
				case 13:
					time = 4 + BUG_TIME;
				break;
				case 14:
					time = 3 + BUG_TIME;
				break;
				case 15:
					time = 10 + BUG_TIME;
				break;
				case 16:
					time = 3 + BUG_TIME;
				break;
				case 17:
					time = 2 + BUG_TIME;
				break;
				case 18:
					time = 3 + BUG_TIME;
				break;
				case 19:
					time = 3 + BUG_TIME;
				break;
				case 20:
					time = 3 + BUG_TIME;
				break;
				case 21:
					time = 4 + BUG_TIME;
				break;
				case 22:
					time = 2 + BUG_TIME;
				break;
				case 23:
					time = 2 + BUG_TIME;
				break;
				case 24:
					time = 2 + BUG_TIME;
				break;
				}

			break;

			case 7:

				switch(voiceIndex){
				case 0:
					time = 3 + BUG_TIME;
				break;
				case 1:
					time = 2 + BUG_TIME;
				break;
				case 2:
					time = 1 + BUG_TIME;
				break;
				case 3:
					time = 2 + BUG_TIME;
				break;
				case 4:
					time = 2 + BUG_TIME;
				break;
				case 5:
					time = 2 + BUG_TIME;
				break;
				case 6:
					time = 2 + BUG_TIME;
				break;
				case 7:
					time = 2 + BUG_TIME;
				break;
				case 8:
					time = 2 + BUG_TIME;
				break;
				case 9:
					time = 2 + BUG_TIME;
				break;
				case 10:
					time = 2 + BUG_TIME;
				break;
				case 11:
					time = 2 + BUG_TIME;
				break;
				case 12:
					time = 2 + BUG_TIME;
				break;
				case 13:
					time = 2 + BUG_TIME;
				break;
				case 14:
					time = 2 + BUG_TIME;
				break;
				case 15:
					time = 4 + BUG_TIME;
				break;
				case 16:
					time = 2 + BUG_TIME;
				break;
				}

			break;

			// The numbers in scene 8 match the other-language scene 8 entry for entry. For this
			// scene, the two languages differ by exactly the 1 second from BUG_TIME.
			case 8:
				//第八关剧情语音时间 中文

				switch(voiceIndex){
				case 0:
					time = 3 + BUG_TIME;
				break;
				case 1:
					time = 3 + BUG_TIME;
				break;
				case 2:
					time = 3 + BUG_TIME;
				break;
				case 3:
					time = 2 + BUG_TIME;
				break;
				case 4:
					time = 4 + BUG_TIME;
				break;
				case 5:
					time = 4 + BUG_TIME;
				break;
				case 6:
					time = 4 + BUG_TIME;
				break;
				case 7:
					time = 2 + BUG_TIME;
				break;
				case 8:
					time = 3 + BUG_TIME;
				break;
				case 9:
					time = 4 + BUG_TIME;
				break;
				case 10:
					time = 3 + BUG_TIME;
				break;
				case 11:
					time = 2 + BUG_TIME;
				break;
				case 12:
					time = 3 + BUG_TIME;
				break;
				case 13:
					time = 3 + BUG_TIME;
				break;
				}
			break;
			//第八关剧情语音时间 中文end

			case 9:

				switch(voiceIndex){
				case 0:
					time = 1 + BUG_TIME;
				break;
				case 1:
					time = 3 + BUG_TIME;
				break;
				case 2:
					time = 2 + BUG_TIME;
				break;
				case 3:
					time = 3 + BUG_TIME;
				break;
				case 4:
					time = 4 + BUG_TIME;
				break;
				case 5:
					time = 3 + BUG_TIME;
				break;
				case 6:
					time = 2 + BUG_TIME;
				break;
				case 7:
					time = 5 + BUG_TIME;
				break;
				case 8:
					time = 3 + BUG_TIME;
				break;
				case 9:
					time = 4 + BUG_TIME;
				break;
				case 10:
					time = 1 + BUG_TIME;
				break;
				case 11:
					time = 3 + BUG_TIME;
				break;
				}

			break;


			case 10:

			//第十关
			switch(voiceIndex){
			case 0:
				time = 6 + BUG_TIME;
			break;
			case 1:
				time = 4 + BUG_TIME;
			break;
			case 2:
				time = 3 + BUG_TIME;
			break;
			case 3:
				time = 5 + BUG_TIME;
			break;
			case 4:
				time = 1 + BUG_TIME;
			break;
			case 5:
				time = 2 + BUG_TIME;
			break;
			case 6:
				time = 4 + BUG_TIME;
			break;
			case 7:
				time = 2 + BUG_TIME;
			break;
			case 8:
				time = 4 + BUG_TIME;
			break;
			case 9:
				time = 2 + BUG_TIME;
			break;
			case 10:
				time = 1 + BUG_TIME;
			break;
			case 11:
				time = 5 + BUG_TIME;
			break;
			case 12:
				time = 1 + BUG_TIME;
			break;
			case 13:
				time = 3 + BUG_TIME;
			break;
			case 14:
				time = 4 + BUG_TIME;
			break;
			case 15:
				time = 3 + BUG_TIME;
			break;
			case 16:
				time = 4 + BUG_TIME;
			break;
			case 17:
				time = 7 + BUG_TIME;
			break;	

			}

			break;
			
			case 11:
			
			//第十一关
			switch(voiceIndex){
			case 0:
				time = 2 + BUG_TIME;
			break;
			case 1:
				time = 8 + BUG_TIME;
			break;
			case 2:
				time = 6 + BUG_TIME;
			break;
			case 3:
				time = 2 + BUG_TIME;
			break;
			case 4:
				time = 2 + BUG_TIME;
			break;
			case 5:
				time = 2 + BUG_TIME;
			break;
			}

			// An unmatched nodeIndex skips every case of this outer switch, so the method goes
			// straight to the return with time still 2.
			break;


		}

		}else{
			// Raised once, before the outer switch, so every entry below reads 1. BUG_TIME is a
			// local that starts at 0 on each call, so the increment never builds up across calls.
			BUG_TIME ++;

			switch(nodeIndex){
	
			    case 0:

				switch(voiceIndex){
				case 0:
					time = 6 + BUG_TIME;
				break;
				case 1:
					time = 4 + BUG_TIME;
				break;
				case 2:
					time = 2 + BUG_TIME;
				break;
				case 3:
					time = 1 + BUG_TIME;
				break;
				case 4:
					time = 2 + BUG_TIME;
				break;
				case 5:
					time = 2 + BUG_TIME;
				break;
				case 6:
					time = 2 + BUG_TIME;
				break;
				case 7:
					time = 2 + BUG_TIME;
				break;
				case 8:
					time = 2 + BUG_TIME;
				break;
				case 9:
					time = 2 + BUG_TIME;
				break;
				case 10:
					time = 2 + BUG_TIME;
				break;
				case 11:
					time = 2 + BUG_TIME;
				break;
				case 12:
					time = 2 + BUG_TIME;
				break;
				case 13:
					time = 2 + BUG_TIME;
				break;
				case 14:
					time = 2 + BUG_TIME;
				break;
				case 15:
					time = 2 + BUG_TIME;
				break;
				case 16:
					time = 2 + BUG_TIME;
				break;
				case 17:
					time = 2 + BUG_TIME;
				break;
				case 18:
					time = 2 + BUG_TIME;
				break;
				case 19:
					time = 2 + BUG_TIME;
				break;
				}
				
			break;
			
			// Scene 1 lists several 1-second entries. After the offset these return 2 seconds, the
			// same value as the unmatched default.
			case 1:
				
				switch(voiceIndex){
				case 0:
					time = 1 + BUG_TIME;
				break;
				case 1:
					time = 1 + BUG_TIME;
				break;
				case 2:
					time = 2 + BUG_TIME;
				break;
				case 3:
					time = 2 + BUG_TIME;
				break;
				case 4:
					time = 2 + BUG_TIME;
				break;
				case 5:
					time = 1 + BUG_TIME;
				break;
				case 6:
					time = 2 + BUG_TIME;
				break;
				case 7:
					time = 2 + BUG_TIME;
				break;
				case 8:
					time = 1 + BUG_TIME;
				break;
				case 9:
					time = 2 + BUG_TIME;
				break;
				case 10:
					time = 2 + BUG_TIME;
				break;
				case 11:
					time = 2 + BUG_TIME;
				break;
				case 12:
					time = 2 + BUG_TIME;
				break;
				case 13:
					time = 1 + BUG_TIME;
				break;
				case 14:
					time = 2 + BUG_TIME;
				break;
				case 15:
					time = 2 + BUG_TIME;
				break;
				case 16:
					time = 1 + BUG_TIME;
				break;
				case 17:
					time = 3 + BUG_TIME;
				break;
				}
				
			break;
			
			
			// Scene 2's first six lines, 0 through 5, all list 1 and so return 2 seconds each.
			case 2:
				
				switch(voiceIndex){
				case 0:
					time = 1 + BUG_TIME;
				break;
				case 1:
					time = 1 + BUG_TIME;
				break;
				case 2:
					time = 1 + BUG_TIME;
				break;
				case 3:
					time = 1 + BUG_TIME;
				break;
				case 4:
					time = 1 + BUG_TIME;
				break;
				case 5:
					time = 1 + BUG_TIME;
				break;
				case 6:
					time = 2 + BUG_TIME;
				break;
				case 7:
					time = 2 + BUG_TIME;
				break;
				case 8:
					time = 2 + BUG_TIME;
				break;
				case 9:
					time = 2 + BUG_TIME;
				break;
				case 10:
					time = 2 + BUG_TIME;
				break;
				case 11:
					time = 1 + BUG_TIME;
				break;
				case 12:
					time = 2 + BUG_TIME;
				break;
				case 13:
					time = 2 + BUG_TIME;
				break;
				case 14:
					time = 2 + BUG_TIME;
				break;
				case 15:
					time = 2 + BUG_TIME;
				break;
				case 16:
					time = 2 + BUG_TIME;
				break;
				}
				
			break;
			
			case 3:

				switch(voiceIndex){
				case 0:
					time = 1 + BUG_TIME;
				break;
				case 1:
					time = 1 + BUG_TIME;
				break;
				case 2:
					time = 1 + BUG_TIME;
				break;
				case 3:
					time = 2 + BUG_TIME;
				break;
				case 4:
					time = 2 + BUG_TIME;
				break;
				case 5:
					time = 2 + BUG_TIME;
				break;
				case 6:
					time = 2 + BUG_TIME;
				break;
				case 7:
					time = 2 + BUG_TIME;
				break;
				case 8:
					time = 2 + BUG_TIME;
				break;
				}

			break;

			case 4:

				switch(voiceIndex){
				case 0:
					time = 2 + BUG_TIME;
				break;
				case 1:
					time = 5 + BUG_TIME;
				break;
				case 2:
					time = 2 + BUG_TIME;
				break;
				case 3:
					time = 2 + BUG_TIME;
				break;
				case 4:
					time = 3 + BUG_TIME;
				break;
				case 5:
					time = 2 + BUG_TIME;
				break;
				case 6:
					time = 2 + BUG_TIME;
				break;
				case 7:
					time = 2 + BUG_TIME;
				break;
				case 8:
					time = 2 + BUG_TIME;
				break;
				case 9:
					time = 2 + BUG_TIME;
				break;
				case 10:
					time = 2 + BUG_TIME;
				break;
				case 11:
					time = 2 + BUG_TIME;
				break;
				}

			break;
			
			case 5:
				
				switch(voiceIndex){
				case 0:
					time = 2 + BUG_TIME;
				break;
				case 1:
					time = 2 + BUG_TIME;
				break;
				case 2:
					time = 2 + BUG_TIME;
				break;
				case 3:
					time = 2 + BUG_TIME;
				break;
				case 4:
					time = 2 + BUG_TIME;
				break;
				case 5:
					time = 2 + BUG_TIME;
				break;
				case 6:
					time = 2 + BUG_TIME;
				break;
				case 7:
					time = 2 + BUG_TIME;
				break;
				case 8:
					time = 2 + BUG_TIME;
				break;
				case 9:
					time = 2 + BUG_TIME;
				break;
				case 10:
					time = 1 + BUG_TIME;
				break;
				case 11:
					time = 2 + BUG_TIME;
				break;
				case 12:
					time = 2 + BUG_TIME;
				break;
				case 13:
					time = 4 + BUG_TIME;
				break;
				}
				
			break;
			
			

			case 6:

				switch(voiceIndex){
				case 0:
					time = 1 + BUG_TIME;
				break;
				case 1:
					time = 1 + BUG_TIME;
				break;
				case 2:
					time = 3 + BUG_TIME;
				break;
				case 3:
					time = 2 + BUG_TIME;
				break;
				case 4:
					time = 1 + BUG_TIME;
				break;
				case 5:
					time = 2 + BUG_TIME;
				break;
				case 6:
					time = 3 + BUG_TIME;
				break;
				case 7:
					time = 3 + BUG_TIME;
				break;
				case 8:
					time = 3 + BUG_TIME;
				break;
				case 9:
					time = 2 + BUG_TIME;
				break;
				case 10:
					time = 2 + BUG_TIME;
				break;
				case 11:
					time = 2 + BUG_TIME;
				break;
				case 12:
					time = 3 + BUG_TIME;
				break;
				case 13:
					time = 3 + BUG_TIME;
				break;
				case 14:
					time = 1 + BUG_TIME;
				break;
				case 15:
					time = 14 + BUG_TIME;
				break;
				case 16:
					time = 3 + BUG_TIME;
				break;
				case 17:
					time = 2 + BUG_TIME;
				break;
				case 18:
					time = 2 + BUG_TIME;
				break;
				case 19:
					time = 1 + BUG_TIME;
				break;
				case 20:
					time = 3 + BUG_TIME;
				break;
				case 21:
					time = 4 + BUG_TIME;
				break;
				case 22:
					time = 2 + BUG_TIME;
				break;
				case 23:
					time = 2 + BUG_TIME;
				break;
				case 24:
					time = 2 + BUG_TIME;
				break;
				}
				
			break;
			
			case 7:
				
				switch(voiceIndex){
				case 0:
					time = 2 + BUG_TIME;
				break;
				case 1:
					time = 2 + BUG_TIME;
				break;
				case 2:
					time = 2 + BUG_TIME;
				break;
				case 3:
					time = 2 + BUG_TIME;
				break;
				case 4:
					time = 1 + BUG_TIME;
				break;
				case 5:
					time = 1 + BUG_TIME;
				break;
				case 6:
					time = 2 + BUG_TIME;
				break;
				case 7:
					time = 2 + BUG_TIME;
				break;
				case 8:
					time = 2 + BUG_TIME;
				break;
				case 9:
					time = 2 + BUG_TIME;
				break;
				case 10:
					time = 2 + BUG_TIME;
				break;
				case 11:
					time = 2 + BUG_TIME;
				break;
				case 12:
					time = 2 + BUG_TIME;
				break;
				case 13:
					time = 2 + BUG_TIME;
				break;
				case 14:
					time = 2 + BUG_TIME;
				break;
				case 15:
					time = 2 + BUG_TIME;
				break;
				case 16:
					time = 2 + BUG_TIME;
				break;
				}
				
			break;
			
			
			
			case 8:
				
				switch(voiceIndex){
				case 0:
					time = 3 + BUG_TIME;
				break;
				case 1:
					time = 3 + BUG_TIME;
				break;
				case 2:
					time = 3 + BUG_TIME;
				break;
				case 3:
					time = 2 + BUG_TIME;
				break;
				case 4:
					time = 4 + BUG_TIME;
				break;
				case 5:
					time = 4 + BUG_TIME;
				break;
				case 6:
					time = 4 + BUG_TIME;
				break;
				case 7:
					time = 2 + BUG_TIME;
				break;
				case 8:
					time = 3 + BUG_TIME;
				break;
				case 9:
					time = 4 + BUG_TIME;
				break;
				case 10:
					time = 3 + BUG_TIME;
				break;
				case 11:
					time = 2 + BUG_TIME;
				break;
				case 12:
					time = 3 + BUG_TIME;
				break;
				case 13:
					time = 3 + BUG_TIME;
				break;
				}
				
			break;
			
			
			
			case 9:
				
				switch(voiceIndex){
				case 0:
					time = 1 + BUG_TIME;
				break;
				case 1:
					time = 3 + BUG_TIME;
				break;
				case 2:
					time = 2 + BUG_TIME;
				break;
				case 3:
					time = 3 + BUG_TIME;
				break;
				case 4:
					time = 4 + BUG_TIME;
				break;
				case 5:
					time = 3 + BUG_TIME;
				break;
				case 6:
					time = 2 + BUG_TIME;
				break;
				case 7:
					time = 5 + BUG_TIME;
				break;
				case 8:
					time = 3 + BUG_TIME;
				break;
				case 9:
					time = 4 + BUG_TIME;
				break;
				case 10:
					time = 1 + BUG_TIME;
				break;
				case 11:
					time = 3 + BUG_TIME;
				break;
				}
				
			break;
			
			case 10: //第十关
			

			switch(voiceIndex){
			case 0:
				time = 6 + BUG_TIME;
			break;
			case 1:
				time = 4 + BUG_TIME;
			break;
			case 2:
				time = 3 + BUG_TIME;
			break;
			case 3:
				time = 5 + BUG_TIME;
			break;
			case 4:
				time = 1 + BUG_TIME;
			break;
			case 5:
				time = 2 + BUG_TIME;
			break;
			case 6:
				time = 4 + BUG_TIME;
			break;
			case 7:
				time = 2 + BUG_TIME;
			break;
			case 8:
				time = 4 + BUG_TIME;
			break;
			case 9:
				time = 2 + BUG_TIME;
			break;
			case 10:
				time = 1 + BUG_TIME;
			break;
			case 11:
				time = 5 + BUG_TIME;
			break;
			case 12:
				time = 1 + BUG_TIME;
			break;
			case 13:
				time = 3 + BUG_TIME;
			break;
			case 14:
				time = 4 + BUG_TIME;
			break;
			case 15:
				time = 3 + BUG_TIME;
			break;
			case 16:
				time = 4 + BUG_TIME;
			break;
			case 17:
				time = 7 + BUG_TIME;
			break;	
		

			}
			
			break;

			// This is the last scene in either table. A nodeIndex of 12 or more matches nothing
			// and returns 2 without the offset.
			case 11: //第十一关

			switch(voiceIndex){
			case 0:
				time = 3 + BUG_TIME;
			break;
			case 1:
				time = 2 + BUG_TIME;
			break;
			case 2:
				time = 2 + BUG_TIME;
			break;
			case 3:
				time = 2 + BUG_TIME;
			break;
			case 4:
				time = 2 + BUG_TIME;
			break;
			case 5:
				time = 2 + BUG_TIME;
			break;
			}
			
			break;
			}
		}

		// Every path reaches this return. After a matched entry, the value is that entry plus
		// BUG_TIME; otherwise it is the 2-second default set at the top of the method.
		return time;
	}
}

/// <summary>
/// Length in seconds of each voiced story line, by scene and line number, from one table per language.
/// </summary>
public class VoiceManager {
	/// <summary>
	/// A scene or line that no table entry matches gives 2 seconds.
	/// </summary>
	public static float GetVoiceTime(int nodeIndex,int voiceIndex){
		float time = 2f;
		// Every entry of the English table gets one second more.
		int  extraTime = 0;
		if(Util.isChinese())
		{
			switch(nodeIndex){

			    case 0:
			
				switch(voiceIndex){
				case 0:
					time = 3 + extraTime;
				break;
				case 1:
					time = 5 + extraTime;
				break;
				case 2:
					time = 3 + extraTime;
				break;
				case 3:
					time = 2 + extraTime;
				break;
				case 4:
					time = 2 + extraTime;
				break;
				case 5:
					time = 2 + extraTime;
				break;
				case 6:
					time = 4 + extraTime;
				break;
				case 7:
					time = 3 + extraTime;
				break;
				case 8:
					time = 2 + extraTime;
				break;
				case 9:
					time = 4 + extraTime;
				break;
				case 10:
					time = 3 + extraTime;
				break;
				case 11:
					time = 2 + extraTime;
				break;
				case 12:
					time = 2 + extraTime;
				break;
				case 13:
					time = 2 + extraTime;
				break;
				case 14:
					time = 3 + extraTime;
				break;
				case 15:
					time = 2 + extraTime;
				break;
				case 16:
					time = 2 + extraTime;
				break;
				case 17:
					time = 2 + extraTime;
				break;
				case 18:
					time = 2 + extraTime;
				break;
				case 19:
					time = 2 + extraTime;
				break;
				}


			break;
			
			case 1:
				
				switch(voiceIndex){
				case 0:
					time = 2 + extraTime;
				break;
				case 1:
					time = 2 + extraTime;
				break;
				case 2:
					time = 2 + extraTime;
				break;
				case 3:
					time = 3 + extraTime;
				break;
				case 4:
					time = 3 + extraTime;
				break;
				case 5:
					time = 2 + extraTime;
				break;
				case 6:
					time = 2 + extraTime;
				break;
				case 7:
					time = 3 + extraTime;
				break;
				case 8:
					time = 2 + extraTime;
				break;
				case 9:
					time = 3 + extraTime;
				break;
				case 10:
					time = 4 + extraTime;
				break;
				case 11:
					time = 2 + extraTime;
				break;
				case 12:
					time = 4 + extraTime;
				break;
				case 13:
					time = 4 + extraTime;
				break;
				case 14:
					time = 2 + extraTime;
				break;
				case 15:
					time = 2 + extraTime;
				break;
				case 16:
					time = 2 + extraTime;
				break;
				case 17:
					time = 3 + extraTime;
				break;
				}

			break;
			
			
			case 2:

				switch(voiceIndex){
				case 0:
					time = 2 + extraTime;
				break;
				case 1:
					time = 2 + extraTime;
				break;
				case 2:
					time = 2 + extraTime;
				break;
				case 3:
					time = 2 + extraTime;
				break;
				case 4:
					time = 2 + extraTime;
				break;
				case 5:
					time = 2 + extraTime;
				break;
				case 6:
					time = 2 + extraTime;
				break;
				case 7:
					time = 2 + extraTime;
				break;
				case 8:
					time = 4 + extraTime;
				break;
				case 9:
					time = 3 + extraTime;
				break;
				case 10:
					time = 2 + extraTime;
				break;
				case 11:
					time = 2 + extraTime;
				break;
				case 12:
					time = 3 + extraTime;
				break;
				case 13:
					time = 4 + extraTime;
				break;
				case 14:
					time = 1 + extraTime;
				break;
				case 15:
					time = 5 + extraTime;
				break;
				case 16:
					time = 2 + extraTime;
				break;
				}

			break;
			
			case 3:
				
				switch(voiceIndex){
				case 0:
					time = 2 + extraTime;
				break;
				case 1:
					time = 2 + extraTime;
				break;
				case 2:
					time = 2 + extraTime;
				break;
				case 3:
					time = 2 + extraTime;
				break;
				case 4:
					time = 2 + extraTime;
				break;
				case 5:
					time = 3 + extraTime;
				break;
				case 6:
					time = 3 + extraTime;
				break;
				case 7:
					time = 2 + extraTime;
				break;
				case 8:
					time = 3 + extraTime;
				break;
				}

			break;
			

			case 4:

				switch(voiceIndex){
				case 0:
					time = 3 + extraTime;
				break;
				case 1:
					time = 5 + extraTime;
				break;
				case 2:
					time = 4 + extraTime;
				break;
				case 3:
					time = 3 + extraTime;
				break;
				case 4:
					time = 2 + extraTime;
				break;
				case 5:
					time = 4 + extraTime;
				break;
				case 6:
					time = 3 + extraTime;
				break;
				case 7:
					time = 2 + extraTime;
				break;
				case 8:
					time = 2 + extraTime;
				break;
				case 9:
					time = 3 + extraTime;
				break;
				case 10:
					time = 4 + extraTime;
				break;
				case 11:
					time = 3 + extraTime;
				break;
				}

			break;

			case 5:

				switch(voiceIndex){
				case 0:
					time = 3 + extraTime;
				break;
				case 1:
					time = 2 + extraTime;
				break;
				case 2:
					time = 2 + extraTime;
				break;
				case 3:
					time = 2 + extraTime;
				break;
				case 4:
					time = 2 + extraTime;
				break;
				case 5:
					time = 3 + extraTime;
				break;
				case 6:
					time = 3 + extraTime;
				break;
				case 7:
					time = 2 + extraTime;
				break;
				case 8:
					time = 2 + extraTime;
				break;
				case 9:
					time = 2 + extraTime;
				break;
				case 10:
					time = 2 + extraTime;
				break;
				case 11:
					time = 2 + extraTime;
				break;
				case 12:
					time = 2 + extraTime;
				break;
				case 13:
					time = 4 + extraTime;
				break;
				}

			break;

			case 6:

				switch(voiceIndex){
				case 0:
					time = 2 + extraTime;
				break;
				case 1:
					time = 4 + extraTime;
				break;
				case 2:
					time = 2 + extraTime;
				break;
				case 3:
					time = 4 + extraTime;
				break;
				case 4:
					time = 2 + extraTime;
				break;
				case 5:
					time = 2 + extraTime;
				break;
				case 6:
					time = 3 + extraTime;
				break;
				case 7:
					time = 3 + extraTime;
				break;
				case 8:
					time = 3 + extraTime;
				break;
				case 9:
					time = 2 + extraTime;
				break;
				case 10:
					time = 2 + extraTime;
				break;
				case 11:
					time = 4 + extraTime;
				break;
				case 12:
					time = 2 + extraTime;
				break;
				case 13:
					time = 4 + extraTime;
				break;
				case 14:
					time = 3 + extraTime;
				break;
				case 15:
					time = 10 + extraTime;
				break;
				case 16:
					time = 3 + extraTime;
				break;
				case 17:
					time = 2 + extraTime;
				break;
				case 18:
					time = 3 + extraTime;
				break;
				case 19:
					time = 3 + extraTime;
				break;
				case 20:
					time = 3 + extraTime;
				break;
				case 21:
					time = 4 + extraTime;
				break;
				case 22:
					time = 2 + extraTime;
				break;
				case 23:
					time = 2 + extraTime;
				break;
				case 24:
					time = 2 + extraTime;
				break;
				}

			break;

			case 7:

				switch(voiceIndex){
				case 0:
					time = 3 + extraTime;
				break;
				case 1:
					time = 2 + extraTime;
				break;
				case 2:
					time = 1 + extraTime;
				break;
				case 3:
					time = 2 + extraTime;
				break;
				case 4:
					time = 2 + extraTime;
				break;
				case 5:
					time = 2 + extraTime;
				break;
				case 6:
					time = 2 + extraTime;
				break;
				case 7:
					time = 2 + extraTime;
				break;
				case 8:
					time = 2 + extraTime;
				break;
				case 9:
					time = 2 + extraTime;
				break;
				case 10:
					time = 2 + extraTime;
				break;
				case 11:
					time = 2 + extraTime;
				break;
				case 12:
					time = 2 + extraTime;
				break;
				case 13:
					time = 2 + extraTime;
				break;
				case 14:
					time = 2 + extraTime;
				break;
				case 15:
					time = 4 + extraTime;
				break;
				case 16:
					time = 2 + extraTime;
				break;
				}

			break;

			case 8:
				//第八关剧情语音时间 中文

				switch(voiceIndex){
				case 0:
					time = 3 + extraTime;
				break;
				case 1:
					time = 3 + extraTime;
				break;
				case 2:
					time = 3 + extraTime;
				break;
				case 3:
					time = 2 + extraTime;
				break;
				case 4:
					time = 4 + extraTime;
				break;
				case 5:
					time = 4 + extraTime;
				break;
				case 6:
					time = 4 + extraTime;
				break;
				case 7:
					time = 2 + extraTime;
				break;
				case 8:
					time = 3 + extraTime;
				break;
				case 9:
					time = 4 + extraTime;
				break;
				case 10:
					time = 3 + extraTime;
				break;
				case 11:
					time = 2 + extraTime;
				break;
				case 12:
					time = 3 + extraTime;
				break;
				case 13:
					time = 3 + extraTime;
				break;
				}
			break;
			//第八关剧情语音时间 中文end

			case 9:

				switch(voiceIndex){
				case 0:
					time = 1 + extraTime;
				break;
				case 1:
					time = 3 + extraTime;
				break;
				case 2:
					time = 2 + extraTime;
				break;
				case 3:
					time = 3 + extraTime;
				break;
				case 4:
					time = 4 + extraTime;
				break;
				case 5:
					time = 3 + extraTime;
				break;
				case 6:
					time = 2 + extraTime;
				break;
				case 7:
					time = 5 + extraTime;
				break;
				case 8:
					time = 3 + extraTime;
				break;
				case 9:
					time = 4 + extraTime;
				break;
				case 10:
					time = 1 + extraTime;
				break;
				case 11:
					time = 3 + extraTime;
				break;
				}

			break;


			case 10:

			//第十关
			switch(voiceIndex){
			case 0:
				time = 6 + extraTime;
			break;
			case 1:
				time = 4 + extraTime;
			break;
			case 2:
				time = 3 + extraTime;
			break;
			case 3:
				time = 5 + extraTime;
			break;
			case 4:
				time = 1 + extraTime;
			break;
			case 5:
				time = 2 + extraTime;
			break;
			case 6:
				time = 4 + extraTime;
			break;
			case 7:
				time = 2 + extraTime;
			break;
			case 8:
				time = 4 + extraTime;
			break;
			case 9:
				time = 2 + extraTime;
			break;
			case 10:
				time = 1 + extraTime;
			break;
			case 11:
				time = 5 + extraTime;
			break;
			case 12:
				time = 1 + extraTime;
			break;
			case 13:
				time = 3 + extraTime;
			break;
			case 14:
				time = 4 + extraTime;
			break;
			case 15:
				time = 3 + extraTime;
			break;
			case 16:
				time = 4 + extraTime;
			break;
			case 17:
				time = 7 + extraTime;
			break;	

			}

			break;
			
			case 11:
			
			//第十一关
			switch(voiceIndex){
			case 0:
				time = 2 + extraTime;
			break;
			case 1:
				time = 8 + extraTime;
			break;
			case 2:
				time = 6 + extraTime;
			break;
			case 3:
				time = 2 + extraTime;
			break;
			case 4:
				time = 2 + extraTime;
			break;
			case 5:
				time = 2 + extraTime;
			break;
			}

			break;


		}

		}else{
			extraTime ++;

			switch(nodeIndex){
	
			    case 0:

				switch(voiceIndex){
				case 0:
					time = 6 + extraTime;
				break;
				case 1:
					time = 4 + extraTime;
				break;
				case 2:
					time = 2 + extraTime;
				break;
				case 3:
					time = 1 + extraTime;
				break;
				case 4:
					time = 2 + extraTime;
				break;
				case 5:
					time = 2 + extraTime;
				break;
				case 6:
					time = 2 + extraTime;
				break;
				case 7:
					time = 2 + extraTime;
				break;
				case 8:
					time = 2 + extraTime;
				break;
				case 9:
					time = 2 + extraTime;
				break;
				case 10:
					time = 2 + extraTime;
				break;
				case 11:
					time = 2 + extraTime;
				break;
				case 12:
					time = 2 + extraTime;
				break;
				case 13:
					time = 2 + extraTime;
				break;
				case 14:
					time = 2 + extraTime;
				break;
				case 15:
					time = 2 + extraTime;
				break;
				case 16:
					time = 2 + extraTime;
				break;
				case 17:
					time = 2 + extraTime;
				break;
				case 18:
					time = 2 + extraTime;
				break;
				case 19:
					time = 2 + extraTime;
				break;
				}
				
			break;
			
			case 1:
				
				switch(voiceIndex){
				case 0:
					time = 1 + extraTime;
				break;
				case 1:
					time = 1 + extraTime;
				break;
				case 2:
					time = 2 + extraTime;
				break;
				case 3:
					time = 2 + extraTime;
				break;
				case 4:
					time = 2 + extraTime;
				break;
				case 5:
					time = 1 + extraTime;
				break;
				case 6:
					time = 2 + extraTime;
				break;
				case 7:
					time = 2 + extraTime;
				break;
				case 8:
					time = 1 + extraTime;
				break;
				case 9:
					time = 2 + extraTime;
				break;
				case 10:
					time = 2 + extraTime;
				break;
				case 11:
					time = 2 + extraTime;
				break;
				case 12:
					time = 2 + extraTime;
				break;
				case 13:
					time = 1 + extraTime;
				break;
				case 14:
					time = 2 + extraTime;
				break;
				case 15:
					time = 2 + extraTime;
				break;
				case 16:
					time = 1 + extraTime;
				break;
				case 17:
					time = 3 + extraTime;
				break;
				}
				
			break;
			
			
			case 2:
				
				switch(voiceIndex){
				case 0:
					time = 1 + extraTime;
				break;
				case 1:
					time = 1 + extraTime;
				break;
				case 2:
					time = 1 + extraTime;
				break;
				case 3:
					time = 1 + extraTime;
				break;
				case 4:
					time = 1 + extraTime;
				break;
				case 5:
					time = 1 + extraTime;
				break;
				case 6:
					time = 2 + extraTime;
				break;
				case 7:
					time = 2 + extraTime;
				break;
				case 8:
					time = 2 + extraTime;
				break;
				case 9:
					time = 2 + extraTime;
				break;
				case 10:
					time = 2 + extraTime;
				break;
				case 11:
					time = 1 + extraTime;
				break;
				case 12:
					time = 2 + extraTime;
				break;
				case 13:
					time = 2 + extraTime;
				break;
				case 14:
					time = 2 + extraTime;
				break;
				case 15:
					time = 2 + extraTime;
				break;
				case 16:
					time = 2 + extraTime;
				break;
				}
				
			break;
			
			case 3:

				switch(voiceIndex){
				case 0:
					time = 1 + extraTime;
				break;
				case 1:
					time = 1 + extraTime;
				break;
				case 2:
					time = 1 + extraTime;
				break;
				case 3:
					time = 2 + extraTime;
				break;
				case 4:
					time = 2 + extraTime;
				break;
				case 5:
					time = 2 + extraTime;
				break;
				case 6:
					time = 2 + extraTime;
				break;
				case 7:
					time = 2 + extraTime;
				break;
				case 8:
					time = 2 + extraTime;
				break;
				}

			break;

			case 4:

				switch(voiceIndex){
				case 0:
					time = 2 + extraTime;
				break;
				case 1:
					time = 5 + extraTime;
				break;
				case 2:
					time = 2 + extraTime;
				break;
				case 3:
					time = 2 + extraTime;
				break;
				case 4:
					time = 3 + extraTime;
				break;
				case 5:
					time = 2 + extraTime;
				break;
				case 6:
					time = 2 + extraTime;
				break;
				case 7:
					time = 2 + extraTime;
				break;
				case 8:
					time = 2 + extraTime;
				break;
				case 9:
					time = 2 + extraTime;
				break;
				case 10:
					time = 2 + extraTime;
				break;
				case 11:
					time = 2 + extraTime;
				break;
				}

			break;
			
			case 5:
				
				switch(voiceIndex){
				case 0:
					time = 2 + extraTime;
				break;
				case 1:
					time = 2 + extraTime;
				break;
				case 2:
					time = 2 + extraTime;
				break;
				case 3:
					time = 2 + extraTime;
				break;
				case 4:
					time = 2 + extraTime;
				break;
				case 5:
					time = 2 + extraTime;
				break;
				case 6:
					time = 2 + extraTime;
				break;
				case 7:
					time = 2 + extraTime;
				break;
				case 8:
					time = 2 + extraTime;
				break;
				case 9:
					time = 2 + extraTime;
				break;
				case 10:
					time = 1 + extraTime;
				break;
				case 11:
					time = 2 + extraTime;
				break;
				case 12:
					time = 2 + extraTime;
				break;
				case 13:
					time = 4 + extraTime;
				break;
				}
				
			break;
			
			

			case 6:

				switch(voiceIndex){
				case 0:
					time = 1 + extraTime;
				break;
				case 1:
					time = 1 + extraTime;
				break;
				case 2:
					time = 3 + extraTime;
				break;
				case 3:
					time = 2 + extraTime;
				break;
				case 4:
					time = 1 + extraTime;
				break;
				case 5:
					time = 2 + extraTime;
				break;
				case 6:
					time = 3 + extraTime;
				break;
				case 7:
					time = 3 + extraTime;
				break;
				case 8:
					time = 3 + extraTime;
				break;
				case 9:
					time = 2 + extraTime;
				break;
				case 10:
					time = 2 + extraTime;
				break;
				case 11:
					time = 2 + extraTime;
				break;
				case 12:
					time = 3 + extraTime;
				break;
				case 13:
					time = 3 + extraTime;
				break;
				case 14:
					time = 1 + extraTime;
				break;
				case 15:
					time = 14 + extraTime;
				break;
				case 16:
					time = 3 + extraTime;
				break;
				case 17:
					time = 2 + extraTime;
				break;
				case 18:
					time = 2 + extraTime;
				break;
				case 19:
					time = 1 + extraTime;
				break;
				case 20:
					time = 3 + extraTime;
				break;
				case 21:
					time = 4 + extraTime;
				break;
				case 22:
					time = 2 + extraTime;
				break;
				case 23:
					time = 2 + extraTime;
				break;
				case 24:
					time = 2 + extraTime;
				break;
				}
				
			break;
			
			case 7:
				
				switch(voiceIndex){
				case 0:
					time = 2 + extraTime;
				break;
				case 1:
					time = 2 + extraTime;
				break;
				case 2:
					time = 2 + extraTime;
				break;
				case 3:
					time = 2 + extraTime;
				break;
				case 4:
					time = 1 + extraTime;
				break;
				case 5:
					time = 1 + extraTime;
				break;
				case 6:
					time = 2 + extraTime;
				break;
				case 7:
					time = 2 + extraTime;
				break;
				case 8:
					time = 2 + extraTime;
				break;
				case 9:
					time = 2 + extraTime;
				break;
				case 10:
					time = 2 + extraTime;
				break;
				case 11:
					time = 2 + extraTime;
				break;
				case 12:
					time = 2 + extraTime;
				break;
				case 13:
					time = 2 + extraTime;
				break;
				case 14:
					time = 2 + extraTime;
				break;
				case 15:
					time = 2 + extraTime;
				break;
				case 16:
					time = 2 + extraTime;
				break;
				}
				
			break;
			
			
			
			case 8:
				
				switch(voiceIndex){
				case 0:
					time = 3 + extraTime;
				break;
				case 1:
					time = 3 + extraTime;
				break;
				case 2:
					time = 3 + extraTime;
				break;
				case 3:
					time = 2 + extraTime;
				break;
				case 4:
					time = 4 + extraTime;
				break;
				case 5:
					time = 4 + extraTime;
				break;
				case 6:
					time = 4 + extraTime;
				break;
				case 7:
					time = 2 + extraTime;
				break;
				case 8:
					time = 3 + extraTime;
				break;
				case 9:
					time = 4 + extraTime;
				break;
				case 10:
					time = 3 + extraTime;
				break;
				case 11:
					time = 2 + extraTime;
				break;
				case 12:
					time = 3 + extraTime;
				break;
				case 13:
					time = 3 + extraTime;
				break;
				}
				
			break;
			
			
			
			case 9:
				
				switch(voiceIndex){
				case 0:
					time = 1 + extraTime;
				break;
				case 1:
					time = 3 + extraTime;
				break;
				case 2:
					time = 2 + extraTime;
				break;
				case 3:
					time = 3 + extraTime;
				break;
				case 4:
					time = 4 + extraTime;
				break;
				case 5:
					time = 3 + extraTime;
				break;
				case 6:
					time = 2 + extraTime;
				break;
				case 7:
					time = 5 + extraTime;
				break;
				case 8:
					time = 3 + extraTime;
				break;
				case 9:
					time = 4 + extraTime;
				break;
				case 10:
					time = 1 + extraTime;
				break;
				case 11:
					time = 3 + extraTime;
				break;
				}
				
			break;
			
			case 10: //第十关
			

			switch(voiceIndex){
			case 0:
				time = 6 + extraTime;
			break;
			case 1:
				time = 4 + extraTime;
			break;
			case 2:
				time = 3 + extraTime;
			break;
			case 3:
				time = 5 + extraTime;
			break;
			case 4:
				time = 1 + extraTime;
			break;
			case 5:
				time = 2 + extraTime;
			break;
			case 6:
				time = 4 + extraTime;
			break;
			case 7:
				time = 2 + extraTime;
			break;
			case 8:
				time = 4 + extraTime;
			break;
			case 9:
				time = 2 + extraTime;
			break;
			case 10:
				time = 1 + extraTime;
			break;
			case 11:
				time = 5 + extraTime;
			break;
			case 12:
				time = 1 + extraTime;
			break;
			case 13:
				time = 3 + extraTime;
			break;
			case 14:
				time = 4 + extraTime;
			break;
			case 15:
				time = 3 + extraTime;
			break;
			case 16:
				time = 4 + extraTime;
			break;
			case 17:
				time = 7 + extraTime;
			break;	
		

			}
			
			break;

			case 11: //第十一关

			switch(voiceIndex){
			case 0:
				time = 3 + extraTime;
			break;
			case 1:
				time = 2 + extraTime;
			break;
			case 2:
				time = 2 + extraTime;
			break;
			case 3:
				time = 2 + extraTime;
			break;
			case 4:
				time = 2 + extraTime;
			break;
			case 5:
				time = 2 + extraTime;
			break;
			}
			
			break;
			}
		}

		return time;
	}
}

/*
 * Forwards robot commands from Unity to the Android activity and holds the sensor and connection
 * state that comes back. Each static sender returns at once when ConfigScript.isEditor is true;
 * otherwise it gets UnityPlayer.currentActivity through JNI and calls a named Java method with
 * string arguments, several of them comma-joined. Move turns an x/y pair into two wheel speeds,
 * damped against the previous y and scaled by the value last passed to SetSpeed. The instance
 * methods that take one string parse incoming values into the public static fields, which other
 * code reads as shared state.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class BlueToothController : MonoBehaviour
{
    /// <summary>
    /// Barrier flags written together by SetDistance. After any successful call exactly one of
    /// nearBarrier, farBarrier and noBarrier is true; all three stay false until the first call.
    /// </summary>
    public static bool nearBarrier = false;
    public static bool farBarrier = false;
    public static bool clickedButton = false;
    public static bool isConnected = false;
    /// <summary>
    /// mDistance holds the last value parsed by SetDistance. mSpeed holds the speed last stored by
    /// SetSpeed, which Move uses as its scale numerator.
    /// </summary>
    public static int mDistance = 0;
    public static int mSpeed = 0;
    /// <summary>
    /// Cached copy of the last avoid setting sent to the device. GetAvoid returns this value and
    /// does not ask the device.
    /// </summary>
    static bool isAvoid = false;
    /// <summary>
    /// Four light readings written together by SetLight, in the order they appear in its
    /// comma-separated input.
    /// </summary>
    public static int light1 = 0;
    public static int light2 = 0;
    public static int light3 = 0;
    public static int light4 = 0;
    public static bool noBarrier = false;
    /// <summary>
    /// The y value used by the previous Move call. It is stored after averaging, so a large jump is
    /// damped against a value that was already damped.
    /// </summary>
    private static int mLastYSpeed = 0;

    void Update()
    {
        
    }

    /// <summary>
    /// Sends startBLE. isConnected is not touched here; it changes only when SetConnection is
    /// called.
    /// </summary>
    public static void GotoConnect() {
		if (ConfigScript.isEditor) {
			
			return;
		}
        // JNI pattern shared by every sender. The using blocks release the Java class and activity
        // references after each call, and the first Call argument must match a method name on the
        // activity.
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("startBLE", "startBLE");
            }
        }
    }

    public static void Move(int x, int y)
    {
		if (ConfigScript.isEditor) {
			
			return;
		}
		// A y change of more than 50 from the last call is averaged with it using integer
		// division. For example, a last value of 0 and a y of 101 give a y of 50.
		if (Mathf.Abs(mLastYSpeed - y) > 50) {
			y = (mLastYSpeed + y) / 2;
		}
		mLastYSpeed = y;
		// y is negated, and x is added to the left side and taken from the right, so x steers by
		// making the two sides differ.
		float leftSpeed = -y;
		float rightSpeed = -y;
		leftSpeed += x;
		rightSpeed -= x;

		// When the sides differ by less than 180, a quarter of the gap is moved from each side,
		// which halves it. Example with last y 0, x 20 and y 100: y becomes 50, left is -30 and
		// right is -70, the gap is 40 and err is 10, so left becomes -40 and right becomes -60.
		if (Mathf.Abs(leftSpeed - rightSpeed) < 180) {
			//平滑过渡
			float err = (leftSpeed - rightSpeed) / 4;
			leftSpeed -= err;
			rightSpeed += err;
		}

		// Float division gives mSpeed's share of ConfigScript.MaxSpeed. In this class mSpeed
		// changes only in SetSpeed, so before any SetSpeed the scale is 0 and every wheel value
		// sent is 0.
		float scale = mSpeed * 1f / ConfigScript.MaxSpeed;
        
		if (ConfigScript.isEditor == false)
		{
            using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                     // Left is negated again before sending. The invariant culture keeps the
                     // decimal point a dot, so the comma stays the only separator. With a scale of
                     // 0.5 the example above sends 20,-30.
                     currentActivity.Call("move", (-leftSpeed * scale).ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + (rightSpeed * scale).ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
		}
    }

	/// <summary>
	/// Sends x and y unchanged as integers, without the damping, mixing and speed scaling that Move
	/// applies. It logs even in the editor.
	/// </summary>
	public static void MoveWithoutSpeed(int x, int y)
	{
		Debug.Log("MoveBySpeed"+x+"|"+y);
		if (ConfigScript.isEditor) {
			return;
		}
		if (ConfigScript.isEditor == false)
		{
            using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivity.Call("move", x + "," + y);
                }
            }
		}
	}

	/// <summary>
	/// Sends index and voiceIndex as one comma-joined string. The closing log runs only on the
	/// device, because the editor case returns first.
	/// </summary>
	public static void Voice(int index, int voiceIndex)
    {
		if (ConfigScript.isEditor) {
			return;
		}
		if (ConfigScript.isEditor == false)
		{
            using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivity.Call("setVoice", index + "," + voiceIndex);
                }
            }
		}
        Debug.Log("Voice index"+index + "|voiceIndex"+voiceIndex);
    }

	public static void Music(int index, int beat)
    {
        Debug.Log("Music"+index);
		if (ConfigScript.isEditor) {
			return;
		}
		if (ConfigScript.isEditor == false)
		{
            using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivity.Call("setMusic", index + "," +beat);
                }
            }
		}
    }

	public static void Led(int index, LedData ledData)
    {
        Debug.Log("Led: " + index);
		if (ConfigScript.isEditor) {
			return;
		}
		// Only index 11 sends the LedData's led value through setLed. Any other index is passed to
		// ChangeFace, and ledData is ignored.
		if (index != 11)
 		{
			ChangeFace(index);
			return;
		}
		if (ConfigScript.isEditor == false)
		{
            using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivity.Call("setLed", "" + ledData.led);
                }
            }
		}
    }
		
	public static void Stop()
    {
		if (ConfigScript.isEditor) {
			return;
		}
        Debug.Log("Stop");
		if (ConfigScript.isEditor == false)
		{
            using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivity.Call("stopMove", "stopMove");
                }
            }
		}
    }

	/// <summary>
	/// Maps the caller's mode to the string that is sent: 1 and 2 are swapped, while 0, 3 and 4
	/// pass through unchanged.
	/// </summary>
	public static void SetMode(int mode)
	{
		if (ConfigScript.isEditor) {
			return;
		}
        Debug.Log("SetMode"+mode);
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
    		using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
    			string m = "";
                switch (mode)
                {
                    case 0:
                        m = "0";
                        break;
                    case 1:
                        m = "2";
                        break;
                    case 2:
                        m = "1";
                        break;
                    case 3:
                        m = "3";
                        break;
                    case 4:
                        m = "4";
                        break;
                    default:
                        break;
                }
    			currentActivity.Call("setMode", "" + m);
    		}
        }
	}

	public static void CallNormal()
	{
		if (ConfigScript.isEditor) {
			
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("CallNormal", "CallNormal");
            }
        }
	}

    public static void fire()
    {
		if (ConfigScript.isEditor) {
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("fire", "Fire");
            }
        }
	}

    /// <summary>
    /// The editor case returns before mSpeed is stored, so in the editor this method never changes
    /// Move's scale.
    /// </summary>
    public static void SetSpeed(int value)
    {
		if (ConfigScript.isEditor) {
			return;
		}
        mSpeed = value;
		if (ConfigScript.isEditor == false)
		{
            using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivity.Call("setSpeed", "" + value);
                }
            }
		}
    }

    /// <summary>
    /// Parses the distance and sets exactly one barrier flag: below 20 is near, 20 to 89 is far,
    /// and 90 or above is none, so 45 sets farBarrier. There is no editor check here, and int.Parse
    /// throws on text that is not an integer, which leaves all flags as they were.
    /// </summary>
    public void SetDistance(string distance)
    {
        mDistance = int.Parse(distance);

        if (mDistance < 20)
        {
            BlueToothController.noBarrier = false;
            BlueToothController.farBarrier = false;
            BlueToothController.nearBarrier = true;
        }
        else if (mDistance < 90)
        {
            BlueToothController.noBarrier = false;
            BlueToothController.nearBarrier = false;
            BlueToothController.farBarrier = true;
        }
        else
        {
            BlueToothController.nearBarrier = false;
            BlueToothController.farBarrier = false;
            BlueToothController.noBarrier = true;
        }
    }

	/// <summary>
	/// Stores the flag only on the device, then sends it as "1" or "0". In the editor isAvoid keeps
	/// its old value.
	/// </summary>
	public static void SetAvoid(bool avoid)
	{
		if (ConfigScript.isEditor) {
			return;
		}
        Debug.Log("avoid"+avoid);
        isAvoid = avoid;
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                if (avoid)
                {
                    currentActivity.Call("setAvoid", "1");
                }
                else
                {
                    currentActivity.Call("setAvoid", "0");
                }
            }
        }
	}

    public static bool GetAvoid()
    {
        return isAvoid;
    }

	/// <summary>
	/// Logs before the editor check, then sends the index as text to changeFace. Led also routes
	/// here for every index except 11.
	/// </summary>
	public static void ChangeFace(int index)
	{
        Debug.Log("ChangeFace"+index);
		if (ConfigScript.isEditor) {
			return;
		}
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("changeFace", "" + index);
            }
        }
	}

    public static void SetSound(int index)
    {
        Debug.Log("SetSound"+index);
        if (ConfigScript.isEditor)
        {
            return;
        }
        using (AndroidJavaClass javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("setSound", "" + index);
            }
        }
    }

    /// <summary>
    /// Any value other than exactly "0" counts as connected. The editor returns without changing
    /// isConnected.
    /// </summary>
    public void SetConnection(string value)
    {
		if (ConfigScript.isEditor) {
			
			return;
		}
        if (value.Equals("0"))
        {
            isConnected = false;
        }
        else
        {
            isConnected = true;
        }
    }

    /// <summary>
    /// Expects at least four comma-separated integers, and any extra parts are ignored. Each part
    /// is parsed and stored in turn, so a bad or missing part throws after the earlier lights have
    /// already been updated.
    /// </summary>
    public void SetLight(string value)
    {
		if (ConfigScript.isEditor) {
			return;
		}
        string[] list = value.Split(',');
        light1 = int.Parse(list[0]);
        light2 = int.Parse(list[1]);
        light3 = int.Parse(list[2]);
        light4 = int.Parse(list[3]);
    }

    /// <summary>
    /// Follows the same rule as SetConnection: only "0" clears clickedButton, and anything else
    /// sets it.
    /// </summary>
    public void SetClickButton(string value)
    {
		if (ConfigScript.isEditor) {
			return;
		}
        if (value.Equals("0"))
        {
            clickedButton = false;
        }
        else
        {
            clickedButton = true;
        }
    }
}

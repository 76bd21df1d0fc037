/*
 * Holds process-wide static settings and string keys: tuning numbers for speed and avoidance, and
 * the names under which user, level, progress, tutorial, door, reward and per-level error data are
 * stored and looked up.
 */
using UnityEngine;

public class ConfigScript
{
    public static bool isEditor;
    public static bool isBack;

    public static int DefaultSpeed = 75;
    public static int MaxSpeed = 100;
    public static int avoidDistance = 30;
    /// <summary>
    /// The cloud server's host (and port), from which CloudController builds its URL.
    /// </summary>
    public static string cloudServer = "203.0.113.10";

    public static string CurrentUser = "current_user";
    public static string CurrentLevel = "CurrentLevel";
    public static string TaskProgress = "TaskProgress";
    public static string MusicProgress = "MusicProgress";
    //一二号门是否解锁
    public static string Door1Open = "Door1Open";
    public static string Door2Open = "Door2Open";

    /// <summary>
    /// Tutorial keys: one for the general guide, then one per story stage, with four entries each
    /// for stages 1 and 2 and three each for stages 3 and 4.
    /// </summary>
    public static string Guide = "guide";
    public static string Story1_1Guide = "Story1_1Guide";
    public static string Story1_2Guide = "Story1_2Guide";
    public static string Story1_3Guide = "Story1_3Guide";
    public static string Story1_4Guide = "Story1_4Guide";
    public static string Story2_1Guide = "Story2_1Guide";
    public static string Story2_2Guide = "Story2_2Guide";
    public static string Story2_3Guide = "Story2_3Guide";
    public static string Story2_4Guide = "Story2_4Guide";
    public static string Story3_1Guide = "Story3_1Guide";
    public static string Story3_2Guide = "Story3_2Guide";
    public static string Story3_3Guide = "Story3_3Guide";
    public static string Story4_1Guide = "Story4_1Guide";
    public static string Story4_2Guide = "Story4_2Guide";
    public static string Story4_3Guide = "Story4_3Guide";

    /// <summary>
    /// The values do not follow the field names. The six non-story entries take Level1 to Level6,
    /// and the story entries continue from Level7 to Level20 in order, so changing a value changes
    /// which stored entry is read.
    /// </summary>
    public static string Led1Hand = "Level1";
    public static string Led2Hand = "Level2";
    public static string Motor1Hand = "Level3";
    public static string Motor2Hand = "Level4";
    public static string Distance1Hand = "Level5";
    public static string Distance2Hand = "Level6";
    public static string Story1_1Hand = "Level7";
    public static string Story1_2Hand = "Level8";
    public static string Story1_3Hand = "Level9";
    public static string Story1_4Hand = "Level10";
    public static string Story2_1Hand = "Level11";
    public static string Story2_2Hand = "Level12";
    public static string Story2_3Hand = "Level13";
    public static string Story2_4Hand = "Level14";
    public static string Story3_1Hand = "Level15";
    public static string Story3_2Hand = "Level16";
    public static string Story3_3Hand = "Level17";
    public static string Story4_1Hand = "Level18";
    public static string Story4_2Hand = "Level19";
    public static string Story4_3Hand = "Level20";

    public static string BQ = "bq";
    public static string AddBQ = "addbq";
    public static string EXP = "exp";

    /// <summary>
    /// There is one error key per level, numbered 1 to 20, the same range as the LevelN keys above.
    /// </summary>
    public static string Level_error_1 = "Level_error_1";
    public static string Level_error_2 = "Level_error_2";
    public static string Level_error_3 = "Level_error_3";
    public static string Level_error_4 = "Level_error_4";
    public static string Level_error_5 = "Level_error_5";
    public static string Level_error_6 = "Level_error_6";
    public static string Level_error_7 = "Level_error_7";
    public static string Level_error_8 = "Level_error_8";
    public static string Level_error_9 = "Level_error_9";
    public static string Level_error_10 = "Level_error_10";
    public static string Level_error_11 = "Level_error_11";
    public static string Level_error_12 = "Level_error_12";
    public static string Level_error_13 = "Level_error_13";
    public static string Level_error_14 = "Level_error_14";
    public static string Level_error_15 = "Level_error_15";
    public static string Level_error_16 = "Level_error_16";
    public static string Level_error_17 = "Level_error_17";
    public static string Level_error_18 = "Level_error_18";
    public static string Level_error_19 = "Level_error_19";
    public static string Level_error_20 = "Level_error_20";
    public static float lowErrorPercent = 0.33f;
    public static float heighErrorPercent = 0.66f;
    public static string IsOdevHelp = "IsOdevHelp";

}

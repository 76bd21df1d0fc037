/*
 * Maps a piece of prompt text to a short name string such as "7.1.1" or "error01", using a lazily
 * built static table for the current language. GetPath rebuilds the table whenever
 * Util.isChinese() no longer matches the language the table was built for, and it fills the table
 * only while it is empty. It then looks up the text as an exact key, so callers must pass a string
 * equal to one of the StringCN or StringEN fields listed here.
 */
using System.Collections.Generic;

public class VoiceHelper
{
    /// <summary>
    /// The constructor does nothing. All state and behaviour are static, so GetPath is called on
    /// the class without an instance.
    /// </summary>
    public VoiceHelper()
    {
    }
    /// <summary>
    /// Shared cache of text-to-name pairs for one language at a time. Because it is public and
    /// static, any entry added from outside makes Count nonzero and stops GetPath from filling the
    /// table.
    /// </summary>
    public static Dictionary<string, string> myDictionary = new Dictionary<string, string>();
    /// <summary>
    /// Language the cache was built for. It starts false, so the first call in English fills the
    /// table without a clear. The first call in Chinese clears the still-empty table, sets the flag
    /// and then fills it.
    /// </summary>
    private static bool isChineseDictionary;
    public static string GetPath(string text)
    {
        // Example: the table holds Chinese entries and the user switches to English. The mismatch
        // clears the table here, the Count check below sees zero, and the English entries are
        // loaded during this same call.
        if (Util.isChinese() != isChineseDictionary)
        {
            // Clearing keeps the same dictionary object, so any code holding a reference to
            // myDictionary sees the new language's entries after this call.
            myDictionary.Clear();
            isChineseDictionary = Util.isChinese();
        }
        // Util.isChinese() is asked again here rather than cached, so the table and the lookup
        // agree only if its answer stays the same within one call.
        if (Util.isChinese())
        {
            // The table is filled only when empty. After the first call per language, each lookup
            // costs one language comparison and one dictionary access.
            if (myDictionary.Count == 0)
            {
                // Keys are the text of the StringCN fields, not their names. Dictionary.Add throws
                // ArgumentException if two fields hold the same text and ArgumentNullException if
                // one is null. Such a throw leaves the table partly filled with a nonzero Count,
                // so later calls skip the fill and lookups for the keys never added fail.
                myDictionary.Add(StringCN.task_str_tip1, "7.1.1");
                myDictionary.Add(StringCN.task_str_tip2, "7.1.2");
                myDictionary.Add(StringCN.led_str_tip1, "7.1.1.1");
                myDictionary.Add(StringCN.led_str_tip2, "7.1.1.2");
                myDictionary.Add(StringCN.led_str_tip3, "7.1.1.3");
                myDictionary.Add(StringCN.led_matri_tip1, "7.1.2.1");
                myDictionary.Add(StringCN.led_matri_tip2, "7.1.2.2");
                myDictionary.Add(StringCN.eletric_str_tip1, "7.1.3.1");
                myDictionary.Add(StringCN.eletric_str_tip2, "7.1.3.2");
                myDictionary.Add(StringCN.eletric_str_tip3, "7.1.4.1");
                myDictionary.Add(StringCN.eletric_str_tip4, "7.1.4.2");
                myDictionary.Add(StringCN.distance_str_tip1, "7.1.5.1");
                myDictionary.Add(StringCN.distance_str_tip2, "7.1.5.2");
                myDictionary.Add(StringCN.distance_str_tip3, "7.1.5.3");
                myDictionary.Add(StringCN.distance_str_tip4, "7.1.6.1");
                myDictionary.Add(StringCN.distance_str_tip5, "7.1.6.2");
                myDictionary.Add(StringCN.distance_str_tip6, "7.1.6.3");
                // These three error keys map to dotted names such as "7.0.1" here, while the same
                // fields in the English table map to "error"-prefixed names. The two tables are
                // therefore not one list with a suffix added.
                myDictionary.Add(StringCN.led1_swtich_error, "7.0.1");
                myDictionary.Add(StringCN.led1_word_error, "7.0.2");
                myDictionary.Add(StringCN.led2_swtich_error, "7.0.4");
                myDictionary.Add(StringCN.story_tip2, "7.2.1");
                myDictionary.Add(StringCN.story_tip1, "7.2.3");
                myDictionary.Add(StringCN.story_tip3, "7.2.4");
                myDictionary.Add(StringCN.story1_1_tip2, "7.2.1.1.1");
                myDictionary.Add(StringCN.story1_tip_content, "7.2.1.1.3");
                myDictionary.Add(StringCN.story1_1_tip3, "7.2.1.1.4");
                myDictionary.Add(StringCN.story1_1_tip4, "7.2.1.1.5");
                myDictionary.Add(StringCN.story1_2_tip3, "7.2.1.2.1");
                myDictionary.Add(StringCN.story1_2_tip4, "7.2.1.2.2");
                myDictionary.Add(StringCN.story2_tip_content, "7.2.1.2.3");
                myDictionary.Add(StringCN.story1_2_tip2, "7.2.1.2.4");
                myDictionary.Add(StringCN.story1_2_tip1, "7.2.1.2.5");
                myDictionary.Add(StringCN.story1_3_tip3, "7.2.1.3.1");
                myDictionary.Add(StringCN.story3_tip_content, "7.2.1.3.2");
                myDictionary.Add(StringCN.story1_3_tip1, "7.2.1.3.3");
                myDictionary.Add(StringCN.story1_3_tip2, "7.2.1.3.4");
                myDictionary.Add(StringCN.story1_4_tip3, "7.2.1.4.1");
                myDictionary.Add(StringCN.story4_tip_content, "7.2.1.4.2");
                myDictionary.Add(StringCN.story1_4_tip1, "7.2.1.4.3");
                myDictionary.Add(StringCN.story1_4_tip2, "7.2.1.4.4");
                myDictionary.Add(StringCN.story5_tip_content, "7.2.2.1.1");
                myDictionary.Add(StringCN.story2_1_tip1, "7.2.2.1.2");
                myDictionary.Add(StringCN.story2_1_tip2, "7.2.2.1.3");
                myDictionary.Add(StringCN.story2_2_tip2, "7.2.2.2.1");
                myDictionary.Add(StringCN.story6_tip_content, "7.2.2.2.2");
                myDictionary.Add(StringCN.story2_2_tip1, "7.2.2.2.3");
                myDictionary.Add(StringCN.story2_2_tip3, "7.2.2.2.4");
                myDictionary.Add(StringCN.story2_3_tip2, "7.2.2.3.1");
                // Values do not follow one pattern per kind of key. story7_tip_content maps to a
                // Level-style name here while the other story content keys use dotted numbers; in
                // the English table all of them use Level-style names.
                myDictionary.Add(StringCN.story7_tip_content, "Level203");
                myDictionary.Add(StringCN.story2_3_tip3, "7.2.2.3.3");
                myDictionary.Add(StringCN.story2_4_tip3, "7.2.2.4.1");
                myDictionary.Add(StringCN.story2_4_tip5, "7.2.2.4.2");
                myDictionary.Add(StringCN.story8_tip_content, "7.2.2.4.3");
                myDictionary.Add(StringCN.story2_4_tip2, "7.2.2.4.4");
                myDictionary.Add(StringCN.story2_4_tip4, "7.2.2.4.5");
                myDictionary.Add(StringCN.story3_1_tip5, "7.2.3.1.1");
                myDictionary.Add(StringCN.story3_1_tip7, "7.2.3.1.2");
                myDictionary.Add(StringCN.story3_1_tip3, "7.2.3.1.3");
                myDictionary.Add(StringCN.story3_1_tip4, "7.2.3.1.4");
                myDictionary.Add(StringCN.story3_1_tip2, "7.2.3.1.5");
                myDictionary.Add(StringCN.story3_1_tip6, "7.2.3.1.6");
                myDictionary.Add(StringCN.story3_1_tip8, "7.2.3.1.7");
                myDictionary.Add(StringCN.story9_tip_content, "7.2.3.1.8");
                myDictionary.Add(StringCN.story3_2_tip3, "7.2.3.2.1");
                myDictionary.Add(StringCN.story10_tip_content, "7.2.3.2.2");
                myDictionary.Add(StringCN.story3_2_tip1, "7.2.3.2.3");
                myDictionary.Add(StringCN.story3_2_tip2, "7.2.3.2.4");
                myDictionary.Add(StringCN.story3_3_tip2, "7.2.3.3.1");
                myDictionary.Add(StringCN.story3_3_tip3, "7.2.3.3.2");
                myDictionary.Add(StringCN.story3_3_tip4, "7.2.3.3.3");
                myDictionary.Add(StringCN.story3_3_tip6, "7.2.3.3.4");
                myDictionary.Add(StringCN.story3_3_tip7, "7.2.3.3.5");
                myDictionary.Add(StringCN.story11_tip_content, "7.2.3.3.7");
                myDictionary.Add(StringCN.story3_3_tip1, "7.2.3.3.8");
                // From here the music prompt keys map to names beginning with 8. The order of the
                // Add calls has no effect on lookups.
                myDictionary.Add(StringCN.story_music1_tip2, "8.1.1");
                myDictionary.Add(StringCN.story_music1_tip4, "8.1.2");
                myDictionary.Add(StringCN.story_music1_tip6, "8.1.3");
                myDictionary.Add(StringCN.story_music1_tip8, "8.1.4");
                myDictionary.Add(StringCN.story_music1_tip1, "8.1.5");
                myDictionary.Add(StringCN.story_music1_tip3, "8.1.6");
                myDictionary.Add(StringCN.story_music1_tip5, "8.1.7");
                myDictionary.Add(StringCN.story_music1_tip7, "8.1.8");
                myDictionary.Add(StringCN.story_music1_tip9, "8.1.9");
                myDictionary.Add(StringCN.story_music1_tip11, "8.1.1.1");
                myDictionary.Add(StringCN.story_music2_tip1, "8.2.1.1");
                myDictionary.Add(StringCN.story_music3_tip1, "8.3.1.1");
                myDictionary.Add(StringCN.music_tip2, "8.1.1.2");
                myDictionary.Add(StringCN.music_tip4, "8.2.1.2");
                myDictionary.Add(StringCN.music_tip6, "8.3.1.2");
                myDictionary.Add(StringCN.distance_str_tip7, "7.1.5.4");
                myDictionary.Add(StringCN.story1_1_tip1, "7.2.1.1.0");
                // From here through story_error2 the keys map to "error"-numbered names, and the
                // last three story keys follow.
                myDictionary.Add(StringCN.led1_null_error, "error01");
                myDictionary.Add(StringCN.motor_batter1_error, "error05");
                myDictionary.Add(StringCN.motor_batter2_error, "error06");
                myDictionary.Add(StringCN.motor_motor11_error, "error07");
                myDictionary.Add(StringCN.motor_motor12_error, "error08");
                myDictionary.Add(StringCN.motor_motor21_error, "error09");
                myDictionary.Add(StringCN.motor_motor22_error, "error10");
                myDictionary.Add(StringCN.motor_batter_error, "error11");
                myDictionary.Add(StringCN.motor_car_error, "error12");
                myDictionary.Add(StringCN.motor_car_error2, "error13");
                myDictionary.Add(StringCN.distance_car_error, "error14");
                myDictionary.Add(StringCN.distance_car_error1, "error15");
                myDictionary.Add(StringCN.distance_car_error2, "error16");
                myDictionary.Add(StringCN.distance_pipe_broken, "error17");
                myDictionary.Add(StringCN.distance_paper, "error18");
                myDictionary.Add(StringCN.story_error2, "error19");
                // Some values have more segments than their neighbours, such as "7.2.2.3.2.1".
                // Values are returned exactly as written here.
                myDictionary.Add(StringCN.story3_1_tip1, "7.2.3.1.9");
                myDictionary.Add(StringCN.story2_3_tip1, "7.2.2.3.2.1");
                myDictionary.Add(StringCN.story2_4_tip1, "7.2.2.4.6.1");
            }
        }
        else
        {
            // The English branch follows the Chinese one: it fills only an empty table, keyed by
            // the text of the StringEN fields, with the same duplicate and null rules for
            // Dictionary.Add.
            if (myDictionary.Count == 0)
            {
                // Every English value ends in "_en", so a name from this table never equals one
                // from the Chinese table.
                myDictionary.Add(StringEN.task_str_tip1, "7.1.1_en");
                myDictionary.Add(StringEN.task_str_tip2, "7.1.2_en");
                myDictionary.Add(StringEN.led_str_tip1, "7.1.1.1_en");
                myDictionary.Add(StringEN.led_str_tip2, "7.1.1.2_en");
                myDictionary.Add(StringEN.led_str_tip3, "7.1.1.3_en");
                myDictionary.Add(StringEN.led_matri_tip1, "7.1.2.1_en");
                myDictionary.Add(StringEN.led_matri_tip2, "7.1.2.2_en");
                myDictionary.Add(StringEN.eletric_str_tip1, "7.1.3.1_en");
                myDictionary.Add(StringEN.eletric_str_tip2, "7.1.3.2_en");
                myDictionary.Add(StringEN.eletric_str_tip3, "7.1.4.1_en");
                myDictionary.Add(StringEN.eletric_str_tip4, "7.1.4.2_en");
                myDictionary.Add(StringEN.distance_str_tip1, "7.1.5.1_en");
                myDictionary.Add(StringEN.distance_str_tip2, "7.1.5.2_en");
                myDictionary.Add(StringEN.distance_str_tip3, "7.1.5.3_en");
                myDictionary.Add(StringEN.distance_str_tip4, "7.1.6.1_en");
                myDictionary.Add(StringEN.distance_str_tip5, "7.1.6.2_en");
                myDictionary.Add(StringEN.distance_str_tip6, "7.1.6.3_en");
                myDictionary.Add(StringEN.led1_swtich_error, "error04_en");
                myDictionary.Add(StringEN.led1_word_error, "error02_en");
                myDictionary.Add(StringEN.led2_swtich_error, "error03_en");
                myDictionary.Add(StringEN.story_tip2, "7.2.1_en");
                myDictionary.Add(StringEN.story_tip1, "7.2.3_en");
                myDictionary.Add(StringEN.story_tip3, "7.2.4_en");
                myDictionary.Add(StringEN.story1_1_tip2, "7.2.1.1.1_en");
                // Here story1_tip_content and the two story1_1 keys after it use Level-style
                // names, so a value cannot be derived from the Chinese one by appending "_en".
                myDictionary.Add(StringEN.story1_tip_content, "Level1010_en");
                myDictionary.Add(StringEN.story1_1_tip3, "Level1011_en");
                myDictionary.Add(StringEN.story1_1_tip4, "Level1012_en");
                myDictionary.Add(StringEN.story1_2_tip3, "7.2.1.2.1_en");
                myDictionary.Add(StringEN.story1_2_tip4, "7.2.1.2.2_en");
                myDictionary.Add(StringEN.story2_tip_content, "Level102_en");
                myDictionary.Add(StringEN.story1_2_tip2, "7.2.1.2.4_en");
                myDictionary.Add(StringEN.story1_2_tip1, "7.2.1.2.5_en");
                myDictionary.Add(StringEN.story1_3_tip3, "7.2.1.3.1_en");
                myDictionary.Add(StringEN.story3_tip_content, "Level103_en");
                myDictionary.Add(StringEN.story1_3_tip1, "7.2.1.3.3_en");
                myDictionary.Add(StringEN.story1_3_tip2, "7.2.1.3.4_en");
                myDictionary.Add(StringEN.story1_4_tip3, "7.2.1.4.1_en");
                myDictionary.Add(StringEN.story4_tip_content, "Level104_en");
                myDictionary.Add(StringEN.story1_4_tip1, "7.2.1.4.3_en");
                myDictionary.Add(StringEN.story1_4_tip2, "7.2.1.4.4_en");
                myDictionary.Add(StringEN.story5_tip_content, "Level201_en");
                myDictionary.Add(StringEN.story2_1_tip1, "7.2.2.1.2_en");
                myDictionary.Add(StringEN.story2_1_tip2, "7.2.2.1.3_en");
                myDictionary.Add(StringEN.story2_2_tip2, "7.2.2.2.1_en");
                myDictionary.Add(StringEN.story6_tip_content, "Level202_en");
                myDictionary.Add(StringEN.story2_2_tip1, "7.2.2.2.3_en");
                myDictionary.Add(StringEN.story2_2_tip3, "7.2.2.2.4_en");
                myDictionary.Add(StringEN.story2_3_tip2, "7.2.2.3.1_en");
                myDictionary.Add(StringEN.story7_tip_content, "Level203_en");
                myDictionary.Add(StringEN.story2_3_tip3, "7.2.2.3.3_en");
                myDictionary.Add(StringEN.story2_4_tip3, "7.2.2.4.1_en");
                myDictionary.Add(StringEN.story2_4_tip5, "7.2.2.4.2_en");
                myDictionary.Add(StringEN.story8_tip_content, "Level204_en");
                myDictionary.Add(StringEN.story2_4_tip2, "7.2.2.4.4_en");
                myDictionary.Add(StringEN.story2_4_tip4, "7.2.2.4.5_en");
                myDictionary.Add(StringEN.story3_1_tip5, "7.2.3.1.1_en");
                myDictionary.Add(StringEN.story3_1_tip7, "7.2.3.1.2_en");
                myDictionary.Add(StringEN.story3_1_tip3, "7.2.3.1.3_en");
                myDictionary.Add(StringEN.story3_1_tip4, "7.2.3.1.4_en");
                myDictionary.Add(StringEN.story3_1_tip2, "7.2.3.1.5_en");
                myDictionary.Add(StringEN.story3_1_tip6, "7.2.3.1.6_en");
                myDictionary.Add(StringEN.story3_1_tip8, "7.2.3.1.7_en");
                myDictionary.Add(StringEN.story9_tip_content, "Level301_en");
                myDictionary.Add(StringEN.story3_2_tip3, "7.2.3.2.1_en");
                myDictionary.Add(StringEN.story10_tip_content, "Level302_en");
                myDictionary.Add(StringEN.story3_2_tip1, "7.2.3.2.3_en");
                myDictionary.Add(StringEN.story3_2_tip2, "7.2.3.2.4_en");
                myDictionary.Add(StringEN.story3_3_tip2, "7.2.3.3.1_en");
                myDictionary.Add(StringEN.story3_3_tip3, "7.2.3.3.2_en");
                myDictionary.Add(StringEN.story3_3_tip4, "7.2.3.3.3_en");
                myDictionary.Add(StringEN.story3_3_tip6, "7.2.3.3.4_en");
                myDictionary.Add(StringEN.story3_3_tip7, "7.2.3.3.5_en");
                myDictionary.Add(StringEN.story11_tip_content, "Level303_en");
                myDictionary.Add(StringEN.story3_3_tip1, "7.2.3.3.6_en");
                // The music keys up to story_music1_tip9 keep the Chinese dotted names with "_en"
                // added.
                myDictionary.Add(StringEN.story_music1_tip2, "8.1.1_en");
                myDictionary.Add(StringEN.story_music1_tip4, "8.1.2_en");
                myDictionary.Add(StringEN.story_music1_tip6, "8.1.3_en");
                myDictionary.Add(StringEN.story_music1_tip8, "8.1.4_en");
                myDictionary.Add(StringEN.story_music1_tip1, "8.1.5_en");
                myDictionary.Add(StringEN.story_music1_tip3, "8.1.6_en");
                myDictionary.Add(StringEN.story_music1_tip5, "8.1.7_en");
                myDictionary.Add(StringEN.story_music1_tip7, "8.1.8_en");
                myDictionary.Add(StringEN.story_music1_tip9, "8.1.9_en");
                // The remaining music keys map to First- and Level-prefixed names here rather than
                // the dotted numbers used in the Chinese table.
                myDictionary.Add(StringEN.story_music1_tip11, "First401_en");
                myDictionary.Add(StringEN.story_music2_tip1, "First402_en");
                myDictionary.Add(StringEN.story_music3_tip1, "First403_en");
                myDictionary.Add(StringEN.music_tip2, "Level401_en");
                myDictionary.Add(StringEN.music_tip4, "Level402_en");
                myDictionary.Add(StringEN.music_tip6, "Level403_en");
                myDictionary.Add(StringEN.distance_str_tip7, "7.1.5.4_en");
                myDictionary.Add(StringEN.story1_1_tip1, "7.2.1.1.0_en");
                myDictionary.Add(StringEN.led1_null_error, "error01_en");
                myDictionary.Add(StringEN.motor_batter1_error, "error05_en");
                myDictionary.Add(StringEN.motor_batter2_error, "error06_en");
                myDictionary.Add(StringEN.motor_motor11_error, "error07_en");
                myDictionary.Add(StringEN.motor_motor12_error, "error08_en");
                myDictionary.Add(StringEN.motor_motor21_error, "error09_en");
                myDictionary.Add(StringEN.motor_motor22_error, "error10_en");
                myDictionary.Add(StringEN.motor_batter_error, "error11_en");
                myDictionary.Add(StringEN.motor_car_error, "error12_en");
                myDictionary.Add(StringEN.motor_car_error2, "error13_en");
                myDictionary.Add(StringEN.distance_car_error, "error14_en");
                myDictionary.Add(StringEN.distance_car_error1, "error15_en");
                myDictionary.Add(StringEN.distance_car_error2, "error16_en");
                myDictionary.Add(StringEN.distance_pipe_broken, "error17_en");
                myDictionary.Add(StringEN.distance_paper, "error18_en");
                // Like every error key from led1_null_error on, story_error2 maps to the Chinese
                // name plus "_en".
                myDictionary.Add(StringEN.story_error2, "error19_en");
                myDictionary.Add(StringEN.story3_1_tip1, "7.2.3.1.8_en");
                myDictionary.Add(StringEN.story2_3_tip1, "7.2.2.3.2_en");
                myDictionary.Add(StringEN.story2_4_tip1, "7.2.2.4.6_en");
            }
        }
        // The indexer throws KeyNotFoundException when no key matches the text. That includes text
        // from the other language's strings and any string differing by one character. A null text
        // throws ArgumentNullException.
        return myDictionary[text];
    }
}

/// <summary>
/// Plain data holders for shared programs. CloudBean wraps a list of CloudNodeBean nodes, and each
/// node carries a name, position, state and action values plus its own CloudeConditionBean list.
/// The Serializable classes can be handled by Unity's serializer. CloudItemData describes one
/// listed entry and has no such attribute.
/// </summary>
[System.Serializable]
public class CloudBean{
    public System.Collections.Generic.List<CloudNodeBean> datas;
}

/// <summary>
/// Counters, ids and text for one listed item, with bcContent held as a plain string and isSelect
/// as a local flag.
/// </summary>
public class CloudItemData
{
	public int likeTimes;
    public int downloadAddBQ;
    public int uploadingAddBq;
    public int s_id;
	public string img;
	public bool flag;
	public string createTime;
	public int downloadTimes;
	public string name;
	public string description;
	public string shareId;
	public string userId;
	public string bcContent;
	public bool isSelect;
}

[System.Serializable]
public class CloudNodeBean
{
    public string s_name;
    public double s_px;
    public double s_py;

    public int s_stateType;
    public int s_flag;


    //Loop（循环方式），Speed（速度）for（循环次数），Left（左轮转数），Right（右轮转数）
    public double s_valueTime;
    public double s_valueSpeed;
    public double s_valueLeft;
    public double s_valueRight;
    public double s_valueAngle;
    public int s_valueMusic;


    //Light（循环方式）
    public int s_second_flag;
    public string s_valueLightArray;


    /// <summary>
    /// Conditions attached to this node; c_type in each entry decides which of the grouped fields
    /// below apply.
    /// </summary>
    public System.Collections.Generic.List<CloudeConditionBean> s_conditionArray;
}

[System.Serializable]
public class CloudeConditionBean
{
    //判断方式连线的方式
    //判断方式Condition 0时间 1传感器距离 2传感器莲线 3传感器声音 4灯光 5电机 6小喇叭 7计时器 8开关传感器
    public int c_type;
    //开关传感器
    public int c_flay;
    //计时器
    public string c_startName;
    public string c_nextName;

    public double c_WaitTime;
    public double c_Time;
    //传感器IF表达式左值 算符 右值 Go（按照判断结果执行功能）
    public int c_if;
    public int c_go;
    //传感器莲线
    public bool c_lineIf0;
    public bool c_lineIf1;
    public bool c_lineIf2;
    public bool c_lineIf3;
    public int c_lineGo;
}

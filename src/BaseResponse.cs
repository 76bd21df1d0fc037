/// <summary>
/// Response base that carries only an integer code.
/// </summary>
public class BaseResponse
{
	public int code;
}

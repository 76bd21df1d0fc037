/*
 * Carries a single integer index for voice data.
 */
using UnityEngine;


public class VoiceData
{
	public int index;
}

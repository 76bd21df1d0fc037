/*
 * Carries a single integer index for music data.
 */
using UnityEngine;

public class MusicData
{
	public int index;
}

/*
 * Holds one LED setting as a string in the led field.
 */
using UnityEngine;

public class LedData
{
	public string led;
}

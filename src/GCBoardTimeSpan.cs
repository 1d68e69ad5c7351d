/*
 * Board time spans with explicit values: TODAY 0, WEEK 1, ALL_TIME 2.
 */
using UnityEngine;

public enum GCBoardTimeSpan
{
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0
}

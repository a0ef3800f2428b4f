/*
 * Plain data holders: a scheduled entry with times, callback and id, plus transform and integer
 * pairs.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ScheduleData
{
	public double sartTime;
	public double targetTime;
	public System.Action callback;
	public int schedulerID;
	public List<SchedulerRefresh> schedulerRefreshList = new List<SchedulerRefresh>();
}

public class SchedulerRefresh
{
	public Transform target;
	public int showModel;
}

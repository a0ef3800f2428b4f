/*
 * Serializable container holding one dictionary from string keys to double values.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class AskLineData
{
	public Dictionary<string,double> AskLineFriendTimeDic = new Dictionary<string,double>();
}

/*
 * Generic utilities script, shared between multiple components
 */

using UnityEngine;
using System;

/// <summary>
/// Members take default values in declaration order, so the integers 0, 1 and 2 map to X, Y and Z.
/// </summary>
public enum MegaAxis
{
	X,
	Y,
	Z
}

public enum MegaHandleType
{
	Position,
	Free
}

public enum MegaFollowMode { Alpha, Distance }
public enum MegaWalkMode { Alpha, Distance }

public enum MegaRepeatMode { Loop, Clamp, PingPong }
public enum MegaLoftUVOrigin { SplineStart, LoftStart }
public enum MegaRopeType { Rope, Chain, Hose, Object }
public enum MegaRopeSolverType { Euler, Verlet }
public enum MeshShapeType { Fill, Tube, Box, Ribbon }
public enum MegaHoseType { Round, Rectangle, DSection }
public enum MegaLoftRuleType { Start, End, Filler, Regular, Placed }
/// <summary>
/// The members span three source lines but still number from 0 in order, so inserting one in the
/// middle shifts the integer value of every later member.
/// </summary>
public enum MegaLoftType {	Simple, Complex, Clone, CloneRules, CloneSimple,
							CloneSpline, CloneSplineRules, CloneSplineSimple,
							Scatter, ScatterSimple, ScatterSpline
						}
public enum MegaLoftEaseType {	Sine, Expo, Circ, Quad, Cubic, Quart, Quint,
								Back, Square, Lerp
							}
/// <summary>
/// Default numbering makes SMOOTHALL 0 and SMOOTHSEGS 3.
/// </summary>
public enum MegaHoseSmooth
{
	SMOOTHALL,
	SMOOTHNONE,
	SMOOTHSIDES,
	SMOOTHSEGS
}

/// <summary>
/// Team0 to Team4 are 0 to 4, and Max is 9, one past Summon at 8, so it equals the count of members
/// before it.
/// </summary>
public enum ModelViewType
{
	Team0         = 0,
	Team1         = 1,
	Team2         = 2,
	Team3         = 3,
	Team4         = 4,
	Team          = 5,
	Hero          = 6,
	Beauty        = 7,
	Summon        = 8,
    Max           = 9,
}

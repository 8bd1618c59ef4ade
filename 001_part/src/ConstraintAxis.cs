/*
 * Names the three spatial axes X, Y and Z as serializable values.
 */
using System;

[System.Serializable]
public enum ConstraintAxis {
	X,
	Y,
	Z
}

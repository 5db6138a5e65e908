/*
 * Serializable holder for the three control points of one Bezier curve.
 */
using UnityEngine;
using System;

[Serializable]
	public class BezierPointInfo {
		public Vector3 starting;
		public Vector3 intermediate;
        public Vector3 end;
	}

/*
 * Static helpers for flat geometry and percentage scaling, with no shared state and no required
 * call order. One group takes two points on a line and a third point and returns the signed value
 * of that line's implicit equation in the XY plane. A second group drops a perpendicular from a
 * point onto the infinite line through an origin along a direction, in full 3D. The rest convert
 * between a raw value, a min/max range and a 0–100 figure, or compute a vector length. Many
 * methods repeat one body under different names, so editing one leaves the others unchanged.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;

public class GeometryMath {
	/// <summary>
	/// Builds the line through lineStart and lineEnd as a*x + b*y + c = 0 and evaluates it at
	/// point, ignoring every z. The result is the negated 2D cross product of (lineEnd - lineStart)
	/// and (point - lineStart). For start (0,0), end (1,0): point (0,-1) gives +1, point (0,1)
	/// gives -1, and any point on the line gives 0. The magnitude is the perpendicular distance
	/// times the segment length, not the distance alone. If lineStart equals lineEnd, a, b and c
	/// are all 0, so every point returns 0.
	/// </summary>
	public static float SideOfLine (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	/// <summary>
	/// Returns the foot of the perpendicular from point onto the line through origin along
	/// direction. The dot product with the unit direction is the signed distance along the line.
	/// For origin (0,0,0), point (3,4,0), direction (2,0,0), the unit direction is (1,0,0), the dot
	/// is 3, and the result is (3,0,0). Direction length does not matter, only its heading. The
	/// result is not clamped, so a negative dot puts it behind origin.
	/// </summary>
	public static Vector3 ProjectOntoLine (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		// Unity returns a zero vector when normalizing a very small vector, so a zero direction
		// makes the dot 0 and the method returns origin itself.
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	public static Vector3 ProjectOntoAxis (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	/// <summary>
	/// Same equation as SideOfLine. Only the sign is meaningful for comparing sides, and swapping
	/// lineStart and lineEnd flips it.
	/// </summary>
	public static float LineSideTest (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	/// <summary>
	/// Two points on the same side of a line give values with the same sign. A product of two such
	/// results below zero means the points lie on opposite sides.
	/// </summary>
	public static float EdgeSideSign (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	public static float PointSideOfSegment (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	public static float HalfPlaneValue (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	public static float LineEquationAt (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	public static float OrientationTest (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	public static float SegmentSideValue (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	public static float LineSideMeasure (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	/// <summary>
	/// Maps a 0–100 figure into the range from min to max; note that max comes before min. With
	/// percent 25, max 200, min 100, the range is 100, so 25 * 100 / 100 + 100 = 125. Percent is
	/// not clamped, so 150 yields 250 and -10 yields 90. It is the inverse of RoundedRatio100 apart
	/// from that method's rounding.
	/// </summary>
	public static float LerpScaled100 (float percent, float max, float min) {
		float range = max - min;
		return percent * range / 100f + min;
	}

	public static float ChordSideSign (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	/// <summary>
	/// Identical to ProjectOntoLine. The returned point minimises the distance to point along the
	/// whole infinite line.
	/// </summary>
	public static Vector3 ClosestPointOnLine (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	public static float SideOfChord (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	/// <summary>
	/// Returns the raw equation value, which equals the true perpendicular distance only when the
	/// segment has length 1. Dividing by the distance from lineStart to lineEnd gives the signed
	/// distance.
	/// </summary>
	public static float LineSideDistance (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	/// <summary>
	/// Same projection as ProjectOntoLine. (point - result) is perpendicular to direction, up to
	/// float error.
	/// </summary>
	public static Vector3 FootOfPerpendicular (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	public static float CrossSideValue (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	public static float EdgeOrientation (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	public static Vector3 ProjectOntoDirection (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	public static Vector3 ProjectAlongNormal (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	public static float SideOfEdge (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	public static float PlaneSideCheck (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	/// <summary>
	/// Despite its name, this returns the closest point on the line through origin along direction,
	/// the same as ProjectOntoLine, not a point in a plane.
	/// </summary>
	public static Vector3 ProjectOntoPlane (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	/// <summary>
	/// The result is not limited to any segment length. With origin (0,0,0), direction (1,0,0) and
	/// point (10,2,0), it returns (10,0,0) however long the segment is meant to be.
	/// </summary>
	public static Vector3 ProjectToSegment (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	public static Vector3 NearestOnDirection (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	/// <summary>
	/// Computes the Euclidean length as the square root of the summed squares of x, y and z,
	/// matching vector.magnitude. For (3,4,0), 9 + 16 + 0 = 25, so the result is 5.
	/// </summary>
	public static float Magnitude (Vector3 vector) {
		return Mathf.Sqrt(Mathf.Pow(vector.x, 2) + Mathf.Pow(vector.y, 2) + Mathf.Pow(vector.z, 2));
	}

	/// <summary>
	/// Gives where value sits between min and max as a whole-number figure from 0 to 100. With
	/// value 125, max 200, min 100: (25 / 100) * 100 = 25. Values outside the range give figures
	/// below 0 or above 100. Mathf.Round sends exact halves to the even integer, so 12.5 becomes
	/// 12. When max equals min, the float division by zero yields infinity or NaN instead of
	/// throwing.
	/// </summary>
	public static float RoundedRatio100 (float value, float max, float min) {
		float range = max - min;
		return Mathf.Round(((value - min) / range) * 100);
	}

	public static Vector3 PerpendicularFoot (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	public static float SideOfBaseline (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	public static float HalfSpaceTest (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	public static Vector3 ProjectOntoBasis (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	public static Vector3 ProjectOntoGuide (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	public static Vector3 ProjectOntoTrack (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	public static Vector3 ProjectOntoSpan (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	public static Vector3 ProjectOntoCurve (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	/// <summary>
	/// Turns value as a share of total into a 0–100 string. The int cast truncates toward zero
	/// instead of rounding, so value 2 and total 3 give 66.67, which becomes "66". Concatenating
	/// with the empty string turns the integer into its decimal text.
	/// </summary>
	public static string FormatScaled100 (float value, float total) {
		return "" + (int)((value / total) * 100);
	}

	public static Vector3 ProjectOntoPath (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	public static Vector3 ProjectOntoStrip (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	/// <summary>
	/// Repeats the side test unchanged. Points exactly on the line give 0, but float error can
	/// leave a tiny non-zero value, so equality checks against 0 are fragile.
	/// </summary>
	public static float LineSideProbe (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	public static Vector3 ProjectOntoLane (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	public static float SideOfDiagonal (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	/// <summary>
	/// Despite the name, no ratio is formed. It returns the same unnormalised equation value as
	/// SideOfLine.
	/// </summary>
	public static float LineSideRatio (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	/// <summary>
	/// Keeping points where this value is at least 0 keeps the closed half-plane on the
	/// negative-cross side of lineStart→lineEnd. That is the side where (0,-1) falls for a line
	/// from (0,0) to (1,0).
	/// </summary>
	public static float EdgeHalfPlane (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	public static float SideOfBoundary (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	/// <summary>
	/// Shares the body of SideOfLine, so scores from different lines are comparable only after
	/// dividing each by its segment length.
	/// </summary>
	public static float LineSideScore (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	/// <summary>
	/// Same computation as ProjectOntoLine. It projects onto the line, not onto a plane with
	/// direction as its normal.
	/// </summary>
	public static Vector3 PerpendicularProjection (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	public static float LineSideIndicator (Vector3 lineStart, Vector3 point, Vector3 lineEnd) {
		float a = lineEnd.y - lineStart.y;
		float b = lineStart.x - lineEnd.x;
		float c = lineEnd.x * lineStart.y - lineStart.x * lineEnd.y;
		return a * point.x + b * point.y + c;
	}

	public static Vector3 ProjectOntoVector (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	public static Vector3 ProjectPointAlong (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}

	/// <summary>
	/// The result is not restricted to the ray's forward half. A point behind origin, with a
	/// negative dot, projects to a location behind origin.
	/// </summary>
	public static Vector3 ProjectOntoRay (Vector3 origin, Vector3 point, Vector3 direction) {
		Vector3 toPoint = point - origin;
		Vector3 unitDirection = direction.normalized;
		float distance = Vector3.Dot(toPoint, unitDirection);
		return unitDirection * distance + origin;
	}
}

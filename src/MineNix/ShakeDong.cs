/*
 * Moves this object through MovePathPosList one waypoint at a time during physics steps while flag
 * is set, covering each leg in equal steps.
 */
using UnityEngine;
using System.Collections.Generic;

namespace MineNix
{
	public class ShakeDong:MonoBehaviour {
		#region 字段
		public Vector3 PeakValue;
		public float IntervalTime;
		public int IntervalNum;
		private List<Vector3> MovePathPosList = new List<Vector3> ();
		private int Temp;
		private Vector3 TargetPos;
		private Vector3 MoveDistancePerTime;
		private bool flag=false;
		#endregion

		void MoveTo() {
			if (transform.position == TargetPos) {
				//到达终点，结束移动
				if (Temp == MovePathPosList.Count-1) {
					flag= false;
				} else {
					Temp++;
					TargetPos = MovePathPosList [Temp];
					// Assumes 0.02-second physics steps, so a leg takes about IntervalTime; for
					// example, 0.1 gives five steps.
					MoveDistancePerTime = (TargetPos - transform.position) / (IntervalTime / 0.02f);
				}
			} else {
				// MoveTowards never overshoots, so the position reaches TargetPos and the check
				// above then passes.
				transform.position = Vector3.MoveTowards (transform.position, TargetPos, MoveDistancePerTime.magnitude);
			}
		}

		public void FixedUpdate() {
			if (flag) {
				MoveTo ();
			}
		}

		public void Start () {
		}
	}
}

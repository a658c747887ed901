/*
 * Holds a unit's path points, a position vector and a cancellation source. StartMove is async with
 * an empty body, so awaiting it completes without moving anything.
 */
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

namespace ETModel
{
	public class UnitPathComponent: Component
	{
        public List<UnityEngine.Vector3> Path = new List<UnityEngine.Vector3>();
		public UnityEngine.Vector3 ServerPos;

		public CancellationTokenSource CancellationTokenSource;

		// 开始移动
		public async ETTask StartMove(CancellationToken cancellationToken)
		{
		}
	}
}

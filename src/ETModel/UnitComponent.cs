/*
 * Keeps the scene's units keyed by Id. Add registers a unit and makes this component its parent.
 * Remove takes a unit out and disposes it. Dispose disposes every unit still held, then empties
 * the map.
 */
using System.Collections.Generic;

namespace ETModel
{
	/// <summary>
	/// 场景里所有的unit，按Id保存
	/// </summary>
	public class UnitComponent : Component
	{
		private readonly Dictionary<long, Unit> idUnits = new Dictionary<long, Unit>();

		public void Awake()
		{
		}

		public void Add(Unit unit)
		{
			// Dictionary.Add throws on a duplicate Id, so the unit's Parent is not set in that
			// case.
			this.idUnits.Add(unit.Id, unit);
			unit.Parent = this;
		}

		/// <summary>
		/// Disposing the unit disposes its components, so its MoveComponent stops.
		/// </summary>
		public void Remove(long id)
		{
			Unit unit;
			if (!this.idUnits.TryGetValue(id, out unit))
			{
				return;
			}
			this.idUnits.Remove(id);
			unit.Dispose();
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			foreach (Unit unit in this.idUnits.Values)
			{
				unit.Dispose();
			}
			this.idUnits.Clear();
		}
	}
}

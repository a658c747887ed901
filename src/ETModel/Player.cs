/*
 * Entity holding a unit id. Dispose skips the base call when IsDisposed is already true.
 */
using UnityEngine;

namespace ETModel
{
    public sealed class Player : Entity
    {
        public long UnitId { get; set; }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
}

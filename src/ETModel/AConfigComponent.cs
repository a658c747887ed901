/*
 * Gives config documents an empty BeginInit/EndInit pair that subclasses may override.
 */
using System.ComponentModel;

namespace ETModel
{
	/// <summary>
	/// 服务器配置文档的基类，MongoDB.Bson反序列化时调用BeginInit/EndInit
	/// </summary>
	public abstract class AConfigComponent : Component, ISupportInitialize
	{
		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}
	}
}

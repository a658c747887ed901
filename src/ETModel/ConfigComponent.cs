/*
 * Loads every config category tagged for the ClientM role when the component awakes, and serves
 * rows by config type and id. The AwakeSystem forwards to Awake, which finds the [Config] types
 * through EventSystem. Each one is built by reflection and runs its BeginInit and EndInit before
 * it is filed under its row type.
 */
using System;
using System.Collections.Generic;

namespace ETModel
{
	[ObjectSystem]
	public class ConfigComponentAwakeSystem : AwakeSystem<ConfigComponent>
	{
		public override void Awake(ConfigComponent self)
		{
			self.Awake();
		}
	}

	/// <summary>
	/// 客户端用到的所有配置表
	/// </summary>
	public class ConfigComponent : Component
	{
		private readonly Dictionary<Type, ACategory> allConfig = new Dictionary<Type, ACategory>();

		public void Awake()
		{
			foreach (Type type in Game.EventSystem.GetTypes(typeof(ConfigAttribute)))
			{
				ConfigAttribute configAttribute = (ConfigAttribute)type.GetCustomAttributes(typeof(ConfigAttribute), false)[0];
				// Flags are tested by mask. A tag of ClientH | ClientM (3072) loads, while ClientH
				// alone (1024) does not.
				if ((configAttribute.Type & AppType.ClientM) == 0)
				{
					continue;
				}
				ACategory category = (ACategory)Activator.CreateInstance(type);
				category.BeginInit();
				category.EndInit();
				this.allConfig[category.ConfigType] = category;
			}
		}

		public IConfig Get(Type type, int id)
		{
			ACategory category;
			if (!this.allConfig.TryGetValue(type, out category))
			{
				throw new Exception($"ConfigComponent not found key: {type.FullName}");
			}
			// An unknown config type throws, but an unknown id in a known table returns null.
			return category.TryGet(id);
		}
	}
}

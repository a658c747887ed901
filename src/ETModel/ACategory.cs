/*
 * Loads one config table into memory and looks rows up by id. ConfigComponent creates each
 * category by reflection and calls BeginInit, then EndInit. The generic BeginInit reads the text
 * named after T, parses each non-blank line as one JSON row and indexes it by Id, so a later row
 * replaces an earlier one with the same Id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ETModel
{
	public abstract class ACategory : ISupportInitialize
	{
		public abstract Type ConfigType { get; }

		public abstract IConfig TryGet(int id);

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}
	}

	/// <summary>
	/// 一种配置的全部行，文本每行一个JSON对象
	/// </summary>
	public abstract class ACategory<T> : ACategory where T : IConfig
	{
		private readonly Dictionary<long, IConfig> dict = new Dictionary<long, IConfig>();

		public override Type ConfigType
		{
			get
			{
				return typeof(T);
			}
		}

		public override void BeginInit()
		{
			string configStr = ConfigHelper.GetText(typeof(T).Name);
			foreach (string line in configStr.Split('\n'))
			{
				string json = line.Trim();
				if (json == "")
				{
					continue;
				}
				T t = JsonHelper.FromJson<T>(json);
				this.dict[t.Id] = t;
			}
		}

		public override IConfig TryGet(int id)
		{
			IConfig config;
			// A missing id leaves config null, which is returned instead of throwing.
			this.dict.TryGetValue(id, out config);
			return config;
		}
	}
}

/*
 * Holds one app setting row whose value is stored as an object and typed by ValTypeName.
 * Deserialize reads Val as a string and converts it with ParseToT, using the lower-cased and
 * trimmed type name. GetVal<T> then casts the stored value back.
 */
using Newtonsoft.Json.Linq;
using Acme.Server.Common;
using Acme.Server.Common.Extend;
using System;

namespace Acme.Configs.CardMagic
{
	/// <summary>
	/// App预置的一些设置
	/// </summary>
	public class SettingsInfo : InfoBase
	{
		public SettingsInfo()
		{
		}
		public SettingsInfo(JObject rawData)
		{
			// 读取信息
			this.Deserialize(rawData);
		}

		public int Id{ get; set; }

		public string Key { get; set; }

		public string ValTypeName{ get; set; }

		/// <summary>
		/// 与ValTypeName配对 自动类型转换，一定程序方便后续版本数据确认 并后续要根据情况提取分出相应的子类
		/// </summary>
		public object Val{ get; set; }

		public string Desc{ get; set; }


		public T GetVal<T>()
		{
			// This is a direct cast, so T must match the runtime type: if Val holds a boxed int,
			// GetVal<long> throws InvalidCastException.
			return (T)Val;
		}

		#region IConfigInfo接口实现

		public override int GetId()
		{
			return Id;
		}

		public override void Deserialize(JObject rawData)
		{
			this.Id = rawData["Id"].Value<int>();
			this.Key = rawData["Key"].Value<string>();
			this.Desc = rawData["Desc"].Value<string>();
			this.ValTypeName = rawData["ValTypeName"].Value<string>();

			string valrawStr = rawData["Val"].Value<string>();

			// Normalizing the name means "Int", "INT" and " int " all pass the same string to
			// ParseToT.
			Val = valrawStr.ParseToT(ValTypeName.ToLower().Trim());
		}

		#endregion
	}
}

namespace DragonBones
{
		/// <summary>
		/// 基础交互类型。
		/// </summary>
		/// <version>DragonBones 3.0</version>
		/// <language>zh_CN</language>
		public enum ActionType
		{
				/// <private/>
				None = -1,
				/// <summary>
				/// 播放一个动画。
				/// </summary>
				/// <version>DragonBones 3.0</version>
				/// <language>zh_CN</language>
				Play = 0
		}
}

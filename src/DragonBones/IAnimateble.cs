namespace DragonBones
{
		/// <summary>
		/// 动画接口。
		/// </summary>
		/// <version>DragonBones 3.0</version>
		/// <language>zh_CN</language>
		public interface IAnimateble
		{
			/// <summary>
			/// 更新动画。
			/// </summary>
			/// <param name="passedTime">前进的时间。 （以秒为单位）</param>
			/// <version>DragonBones 3.0</version>
			/// <language>zh_CN</language>
			void AdvanceTime (float passedTime);

			/// <summary>
			/// 动画所在的时钟，如果为 null，则动画使用自己所在的时钟。
			/// </summary>
			/// <version>DragonBones 3.0</version>
			/// <language>zh_CN</language>
			WorldClock clock{ get; set; }
		}
}

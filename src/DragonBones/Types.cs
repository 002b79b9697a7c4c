namespace DragonBones
{
		/// <summary>
		/// 动画淡出的模式。
		/// </summary>
		/// <version>DragonBones 3.0</version>
		/// <language>zh_CN</language>
		public enum AnimationFadeOutMode
		{
				/// <summary>
				/// 不淡出动画。
				/// </summary>
				/// <version>DragonBones 3.0</version>
				/// <language>zh_CN</language>
				None = 0,

				/// <summary>
				/// 淡出同层的动画。
				/// </summary>
				/// <version>DragonBones 3.0</version>
				/// <language>zh_CN</language>
				SameLayer = 1,

				/// <summary>
				/// 淡出同组的动画。
				/// </summary>
				/// <version>DragonBones 3.0</version>
				/// <language>zh_CN</language>
				SameGroup = 2,

				/// <summary>
				/// 淡出同层并且同组的动画。
				/// </summary>
				/// <version>DragonBones 3.0</version>
				/// <language>zh_CN</language>
				SameLayerAndGroup = 3,

				/// <summary>
				/// 淡出所有的动画。
				/// </summary>
				/// <version>DragonBones 3.0</version>
				/// <language>zh_CN</language>
				All = 4
		}

		/// <summary>
		/// 骨架类型。
		/// </summary>
		/// <version>DragonBones 3.0</version>
		/// <language>zh_CN</language>
		public enum ArmatureType
		{
				/// <private/>
				None = -1,
				/// <summary>
				/// 动画骨架。
				/// </summary>
				/// <version>DragonBones 3.0</version>
				/// <language>zh_CN</language>
				Armature = 0,

				/// <summary>
				/// 影片剪辑动画。
				/// </summary>
				/// <version>DragonBones 3.0</version>
				/// <language>zh_CN</language>
				MovieClip = 1,

				/// <summary>
				/// 舞台动画。
				/// </summary>
				/// <version>DragonBones 3.0</version>
				/// <language>zh_CN</language>
				Stage = 2
		}

		/// <summary>
		/// None is 0 here, unlike the public DragonBones enums, which use -1. There, 0 is a real
		/// member such as Armature, Image or Rectangle.
		/// </summary>
		enum TweenType
		{
				None = 0,
				Once = 1,
				Always = 2
		}
		/// <summary>
		/// Numeric order None &lt; Self &lt; All. This type is internal, so it is only visible
		/// inside this assembly.
		/// </summary>
		enum BoneTransformDirty
		{
				None = 0,
				Self = 1,
				All = 2
		}

		/// <summary>
		/// Bit flags in the style of Cohen–Sutherland clipping, so sides combine. For example, Left
		/// | Top = 5 and Right | Bottom = 10. InSide is 0, meaning no bit is set.
		/// </summary>
		enum OutCode
		{
				InSide = 0,
				Left = 1,
				Right = 2,
				/// <summary>
				/// Every value must stay a distinct power of two, or combined codes would become
				/// ambiguous.
				/// </summary>
				Top = 4,
				Bottom = 8
		}

		/// <summary>
		/// 矩形边界框数据类型。
		/// </summary>
		/// <version>DragonBones 5.0</version>
		/// <language>zh_CN</language>
		public enum BoundingBoxType
		{
				/// <private/>
				None = -1,
				/// <summary>
				/// 矩形边界框。
				/// </summary>
				/// <version>DragonBones 5.0</version>
				/// <language>zh_CN</language>
				Rectangle = 0,

				/// <summary>
				/// 椭圆边界框。
				/// </summary>
				/// <version>DragonBones 5.0</version>
				/// <language>zh_CN</language>
				Ellipse = 1,

				/// <summary>
				/// 多边形边界框。
				/// </summary>
				/// <version>DragonBones 5.0</version>
				/// <language>zh_CN</language>
				Polygon = 2
		}

		/// <summary>
		/// 显示对象类型。
		/// </summary>
		/// <version>DragonBones 3.0</version>
		/// <language>zh_CN</language>
		public enum DisplayType
		{
				/// <private/>
				None = -1,
				/// <summary>
				/// 图片显示对象。
				/// </summary>
				/// <version>DragonBones 3.0</version>
				/// <language>zh_CN</language>
				Image = 0,

				/// <summary>
				/// 骨架显示对象。
				/// </summary>
				/// <version>DragonBones 3.0</version>
				/// <language>zh_CN</language>
				Armature = 1,

				/// <summary>
				/// 网格显示对象。
				/// </summary>
				/// <version>DragonBones 5.1</version>
				/// <language>zh_CN</language>
				Mesh = 2,

				/// <summary>
				/// 边界框显示对象。
				/// </summary>
				/// <version>DragonBones 5.0</version>
				/// <language>zh_CN</language>
				BoundingBox = 3
		}

		/// <summary>
		/// 事件类型。
		/// </summary>
		/// <version>DragonBones 3.0</version>
		/// <language>zh_CN</language>
		public enum EventType
		{
				/// <private/>
				None = -1,
				/// <summary>
				/// 动画帧事件。
				/// </summary>
				/// <version>DragonBones 3.0</version>
				/// <language>zh_CN</language>
				Frame = 10,

				/// <summary>
				/// 声音帧事件。
				/// </summary>
				/// <version>DragonBones 5.0</version>
				/// <language>zh_CN</language>
				Sound = 11
		}
}

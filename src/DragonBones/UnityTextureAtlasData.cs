/*
 * Atlas data for Unity that holds the atlas material and hands out pooled UnityTextureData
 * entries; clearing resets both fields and destroys the material only when this atlas owns it.
 */
using UnityEngine;

namespace DragonBones
{
    public class UnityTextureAtlasData : TextureAtlasData
    {
        internal bool _disposeTexture;
        public Material texture;

        protected override void _onClear()
        {
            base._onClear();

            // The material is destroyed only when _disposeTexture is set, so a material this atlas
            // does not own stays alive.
            if (_disposeTexture && texture != null)
            {
                Object.Destroy(texture);
            }

            _disposeTexture = false;
            texture = null;
        }

        public override TextureData GenerateTextureData()
        {
            return BaseObject.BorrowObject<UnityTextureData>();
        }
    }

    public class UnityTextureData : TextureData
    {
    }
}

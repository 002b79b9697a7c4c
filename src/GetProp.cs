using UnityEngine;

/// <summary>
/// Indexes of the pickup sprites in GetProp.props.
/// </summary>
public enum PropType
{
    rebirth,
    laserFire,
    lightWhell,
    sceneSwitch,
    starBall,
    uniqueSkill,
    godShelter
}

//获得道具时屏幕闪的画布
public class GetProp : MonoBehaviour {
    public Sprite[] props;

    //显示该道具的图片
    public void show(int type)
    {
        GetComponent<SpriteRenderer>().sprite = props[type];
    }
}

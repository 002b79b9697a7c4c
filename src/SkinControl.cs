/// <summary>
/// Skin numbers saved under "Skin", in the order of the shop items ItemBG1 to ItemBG12.
/// </summary>
public class SkinControl
{
    public enum skinRefer
    {
        normal,
        staffWrite,
        red,
        white,
        yellow,
        green,
        blue,
        gay,
        blackRed,
        purple,
        black,
        godBlack
    }
}

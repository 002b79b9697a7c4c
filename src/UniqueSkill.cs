//属性触发
public class UniqueSkill : skillEffect {

    public void startSkill()
    {
        // Shows the effect at the point playerPos returns.
        showAt(playerPos());
    }
}

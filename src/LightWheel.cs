//八分光轮
public class LightWheel : skillEffect {

    public void startRo()
    {
        // Shows the effect at the point playerPos returns.
        showAt(playerPos());
    }
}

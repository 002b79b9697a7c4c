//天降神盾：拾取时PlayerController没有加isGod，这里自己加
public class GodShelter : skillEffect {

    /// <summary>
    /// Raises the static count first, then shows the effect at playerPos.
    /// </summary>
    public void startgodshelter()
    {
        PlayerController.isGod++;
        showAt(playerPos());
    }
}

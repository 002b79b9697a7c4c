/*
 * Shows the laser effect at a position the caller passes in.
 */
using UnityEngine;

//激光
public class LaserFire : skillEffect {

    public void startfire(Vector3 pos)
    {
        showAt(pos);
    }
}

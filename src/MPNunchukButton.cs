/*
 * Input type that selects either the Nunchuk C or the Z button.
 */
using UnityEngine;

public class MPNunchukButton : MPInput {

    public enum NunchukButtons
    {
        Nunchuk_C,
        Nunchuk_Z
    }

    public NunchukButtons button;
}

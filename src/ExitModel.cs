/*
 * Holds counters for the end-area exit conditions.
 */
using UnityEngine;

public class ExitModel {
    public int pressurePadsCoveredToEndArea = 0;
    public int flipTilesRotatedToEndArea = 0;
    public int triggerCounter;

}

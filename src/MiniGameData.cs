/*
 * Shared constants for pulling tiles back, ending the mini game and scoring.
 */
using UnityEngine;

public class MiniGameData
{
    public const float pullBackAmmount = 5000;
    public const float pullBackDistance = 2000000f;
    public const float endGameDelay = 2f;

    public const float DIST_TO_SCORE_SCALE = 1.67f;

}

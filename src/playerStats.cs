/*
 * Keeps the score in a static field so it survives scene loads.
 */
using UnityEngine;

public static class playerStats
{

    static int points;
    public static int Points
    {
        get
        {
            return points;
        }
        set
        {
            points = value;
        }
    }

}

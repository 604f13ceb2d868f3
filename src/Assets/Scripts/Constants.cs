/// <summary>
/// Used to hold important game settings and constants.
/// </summary>

using UnityEngine;

namespace Assets.Scripts
{
    /// <summary>
    /// Shared tuning values read by other scripts; static readonly, so they are fixed at runtime.
    /// </summary>
    public static class Constants
    {
        ///<summary>
        ///Minimum velocity for reseting the camara in seconds.
        ///</summary>
        public static readonly float MinVelocity = 0.01f;

        ///<summary>
        ///Radius of the collider of the normal bird
        ///</summary>
        public static readonly float BirdColliderRadiusNormal = 1f;

        ///<summary>
        ///Radius of the collider of the big bird
        ///</summary>
        public static readonly float BirdColliderRadiusBig = 3f;
    }
}

/*
 * An empty behaviour, which the example scene adds to each high score table object.
 */
using UnityEngine;

[System.Serializable]
public class NetHighScore : MonoBehaviour{
}

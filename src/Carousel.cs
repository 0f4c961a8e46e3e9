/*
 * An empty behaviour with no fields or methods, usable only as a component type.
 */
using UnityEngine;

[System.Serializable]
public class Carousel : MonoBehaviour{
}

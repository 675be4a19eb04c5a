/*
 * A component with no fields or methods, so it adds no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class T4MObject : MonoBehaviour
{
}
